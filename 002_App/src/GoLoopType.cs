/*
 * Loop modes: restart from the beginning, or ping-pong back and forth.
 */
using UnityEngine;

public enum GoLoopType
{
	RestartFromBeginning,
	PingPong
}
