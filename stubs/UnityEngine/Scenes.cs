// Stand-in for the Unity engine's SceneManager (not the engine): scenes are loaded by build index and are empty
// (no scene files are written); objects of an unloaded scene are destroyed unless DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public partial struct Scene
	{
		internal int handle_;
		internal int index_;
		public int handle { get { return handle_; } }
		public int buildIndex { get { return index_; } }
		public string name { get { return handle_ == SceneManager.DontDestroyHandle ? "DontDestroyOnLoad" : handle_ == 0 ? null : "Scene" + index_; } }
		public bool isLoaded { get { return handle_ != 0 && SceneManager.loaded.Contains(this); } }
		public GameObject[] GetRootGameObjects() { int h = handle_; return PlayerLoopHost.gameObjects.Where(g => g.transform.parent == null && g.sceneHandle == h).ToArray(); }
		public static bool operator ==(Scene a, Scene b) { return a.handle_ == b.handle_; }
		public static bool operator !=(Scene a, Scene b) { return a.handle_ != b.handle_; }
		public override bool Equals(object o) { return o is Scene s && s.handle_ == handle_; }
		public override int GetHashCode() { return handle_; }
	}

	public static partial class SceneManager
	{
		internal const int DontDestroyHandle = -1;
		internal static readonly List<Scene> loaded = new List<Scene>();
		static Scene active;
		static int nextHandle;
		static SceneManager() { ResetScenes(); }

		/// <summary>Number of scenes in the build; indices at or above it fail to load as in Unity.</summary>
		public static int sceneCountInBuildSettings { get; set; } = 16;

		internal static void ResetScenes()
		{
			loaded.Clear();
			nextHandle = 0;
			active = NewScene(0);
			loaded.Add(active);
		}
		static Scene NewScene(int index) { return new Scene { handle_ = ++nextHandle, index_ = index }; }
		internal static void MoveToDontDestroy(GameObject root) { root.sceneHandle = DontDestroyHandle; }

		public static Scene GetActiveScene() { return active; }
		public static Scene GetSceneByBuildIndex(int buildIndex) { return loaded.FirstOrDefault(s => s.index_ == buildIndex); }

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= sceneCountInBuildSettings)
			{
				Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it is not in the build settings");
				return null;
			}
			return AsyncOperation.Start(op =>
			{
				op.progress = 0.9f;
				if (!op.allowSceneActivation) return false;
				var scene = NewScene(sceneBuildIndex);
				if (mode == LoadSceneMode.Single)
					foreach (var s in loaded.ToArray()) Unload(s);
				loaded.Add(scene);
				if (mode == LoadSceneMode.Single) { active = scene; Time.LevelLoaded(); }
				return true;
			});
		}

		public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) { return UnloadSceneAsync(GetSceneByBuildIndex(sceneBuildIndex)); }
		public static AsyncOperation UnloadSceneAsync(Scene scene)
		{
			if (!scene.isLoaded || loaded.Count <= 1) { Debug.LogError("Unloading the last loaded scene or a scene that is not loaded is not supported"); return null; }
			return AsyncOperation.Start(op => { Unload(scene); return true; });
		}

		static void Unload(Scene scene)
		{
			if (!loaded.Contains(scene)) return;
			foreach (var root in scene.GetRootGameObjects()) Object.DestroyImmediate(root);
			loaded.Remove(scene);
			if (active == scene && loaded.Count > 0) active = loaded[0];
		}
	}
}
