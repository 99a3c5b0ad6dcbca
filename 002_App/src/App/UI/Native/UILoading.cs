/*
 * Loading screen kept across scene loads. It fades a full-screen black image and forwards step
 * text, progress and tips to UI_LoadingProgress. Active routes through UIController, so showing
 * and hiding follow the same controller path as other screens.
 */
namespace App.UI.Native
{
    using Fish2.UI.Loading;
    using UnityEngine;
    using UnityEngine.UI;

    public class UILoading : UIAbstract, IAppStateTransitionView
    {
        [SerializeField]
        private Image blackImage;
        private Color color = Color.black;

        public bool ActiveProgressPanel { set { } }

        public override bool IsDontDestroy { get { return true; } }

        public Image BackgroundBlack { get { return blackImage; } }

        void Awake()
        {
            // Starts fully transparent, so the image covers nothing until a fade or StateReset
            // raises its alpha.
            color.a = 0;
            blackImage.color = color;
        }

        public CustomYieldInstruction FadeIn(float time)
        {
            return new UIFadeYield(BackgroundBlack, time, 0);
        }
        public CustomYieldInstruction FadeOut(float time)
        {
            return new UIFadeYield(BackgroundBlack, time, 1, 0);
        }

        /// <summary>
        /// A fadeIn of true makes the black image opaque, false clears it, and null keeps its
        /// current alpha.
        /// </summary>
        public void StateReset(string step = "", float progress = 0f, bool activeProgressPanel = false, bool? fadeIn = null)
        {
            Step(step);
            Progress(0f);
            if (fadeIn != null) {
                color.a = (bool)fadeIn ? 1 : 0;
                blackImage.color = color;   
            }
        }

        public bool Active
		{	
			get { return this.gameObject.activeSelf;}
			set { 
				if(value)
					UIController.Show<UILoading>();
				else
					UIController.Close<UILoading>();
			}
		}

        public override void Show(params object[] param)
		{
            // Resets text and progress but passes null, so the current fade level is kept.
            StateReset(string.Empty, 0, false, null);
		}

        public void Progress(float progress)
        {
            UI_LoadingProgress.SetProgress(progress);
        }

        public void Step(string step, params object[] args)
        {
            UI_LoadingProgress.SetComment(step, args);
        }
        public void Tip (eTipType tiptype)
        {         
            UI_LoadingProgress.ShowTip(tiptype);
        }
    
		public override void Clear()
		{
			base.Clear ();
		}

    }
}
