/*
 * Holds at most one pending ribbon request and shows it only after the current ribbon has fully
 * disappeared. ShowRibon stores the text and icon and asks the ribbon to hide. Update polls the
 * ribbon each frame; once it reports disappeared, Update resets it and shows the pending entry.
 */
using Fish2.UI.Common.Elements;
using UI.Common;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop.Ribons
{
	public class UI_ShopRibonManager : UI_BehaviourEvented
	{
		[SerializeField]
		private UI_ShopCommonRibon ribon;

		private NextRibonEntry nextRibonData;

		public UI_ShopRibonManager()
		{
		}

		public void ShowRibon(string text, string icon)
		{
			// A newer call replaces any pending entry that has not been shown yet.
			nextRibonData = new NextRibonEntry()
			{
				text = text,
				icon = icon,
			};

			HideCurrentRibon();
		}

		//"Хайд" метод для того что бы спрятать ленту, если пришло время.
		public void HideCurrentRibon()
		{
			// Ribbons already hiding or hidden are skipped, so a running disappear tween is not
			// restarted.
			if (ribon.IsDisapeared || ribon.IsHiding)
			{
				return;
			}

			ribon.Hide();
		}

		public override void OnElementOpened()
		{
			base.OnElementOpened();
			ribon.Init();
		}

		protected virtual void Update()
		{
			if (!ribon.IsDisapeared || nextRibonData == null)
			{
				return;
			}

			// Init has to run before Show to rewind the tweens and clear the disappeared flag.
			// Nulling the entry afterwards keeps it from being shown again on the next frame.
			ribon.Init();
			ribon.Show(nextRibonData.text, nextRibonData.icon);
			nextRibonData = null;
		}

		internal class NextRibonEntry
		{
			public string text;
			public string icon;
		}
	}
}
