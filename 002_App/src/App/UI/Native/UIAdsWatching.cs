/*
 * Holds an ad-watching screen whose close button stays hidden until a countdown, set through
 * ActiveCloseButtonAfterTime, runs out. Each Show hides the button again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.UI.Native
{
    public class UIAdsWatching : UIAbstract
    {
        [SerializeField]
        private Button closeButton;

        public Button CloseButton 
        {
            get {return closeButton; }
        }

        public override bool IsDontDestroy { get { return true; } }

        private float? activeCloseButtonAfterTime;

        public float? ActiveCloseButtonAfterTime 
        {
            get { return activeCloseButtonAfterTime; } 
            set { 
                activeCloseButtonAfterTime = value;
                // Setting null hides the button and strips its click listeners, so callers must
                // add their click handler again after every Show.
                if (!value.HasValue){
                    CloseButton.gameObject.SetActive (false);
                    CloseButton.onClick.RemoveAllListeners ();
                }
            }
        }

        protected override void FrameUpdate () 
        {
            base.FrameUpdate ();
            // A countdown of zero or less never starts, so the button stays hidden. Example: set
            // to 2 at 60 fps, about 120 frames subtract deltaTime before the value reaches zero.
            if (ActiveCloseButtonAfterTime != null && ActiveCloseButtonAfterTime > 0 ) {
                ActiveCloseButtonAfterTime -= Time.deltaTime;
                if (ActiveCloseButtonAfterTime <= 0) {
                    // Writes the field rather than the property, so the click listeners are kept
                    // and the button appears.
                    activeCloseButtonAfterTime = null;
                    CloseButton.gameObject.SetActive (true);
                    }
            }       
        }
        
        public override void Show(params object[] param)
        {
            base.Show(param);
            ActiveCloseButtonAfterTime = null;
		}
    }
}
