/*
 * Options for handling a property that duplicates one already running.
 */
using UnityEngine;

public enum GoDuplicatePropertyRuleType
{
	None,
	RemoveRunningProperty,
	DontAddCurrentProperty
}
