/*
 * Look-at options: none, the next path node, or a target transform.
 */
using UnityEngine;


public enum GoLookAtType
{
	None,
	NextPathNode,
	TargetTransform
}
