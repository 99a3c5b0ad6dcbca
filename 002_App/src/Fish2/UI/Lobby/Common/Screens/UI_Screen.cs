/*
 * Lobby screen container that holds per-screen caption, back-button and background settings. It
 * hands these settings to the overlay before the base open logic runs, closes all modals when
 * opened as a container, and hides itself once registered.
 */
using UnityEngine;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Modal;

namespace Fish2.UI.Lobby.Common.Screens
{
	/// <summary>
	/// Lobby screen.
	/// </summary>
	public class UI_Screen : UI_TaggedContainer<UI_Content>
	{
		[System.Serializable]
		public class DisplaySettings
		{
			[SerializeField] string captionKey = "UNKNOWN";
			[SerializeField] bool returnButton = true;
			[SerializeField] bool showBackground = true;

			public string CaptionKey
			{
				get { return this.captionKey; }
			}

			public bool ReturnButtonRequired
			{
				get { return this.returnButton; }
			}

			public bool BackgroundRequired
			{
				get { return this.showBackground; }
			}
		}

		[SerializeField] DisplaySettings settings = new DisplaySettings();

		public DisplaySettings Settings
		{
			get { return this.settings; }
		}

		protected override void OnOpen(object[] parameters, eElementOpenType openType)
		{
			// This runs before base.OnOpen, so the overlay is configured with this screen's
			// settings first.
			UI_Overlay.PrepareOverlayForScene(this.settings);

			base.OnOpen(parameters, openType);

			// Only the OpenContainer open type closes the modals.
			if (openType == eElementOpenType.OpenContainer)
			{
				// Все окна при открытии любого экрана, закрываем.
				UI_Modals.Instance.CloseAllModals();
			}
		}

		public override void Register()
		{
			base.Register();

			// Скрыть экран при инициализации.
			this.gameObject.SetActive(false);
		}
	}
}
