/*
 * Wraps a scene load or unload in a yield instruction with optional fades. keepWaiting runs three
 * phases in order: fade in, then the scene operation, then fade out. Each phase starts only after
 * the earlier one stops waiting, and each is started once. Scene progress is forwarded to the view
 * until the finalizer removes the handler.
 */
using System;
using Common;
using UnityEngine;

namespace App
{
	public class SceneLoadingYield : CustomYieldInstruction
	{
		private SceneYield sceneYield;
		private Func<SceneYield> sceneYieldFunc;
		private IAppStateTransitionView view;
		private bool fadeIn;
		private bool fadeOut;
		private CustomYieldInstruction fadeInCustom;
		private CustomYieldInstruction fadeOutCustom;

		public SceneLoadingYield(Func<SceneYield> sceneYieldFunc, IAppStateTransitionView view, bool fadeIn = false, bool fadeOut = false)
		{
			this.view = view;
			this.sceneYieldFunc = sceneYieldFunc;
			this.fadeIn = fadeIn;
			this.fadeOut = fadeOut;
		}


		public override bool keepWaiting
		{
			get
			{
				return FadeInWaiting() || SceneWaiting() || FadeOutWaiting();
			}
		}

		private bool FadeInWaiting()
		{
			if(fadeIn==true)
			{
				fadeInCustom = view.FadeIn(1f);
				fadeIn = false;
			}
			// A null fade means none was requested, which counts as finished.
			return fadeInCustom!=null && fadeInCustom.keepWaiting;
		}

		private bool SceneWaiting()
		{
			if(sceneYieldFunc!=null)
			{
				// The scene operation starts lazily on the first check after fade-in ends, not in
				// the constructor.
				sceneYield = sceneYieldFunc();
				sceneYieldFunc = null;
				RegisteEvents();
			}
			return sceneYield != null && sceneYield.keepWaiting;
		}

		private bool FadeOutWaiting()
		{
			if (fadeOut == true)
			{
				fadeOutCustom = view.FadeOut(1f);
				fadeOut = false;
			}
			return fadeOutCustom != null && fadeOutCustom.keepWaiting;
		}

		private void RegisteEvents()
		{
			sceneYield.onProgressUpdate += view.Progress;
		}

		private void UnRegisteEvents()
		{
			if (sceneYield != null)
			{
				sceneYield.onProgressUpdate -= view.Progress;
			}
		}

		~SceneLoadingYield()
		{
			UnRegisteEvents();
			sceneYield = null;
			view = null;
			fadeInCustom = null;
			fadeOutCustom = null;
			sceneYieldFunc = null;
		}
	}
}
