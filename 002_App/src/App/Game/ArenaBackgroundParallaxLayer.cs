/*
 * Base for background parallax layers. Init receives the field size and its left and bottom
 * borders once, then PositionUpdate is called with a world position and a view rectangle.
 */
using UnityEngine;

namespace App.Game
{
	public abstract class ArenaBackgroundParallaxLayer : MonoBehaviour
	{
		public abstract void Init(float fieldWidth, float fieldHeight, float borderLeftX, float borderDownY);
		public abstract void PositionUpdate(Vector3 pos, Rect view);
	}
}
