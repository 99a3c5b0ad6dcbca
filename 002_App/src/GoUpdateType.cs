/*
 * Which Unity update loop to run in, including one that ignores time scale.
 */
using UnityEngine;

public enum GoUpdateType
{
	Update,
	LateUpdate,
	FixedUpdate,
	TimeScaleIndependentUpdate
}
