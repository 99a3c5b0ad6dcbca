/*
 * Entry state: if the active scene is not the loading scene, it loads the loading scene with fades
 * and then unloads the scene that was active, so later states start from the loading screen. Next
 * then leads to the first login state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace App
{
    public sealed class AppStateStart : AppStateAbstract
    {
		public AppStateStart (IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

		public override IAppState Next
        {
            get
            {
				return IsCompletedSuccessfull ? AppStateSwitcher.FirstLoginState : null;
            }
        }

        public override IEnumerator Load()
        {
            IScene current = SceneController.Current;
            if (current.Index != SceneController.Loading.Index)
			{
				yield return SceneLoading(SceneController.Loading, true, true);
                yield return current.UnLoad();
            }

            IsDone = true;
        }
    }
}
