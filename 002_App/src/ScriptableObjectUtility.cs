/*
 * Loads a ScriptableObject of type T from Resources, using T's namespace-qualified type name as
 * the path.
 */
using System;
using UnityEngine;

public static class ScriptableObjectUtility {
	public static T Load<T>() where T : ScriptableObject {
		Type type = ((typeof(T)));
		return Resources.Load<T> (type.ToString ());
	}
}
