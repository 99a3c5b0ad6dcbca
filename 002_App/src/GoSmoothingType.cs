/*
 * Choice between linear (Lerp) and spherical (Slerp) interpolation.
 */
using UnityEngine;


public enum GoSmoothingType
{
	Lerp,
	Slerp
}
