/*
 * Lifecycle states: running, paused, complete or destroyed.
 */
using UnityEngine;


public enum GoTweenState
{
	Running,
	Paused,
	Complete,
	Destroyed
}
