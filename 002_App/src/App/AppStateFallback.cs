/*
 * Shows the fallback scene: it loads the scene, fades the view in over half a second and unloads
 * the loading scene with fades. It then hides the view and hands screen sleep back to the system
 * setting.
 */
using System.Collections;
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace App
{
    public class AppStateFallback : AppStateAbstract
    {
        public AppStateFallback(IAppStateTransitionView transitionView = null) : base(transitionView)
        {
        }

        public override IEnumerator Load()
        {
            IsDone = null;

			yield return SceneLoading(SceneController.Fallback);
			yield return view.FadeIn(0.5f);
			yield return SceneUnLoading(SceneController.Loading, true, true);

			view.Active = false;

            Screen.sleepTimeout = SleepTimeout.SystemSetting;

            IsDone = true;
        }
    }

}
