// Stand-in for the Unity engine's player loop (not the engine): the host steps frames paced in real time, sends
// the messages Unity sends by name (found by reflection) in Unity's order, runs coroutines, Invoke and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public partial class Behaviour { internal bool awoken, onEnabled, started; }

	public static partial class PlayerLoopHost
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
		internal static readonly Stopwatch clock = Stopwatch.StartNew();
		static volatile bool cancelled;
		internal static float fixedTime;
		internal static bool inFixed;

		class InvokeEntry { public MonoBehaviour mb; public string name; public float at, rate; }

		public static string ResourcesRoot { get; private set; } = "Resources";
		public static bool QuitRequested { get; internal set; }

		public static void Configure(string resourcesRoot, string persistentDataPath)
		{
			ResourcesRoot = resourcesRoot;
			Application.persistentDataPath = persistentDataPath;
			Debug.mainThread = Environment.CurrentManagedThreadId;
			System.IO.Directory.CreateDirectory(persistentDataPath);
			Reset();
		}

		public static void Reset()
		{
			DestroyAll();
			gameObjects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); operations.Clear();
			SceneManagement.SceneManager.ResetScenes();
			Resources.ClearCache();
			PlayerPrefs.Reload();
			clock.Restart();
			Time.ResetTime();
			fixedTime = 0f;
			QuitRequested = false;
			cancelled = false;
		}

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			Time.BeginFrame();
			foreach (var op in operations.ToArray()) { Guard(op.Tick); if (op.isDone) operations.Remove(op); }
			foreach (var mb in behaviours.ToArray())
				if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; var r = Messages.Send(mb, "Start") as IEnumerator; if (r != null) StartCoroutine(mb, r); }
			int steps = 0;
			while (fixedTime + Time.fixedDeltaTime <= Time.time && steps++ < 10)
			{
				fixedTime += Time.fixedDeltaTime;
				inFixed = true;
				foreach (var mb in behaviours.ToArray()) if (mb.started && mb.isActiveAndEnabled) Messages.Send(mb, "FixedUpdate");
				inFixed = false;
				ResumeCoroutines(2);
			}
			if (steps > 10) fixedTime = Time.time;
			foreach (var mb in behaviours.ToArray()) if (mb.started && mb.isActiveAndEnabled) Messages.Send(mb, "Update");
			ResumeCoroutines(0);
			RunInvokes();
			foreach (var mb in behaviours.ToArray()) if (mb.started && mb.isActiveAndEnabled) Messages.Send(mb, "LateUpdate");
			ResumeCoroutines(1);
			foreach (var kv in destroyQueue.ToArray())
				if (kv.Value <= Time.time) { destroyQueue.Remove(kv); if (kv.Key) Guard(kv.Key.DestroyNow); }
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done);
		}

		/// <summary>Runs frames paced at Application.targetFrameRate until Application.Quit(), stop() or Ctrl-C.</summary>
		public static void Run(Func<bool> stop = null)
		{
			ConsoleCancelEventHandler onCancel = (s, e) => { e.Cancel = true; cancelled = true; };
			Console.CancelKeyPress += onCancel;
			try
			{
				while (!QuitRequested && !cancelled && (stop == null || !stop()))
				{
					double start = clock.Elapsed.TotalSeconds;
					Step();
					double frame = 1.0 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
					double wait = frame - (clock.Elapsed.TotalSeconds - start);
					if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
				}
				if (QuitRequested || cancelled)
				{
					QuitRequested = true;
					SendToAll("OnApplicationQuit");
					PlayerPrefs.Save();
					DestroyAll();
				}
			}
			finally { Console.CancelKeyPress -= onCancel; }
		}

		public static void SendApplicationPause(bool paused) { SendToAll("OnApplicationPause", paused); }
		static void SendToAll(string message, params object[] args)
		{
			foreach (var mb in behaviours.ToArray()) if (!mb.destroyed && mb.gameObject.activeInHierarchy) Messages.Send(mb, message, args);
		}

		/// <summary>As Unity at quit: OnDisable and OnDestroy for every object.</summary>
		static void DestroyAll() { foreach (var go in gameObjects.ToArray()) if (go && go.transform.parent == null) Guard(go.DestroyNow); }

		static void Guard(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }

		internal static void Register(GameObject go)
		{
			gameObjects.Add(go);
			go.sceneHandle = SceneManagement.SceneManager.GetActiveScene().handle;
		}
		internal static void MakeLive(GameObject go)
		{
			go.isAsset = false;
			gameObjects.Add(go);
			foreach (var c in go.components) if (c is MonoBehaviour mb) behaviours.Add(mb);
			foreach (Transform t in go.transform) MakeLive(t.gameObject);
		}
		internal static void AddOperation(AsyncOperation op) { operations.Add(op); }

		internal static void ComponentAdded(Component c)
		{
			if (c.go.isAsset) return;
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			if (c is Behaviour b && c.go.activeInHierarchy) { Awake(b); if (b.enabled && !b.destroyed && c.go.activeInHierarchy) EnableNow(b); }
		}
		static void Awake(Behaviour b) { if (b.awoken) return; b.awoken = true; Messages.Send(b, "Awake"); }
		internal static void EnableNow(Behaviour b)
		{
			Awake(b);
			if (b.onEnabled || b.destroyed || !b.enabled) return;
			b.onEnabled = true;
			Messages.Send(b, "OnEnable");
		}
		internal static void DisableNow(Behaviour b)
		{
			if (!b.onEnabled) return;
			b.onEnabled = false;
			Messages.Send(b, "OnDisable");
		}
		internal static void ComponentGone(Component c, bool alone)
		{
			if (!(c is Behaviour b)) return;
			if (alone) DisableNow(b);
			if (b is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); }
			if (b.awoken) { b.awoken = false; Messages.Send(b, "OnDestroy"); }
		}

		internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject root)
		{
			var list = new List<KeyValuePair<GameObject, bool>>();
			void Walk(GameObject g) { list.Add(new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy)); foreach (Transform t in g.transform) Walk(t.gameObject); }
			Walk(root);
			return list;
		}
		internal static void ApplyActivation(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (var kv in before)
			{
				var g = kv.Key;
				if (g.destroyed) continue;
				bool now = g.activeInHierarchy;
				if (now == kv.Value) continue;
				foreach (var c in g.components.ToArray())
				{
					if (!(c is Behaviour b) || b.destroyed) continue;
					if (now && g.activeInHierarchy) { Awake(b); if (b.enabled && g.activeInHierarchy) EnableNow(b); }
					else if (!now) { DisableNow(b); if (b is MonoBehaviour mb) StopCoroutines(mb, x => true); }
				}
			}
		}

		internal static void QueueDestroy(Object obj, float t) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, t <= 0f ? float.NegativeInfinity : Time.time + t)); }

		// Coroutines: phase 0 after Update, 1 at end of frame, 2 after each FixedUpdate.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
			if (!owner.gameObject || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, root = routine, methodName = routine.GetType().Name.Split('>')[0].TrimStart('<') };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (var c in coroutines.ToArray()) if (c.owner == (object)owner && !c.done && which(c)) { c.done = true; coroutines.Remove(c); }
		}
		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				var top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); c.done = true; return; }
				if (!moved) { c.stack.Pop(); if (c.stack.Count == 0) c.done = true; continue; }
				var cur = top.Current;
				if (cur is IEnumerator e2 && !(cur is CustomYieldInstruction)) { c.stack.Push(e2); continue; }
				c.wait = cur;
				c.waitFrame = Time.frameCount;
				c.waitUntil = cur is WaitForSeconds w ? Time.time + w.seconds : 0f;
				return;
			}
		}
		static void ResumeCoroutines(int phase)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed) { c.done = true; continue; }
				bool ready;
				try
				{
					switch (c.wait)
					{
						case WaitForEndOfFrame _: ready = phase == 1; break;
						case WaitForFixedUpdate _: ready = phase == 2; break;
						case WaitForSeconds w: ready = phase == 0 && Time.time >= c.waitUntil; break;
						case CustomYieldInstruction y: ready = phase == 0 && Time.frameCount > c.waitFrame && !y.keepWaiting; break;
						case AsyncOperation op: ready = phase == 0 && op.isDone; break;
						case Coroutine other: ready = phase == 0 && other.done; break;
						default: ready = phase == 0 && Time.frameCount > c.waitFrame; break;
					}
				}
				catch (Exception e) { Debug.LogException(e); c.done = true; continue; }
				if (ready) Advance(c);
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate) { invokes.Add(new InvokeEntry { mb = mb, name = name, at = Time.time + time, rate = rate }); }
		internal static void CancelInvoke(MonoBehaviour mb, string name) { invokes.RemoveAll(i => i.mb == (object)mb && (name == null || i.name == name)); }
		static void RunInvokes()
		{
			foreach (var i in invokes.ToArray())
			{
				if (i.mb.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at || !invokes.Contains(i)) continue;
				if (i.rate < 0f) invokes.Remove(i); else i.at += Math.Max(i.rate, 0.0001f);
				var m = Messages.Find(i.mb.GetType(), i.name, 0);
				if (m == null) { Debug.LogError("Trying to Invoke method: " + i.mb.GetType().Name + "." + i.name + " couldn't be called."); invokes.Remove(i); continue; }
				Messages.Call(m, i.mb, null);
			}
		}
	}

	/// <summary>Finds and calls the methods Unity sends by name (public or private, inherited).</summary>
	internal static partial class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo Find(Type type, string name, int argc)
		{
			var key = (type, name, argc);
			if (cache.TryGetValue(key, out var m)) return m;
			for (var t = type; t != null && m == null && t != typeof(object); t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (mi.Name == name && mi.GetParameters().Length == argc && !mi.ContainsGenericParameters) { m = mi; break; }
			cache[key] = m;
			return m;
		}
		internal static object Call(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}
		internal static object Send(object target, string name, params object[] args)
		{
			var m = Find(target.GetType(), name, args.Length);
			return m == null ? null : Call(m, target, args.Length == 0 ? null : args);
		}
		internal static bool SendUser(MonoBehaviour mb, string name, object value)
		{
			var m = Find(mb.GetType(), name, 1);
			if (m != null) { Call(m, mb, new[] { value }); return true; }
			m = Find(mb.GetType(), name, 0);
			if (m != null) { Call(m, mb, null); return true; }
			return false;
		}
	}

	public partial class YieldInstruction { }
	public sealed partial class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int waitFrame;
		internal float waitUntil;
		internal bool done;
	}
	public sealed partial class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed partial class WaitForEndOfFrame : YieldInstruction { }
	public sealed partial class WaitForFixedUpdate : YieldInstruction { }
	public abstract partial class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}
	public sealed partial class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	/// <summary>An operation the player loop completes; Tick runs at the start of each frame until isDone.</summary>
	public partial class AsyncOperation : YieldInstruction
	{
		internal Func<AsyncOperation, bool> step;
		bool doneFlag;
		public bool isDone { get { return doneFlag; } }
		public float progress { get; internal set; }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		internal AsyncOperation() { }
		internal static AsyncOperation Start(Func<AsyncOperation, bool> step) { var op = new AsyncOperation { step = step }; PlayerLoopHost.AddOperation(op); return op; }
		internal static AsyncOperation Done() { var op = new AsyncOperation(); op.Finish(); return op; }
		internal void Tick() { if (!doneFlag && step != null && step(this)) Finish(); }
		internal void Finish() { if (doneFlag) return; doneFlag = true; progress = 1f; }
	}

	public static partial class Time
	{
		static float t, dt, udt, levelLoad, unscaled;
		public static float time { get { return PlayerLoopHost.inFixed ? PlayerLoopHost.fixedTime : t; } }
		public static float deltaTime { get { return PlayerLoopHost.inFixed ? fixedDeltaTime : dt; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get { return (float)PlayerLoopHost.clock.Elapsed.TotalSeconds; } }
		public static float timeSinceLevelLoad { get { return t - levelLoad; } }
		internal static void ResetTime() { t = dt = udt = levelLoad = unscaled = 0f; frameCount = 0; timeScale = 1f; }
		internal static void LevelLoaded() { levelLoad = t; }
		internal static void BeginFrame()
		{
			float now = realtimeSinceStartup;
			udt = frameCount == 0 ? 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30) : Math.Min(now - unscaled, maximumDeltaTime);
			unscaled = now;
			dt = udt * timeScale;
			t += dt;
			frameCount++;
		}
	}
}
