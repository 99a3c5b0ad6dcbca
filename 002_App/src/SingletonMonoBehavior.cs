/*
 * Instance returns the registered component, or else finds one in the loaded scenes, or else
 * creates a GameObject carrying it, and then calls Init to register it. Awake destroys any
 * duplicate GameObject once a valid instance exists. The Unity callbacks are forwarded to virtual
 * Internal methods, and the enable, disable, destroy and quit hooks are forwarded only on an
 * object that has been through Init.
 */
using UnityEngine;

// SingletonMonoBehavior is a singleton that survives scene changes.
public class SingletonMonoBehavior<T>: MonoBehaviour where T : SingletonMonoBehavior<T> {
	private static T instance;
	private bool isValidInternal = false;

	public static T Instance {
		get {
			// Unity's == treats a destroyed component as null, so a destroyed singleton is found
			// or created again on the next access.
			if (instance == null) {
				FindOrCreateInstance();
			}
			return instance;
		}
	}

	public static bool IsValid {
		get { return HasInstance && instance.isValidInternal; }
	}

	public static bool HasInstance {
		get { return instance != null; }
	}

	protected virtual string Name {
		get { return typeof(T).Name; }
	}

	public virtual bool IsDontDestroyOnLoad {
		get { return true; }
	}

	private void Awake() {
		// A duplicate's whole GameObject is destroyed, not just this component.
		if(IsValid && instance != this){
			GameObject.Destroy(gameObject);
			return;
		}

		// Init is skipped when FindOrCreateInstance has already registered this object, which can
		// happen before Awake runs.
		if (!isValidInternal) {
				Init();
		}

		InternalAwake();
	}

	public virtual void Init() {
		instance = (T)this;
		instance.name = Name;

		isValidInternal = true;

		// Subclasses can override IsDontDestroyOnLoad to keep a scene-placed singleton tied to its
		// scene.
		if (IsDontDestroyOnLoad) {
			GameObject.DontDestroyOnLoad(gameObject);
		}
	}

	private static void FindOrCreateInstance() {
		var go = FindObjectOfType<T>();
		if (go == null) {
			var objGO = new GameObject(typeof(T).FullName);
			// A created GameObject is kept across scene loads whatever IsDontDestroyOnLoad
			// returns.
			GameObject.DontDestroyOnLoad(objGO);
			go = objGO.AddComponent<T>();
		}

		if (go != null) {
			go.Init();
		}
	}

	/// <summary>
	/// Start and the update callbacks are forwarded without checking isValidInternal, unlike the
	/// enable, disable, destroy and quit hooks.
	/// </summary>
	private void Start() {
		InternalStart();
	}

	private void FixedUpdate() {
		InternalFixedUpdate();
	}

	private void Update() {
		InternalUpdate();
	}

	private void LateUpdate() {
		InternalLateUpdate();
	}

	private void OnEnable() {
		if (isValidInternal == false) {
			return;
		}

		InternalEnable();
	}

	private void OnDisable() {
		if (isValidInternal == false) {
			return;
		}

		InternalDisable();
	}

	private void OnDestroy() {
		if (isValidInternal == false) {
			return;
		}

		InternalDestroy();
	}

	private void OnApplicationQuit(){
		if (isValidInternal == false) {
			return;
		}

		InternalApplicationQuit();
	}

	protected virtual void InternalAwake() { }
	protected virtual void InternalStart() { }
	protected virtual void InternalDestroy() { }
	protected virtual void InternalFixedUpdate() { }
	protected virtual void InternalLateUpdate() { }
	protected virtual void InternalDisable() { }
	protected virtual void InternalEnable() { }
	protected virtual void InternalUpdate() { }
	protected virtual void InternalApplicationQuit() { }
}
