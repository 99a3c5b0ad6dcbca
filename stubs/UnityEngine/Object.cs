// Stand-in for the Unity engine (not the engine): Object, GameObject, Component, Behaviour, MonoBehaviour,
// ScriptableObject with Unity's fake-null, activation, messages and Instantiate by serialized-field cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public partial class Object
	{
		static int nextId;
		readonly int instanceId = ++nextId;
		internal bool destroyed;
		string objName = "";

		/// <summary>A component's name is its GameObject's name, as in Unity.</summary>
		public string name
		{
			get { var go = (this as Component)?.go; return go != null ? go.objName : objName; }
			set { var go = (this as Component)?.go; if (go != null) go.objName = value ?? ""; else objName = value ?? ""; }
		}
		public HideFlags hideFlags { get; set; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return instanceId; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) PlayerLoopHost.QueueDestroy(obj, t); }
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
		internal virtual void DestroyNow() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) SceneManagement.SceneManager.MoveToDontDestroy(go.transform.root.gameObject);
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var go in PlayerLoopHost.gameObjects.ToArray())
			{
				if (!go || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (var c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			}
			return found.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
		public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false, null); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, false, t => { t.position = position; t.rotation = rotation; }); }
	}

	public partial class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go?.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) { return go.CompareTag(t); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { go.BroadcastMessage(methodName, null, options); }
		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (this is Transform) { Debug.LogError("Destroying the transform component of " + name + " is not allowed; destroy the GameObject instead."); return; }
			PlayerLoopHost.ComponentGone(this, true);
			go?.components.RemoveAll(c => ReferenceEquals(c, this));
			destroyed = true;
		}
	}

	public partial class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (go != null && !destroyed && go.activeInHierarchy) { if (value) PlayerLoopHost.EnableNow(this); else PlayerLoopHost.DisableNow(this); }
			}
		}
		public bool isActiveAndEnabled { get { return isEnabled && go != null && !destroyed && go.activeInHierarchy; } }
	}

	public partial class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoopHost.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { PlayerLoopHost.StopCoroutines(this, c => true); }
		public void Invoke(string methodName, float time) { PlayerLoopHost.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoopHost.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { PlayerLoopHost.CancelInvoke(this, null); }
	}

	public partial class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = "";
			so.Wake();
			return so;
		}
		internal void Wake() { Messages.Send(this, "Awake"); Messages.Send(this, "OnEnable"); }
		internal override void DestroyNow() { if (destroyed) return; Messages.Send(this, "OnDisable"); Messages.Send(this, "OnDestroy"); destroyed = true; }
	}

	public partial class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		internal int sceneHandle;
		bool selfActive = true;
		Transform tr;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			tr = new Transform();
			Attach(tr);
			if (!asset) PlayerLoopHost.Register(this);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool CompareTag(string t) { return tag == t; }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return !isAsset && !destroyed && selfActive && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (selfActive == value || destroyed) return;
			var before = PlayerLoopHost.ActiveStates(this);
			selfActive = value;
			PlayerLoopHost.ApplyActivation(before);
		}

		void Attach(Component c) { c.go = this; components.Add(c); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return tr;
			if (typeof(Transform).IsAssignableFrom(type)) { if (!(tr is RectTransform)) tr.ReplaceWith(new RectTransform()); return tr; }
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var rt in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (rt != null && GetComponent(rt) == null && !rt.IsAbstract) AddComponent(rt);
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			PlayerLoopHost.ComponentAdded(c);
			return c;
		}
		internal void SetTransform(Transform t) { components[components.IndexOf(tr)] = t; t.go = this; tr = t; }
		internal Component AttachRaw(Type type) { var c = (Component)Activator.CreateInstance(type, true); Attach(c); return c; }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, bool inactive, List<T> list)
		{
			if (!inactive && !g.activeInHierarchy && !g.isAsset) return;
			if (!inactive && g.isAsset && !g.selfActive) return;
			list.AddRange(g.GetComponents<T>());
			foreach (Transform child in g.tr) Collect(child.gameObject, inactive, list);
		}

		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool any = false;
			foreach (var mb in GetComponentsInChildren<MonoBehaviour>()) any |= Messages.SendUser(mb, methodName, parameter);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (activeInHierarchy) { var before = PlayerLoopHost.ActiveStates(this); selfActive = false; PlayerLoopHost.ApplyActivation(before); selfActive = true; }
			// As in Unity, every OnDestroy of the hierarchy runs while all its objects are still there; then they are gone.
			SendDestroy();
			Gone();
		}
		void SendDestroy()
		{
			foreach (Transform child in tr.Children()) child.gameObject.SendDestroy();
			foreach (var c in components.ToArray()) PlayerLoopHost.ComponentGone(c, false);
		}
		void Gone()
		{
			foreach (Transform child in tr.Children()) child.gameObject.Gone();
			foreach (var c in components) c.destroyed = true;
			if (tr.parent != null) tr.parent.RemoveChild(tr);
			destroyed = true;
			PlayerLoopHost.gameObjects.RemoveAll(g => ReferenceEquals(g, this));
		}
	}
}
