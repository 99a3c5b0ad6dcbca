/*
 * Provides a lazily created ScriptableObject singleton. The first read of Instance loads an asset
 * named after the type's short name from Resources, or creates a new instance if none exists, then
 * calls Reset on it. Awake registers the first instance and keeps it across scene loads. The
 * enable, disable and destroy hooks run only on the instance that Awake registered.
 */
using UnityEngine;

public abstract class ScriptableSingleton<T>: ScriptableObject where T : ScriptableSingleton<T> {
	protected static T instance;
	private bool isValid = false;

	protected ScriptableSingleton() { }

	private static string FileName { get { return typeof(T).Name; } }
	private static string ResourcePath { get { return FileName; } }

	public static T Instance {
		get {
			var tmp = instance;

			// The cast to object bypasses Unity's overloaded ==, so only a truly null reference
			// starts a load; a destroyed object does not.
			if ((object)tmp == null) {
				tmp = FindOrCreateInstance();
			}

			return tmp;
		}
	}

	public static bool HasInstance {
		get { return instance != null; }
	}

	private static T FindOrCreateInstance(){
		instance = Resources.Load(ResourcePath) as T;
		if (instance == null) {
			instance = ScriptableObject.CreateInstance<T>();
		}

		// Reset runs on every instance that is found or created, letting subclasses initialise
		// defaults.
		instance.Reset();

		return instance;
	}

	private void Awake() {
		// Any later instance returns here with isValid left false, so its lifecycle hooks never
		// run.
		if (instance != null) {
			return;
		}

		instance = (T)this;
		instance.name = FileName;
		isValid = true;

		DontDestroyOnLoad(this);

		InternalAwake();
	}

	protected virtual void Reset() { }

	protected virtual void InternalAwake() {
		Debug.Log("[ScriptableObject] InternalAwake " + FileName);
	}

	protected virtual void InternalDestroy() { }
	protected virtual void InternalDisable() { }
	protected virtual void InternalEnable() { }

	private void OnDestroy() {
		if (isValid == false) {
			return;
		}

		InternalDestroy();
	}

	private void OnEnable() {
		if (isValid == false) {
			return;
		}

		InternalEnable();
	}

	private void OnDisable() {
		if (isValid == false) {
			return;
		}

		InternalDisable();
	}
}
