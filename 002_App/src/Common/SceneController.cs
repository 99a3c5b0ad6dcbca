/*
 * Loads and unloads scenes additively by build index. SceneController holds fixed IScene values
 * plus Current; the SceneEx extensions start LoadSceneAsync or UnloadSceneAsync for a scene and
 * wrap the operation in a SceneYield. A coroutine can yield that SceneYield to wait for the
 * operation and to receive progress updates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

namespace Common {
	public class SceneController : SingletonMonoBehavior<SceneController> {
		public static IScene Current {
			get {
				// Every access returns a new App.SceneCurrent.
				return new App.SceneCurrent();
			}
		}

		public static readonly IScene Loading = default(App.SceneLoad);
		public static readonly IScene Lobby = default(App.SceneLobby);
		public static readonly IScene Arena = default(App.SceneArena);
		public static readonly IScene Fallback = default(App.SceneFallback);
	}

	public static class SceneEx {
		public static bool IsLoaded(this IScene scene) {
			return SceneManager.GetSceneByBuildIndex(scene.Index).isLoaded;
		}

		public static SceneYield Load(this IScene scene, bool allowSceneActivation = true, int priority = 0) {
			// If the scene is already loaded, the error is logged and the returned SceneYield
			// holds no operation, so it finishes on its first check.
			if(SceneManager.GetSceneByBuildIndex(scene.Index).isLoaded){//Check whether its loaded already in case of reachness
				Debug.LogError("Scene is loaded: " + scene.Index);
				return new SceneYield(null);
			}

			var result = SceneManager.LoadSceneAsync(scene.Index, LoadSceneMode.Additive);
			result.priority = priority;
			result.allowSceneActivation = allowSceneActivation;

			return new SceneYield(result);
		}

		public static SceneYield UnLoad(this IScene scene, int priority = 0) {
			// A scene that is not loaded only logs an exception; UnloadSceneAsync is still called,
			// and a null result is tolerated.
			if(SceneManager.GetSceneByBuildIndex(scene.Index).isLoaded == false){
				Debug.LogException(new Exception("Scene dont able to by unloaded: " + scene.Index));
			}

			var result = SceneManager.UnloadSceneAsync(scene.Index);
			if (result != null) {
				result.priority = priority;
			}

			return new SceneYield(result);
		}
	}

	public class SceneYield : CustomYieldInstruction {
		public SceneYield(AsyncOperation aAsync) {
			Async = aAsync;
		}

		public AsyncOperation Async {
			get; private set;
		}

		public event Action<float> onProgressUpdate = (progress) => {};

		public override bool keepWaiting {
			get {
				if(Async == null) {
					return false;
				}

				// With activation allowed, the wait ends when the operation is done. With
				// activation held back, Unity stops loading progress at 0.9, so reaching 0.9 ends
				// the wait. Async is cleared at that point, so a caller that needs to enable
				// activation later must read Async before the wait ends.
				var keep = Async.allowSceneActivation && Async.isDone || (Async.allowSceneActivation == false && Mathf.Approximately(Async.progress, 0.9f));
				// The progress event fires on every poll, which means every frame while a
				// coroutine is yielding on this object.
				onProgressUpdate(Async.progress);

				if(keep) {
					Async = null;
				}

				return !keep;
			}
		}
	}
}
