/*
 * Fills the loading tip's caption, description and image. Fish ability tips take them from the
 * selected blob's UI name and hide the tip when no blob is selected. Every other tip type uses
 * fixed default keys.
 */
using UI.Model;
using UnityEngine;
using App;
using UI.Model.Blobs;

namespace Fish2.UI.Loading {
	public class UI_LoadingTip : MonoBehaviour {
		[SerializeField] private UILabel captionLabel = null;
		[SerializeField] private UILabel descriptionLabel = null;
		[SerializeField] private UI_TextureExternal external = null;

		public void Show(eTipType tipType) {
			if (tipType == eTipType.eFishAbility) {
				UI_ModelBlob blob = UI_Model.Blobs.SelectedBlob;
				if (blob != null) {
					// оставляем текст для данного типа бонуса
					gameObject.SetActive(true);
					string caption = blob.UiData.UiName;

					captionLabel.text = Language.Get(caption);
					// For example, the caption "Pike" looks up "TIP_HOW_TO_PLAY_PIKE2" and loads
					// the image "loading_pike".
					descriptionLabel.text = Language.Get(("TIP_HOW_TO_PLAY_"+caption+"2").ToUpper());
					external.Load("loading_"+caption.ToLower());
				} else {
					gameObject.SetActive(false);
				}
			} else {
				gameObject.SetActive(true);
				captionLabel.text = Language.Get("TIP_CAPTION_DEFAULT");
				descriptionLabel.text = Language.Get("TIP_DESCRIPTION_HOW_TO_HANDLE_DEVICE");
				external.Load("loading_hands");
			}
		}
	}
}
