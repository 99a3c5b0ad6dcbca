/*
 * Drives the loading screen through static calls that reach the single live instance, which Awake
 * sets and OnDestroy clears. Outside that window the calls do nothing. Awake also picks a splash
 * image from the screen size.
 */
using App;
using UI.Model;
using UI.Model.Blobs;
using UnityEngine;

namespace Fish2.UI.Loading {
	public class UI_LoadingProgress : MonoBehaviour {
		[SerializeField] private UI_LoadingTip tip = null;
		[SerializeField] private UIProgressBar progressBar = null;
		[SerializeField] private UILabel comment = null;
		[SerializeField] private UI_TextureExternal external = null;

		private static UI_LoadingProgress instance = null;

		public static void SetProgress(float progress) {
			if (instance != null) {
				instance.progressBar.value = Mathf.Clamp01(progress);
			}
		}

		public static void ShowTip(eTipType tipType) {
			if (instance != null) {
				instance.tip.Show(tipType);
			}
		}

		public static void SetComment(string commentKey, params object[] args) {
			if (instance != null) {
				// An empty key gives empty text without a lookup. Arguments are formatted in only
				// when the localized text is not empty.
				var text = commentKey.Length > 0 ? Language.Get(commentKey) : string.Empty;
				if (!string.IsNullOrEmpty(text) && args != null && args.Length > 0) {
					text = string.Format(text, args);
				}

				instance.comment.text = text;
			}
		}

		private void Awake() {
			instance = this;

			// Two narrow resolution windows both load the same dedicated image. Every other screen
			// falls back to the aspect check below.
			if (Screen.width > 2430 && Screen.width < 2440 &&
			    Screen.height > 1120 && Screen.height < 1130) {
				external.Load("splash_screen_logo_2436_1125");
			} else if (Screen.width > 2950 && Screen.width < 2970 &&
			           Screen.height > 1430 && Screen.height < 1450) {
				external.Load("splash_screen_logo_2436_1125");
			} else {
				// The result is cached in a static field, so it is worked out once per run even
				// for later instances.
				if (!checkAspect4x3.HasValue) {
					// soft check
					checkAspect4x3 = Mathf.Abs(1f * Screen.width / Screen.height - 1.3333334f) < 0.01f;
				}

				external.Load(checkAspect4x3.Value ? "splash_screen_logo_2048_1536" : "splash_screen_logo_1920_1080");
			}
			
			// The tip starts hidden and the comment blank until ShowTip and SetComment are called.
			tip.gameObject.SetActive(false);
			SetComment(string.Empty);
		}

		private void OnDestroy() {
			instance = null;
		}
		
		private static bool? checkAspect4x3 = null;
	}
}
