/*
 * Fades a single wheel light's foreground sprite on or off over 0.33 seconds, starting hidden.
 */
using UnityEngine;


using GoEasing;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelLight : MonoBehaviour
    {
        [SerializeField]
        private UISprite foreground;
		
		private AbstractGoTween tween;

		void Awake()
		{
			foreground.alpha = 0f;
		}

        public bool Turn
        {
            set
            {
				// Destroys any running fade first so consecutive switches do not compete over
				// alpha; on targets 1.2 and off targets 0.
				if(tween!=null) tween.destroy();
				tween = Go.to( foreground,  0.33f, new GoTweenConfig().floatProp("alpha", value ? 1.2f : 0f));
            }
        }

        void OnDestroy()
        {
			if(tween!=null)
			{
				tween.destroy();
			}
        }
    }
}
