/*
 * Settings row that toggles music. Each click flips the audio handler's music setting and sets the
 * caption to the localized on or off text; the caption is also set at initial prepare.
 */
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
	public class UI_SettingsMusic : Base.UI_SettingsItem
	{
		[SerializeField]
		private UILabel caption;

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();

			UpdateCaption();
		}

		public void OnBtnClick()
		{
			AudioToolkitHelpers.AudioControllerHandler.Settings_Music = !AudioToolkitHelpers.AudioControllerHandler.Settings_Music;
			UpdateCaption();
		}

		private void UpdateCaption()
		{
			caption.text = AudioToolkitHelpers.AudioControllerHandler.Settings_Music ? Language.Get("SETTINGS_ON") : Language.Get("SETTINGS_OFF");
		}
	}
}
