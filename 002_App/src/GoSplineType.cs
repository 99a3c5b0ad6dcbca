/*
 * Path curve kinds: straight line, quadratic or cubic Bezier, or Catmull-Rom.
 */
using UnityEngine;


public enum GoSplineType
{
	StraightLine,
	QuadraticBezier,
	CubicBezier,
	CatmullRom
}
