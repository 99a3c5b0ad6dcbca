/*
 * A tutorial step on the open-chest screen that completes once the chest leaves the ReadyToOpen
 * state. On init it caches the owning screen and the chest type id taken from the step's first
 * chest reward. It counts as active only when the screen's chest has that type. Activate
 * subscribes to the chest's state changes, and the handler or the element's closing removes that
 * subscription.
 */
using Fish2.UI.Lobby.OpenChest;
using Fish2.UI.Lobby.Reward.Layers;
using UI.Model.Rewards;

namespace Fish2.UI.Lobby.Tutorial.Steps {
	public class UI_TutorialStep_OpenChest : UI_TutorialStep {
		private UI_OpenChestScreen openChestScreen;
		private uint               chestRewardUid;

		public override void OnElementClosed() {
			base.OnElementClosed();
			if( openChestScreen != null ) {
				openChestScreen.ChestToOpen.OnStateChangedEvent -= OnOpenChestStateChanged;
			}

		}
		public override bool IsActive() {
			return base.IsActive() && openChestScreen.ChestItem.StaticData.ChestTypeID == chestRewardUid;
		}

		protected override void OnInited() {
			base.OnInited();
			openChestScreen = Element as UI_OpenChestScreen;
			chestRewardUid  = GetRewardChestId();
		}
		public override void Activate() {
			base.Activate();
			openChestScreen.ChestToOpen.OnStateChangedEvent += OnOpenChestStateChanged;
		}

		/// <summary>
		/// Takes the first UI_ModelRewardChest among CheckRewards. The step's rewards must contain
		/// a chest, because the method reads the chest's static data after the loop.
		/// </summary>
		private uint GetRewardChestId() {
			UI_ModelRewardChest chest = null;
			foreach( var reward in CurrentModel.CheckRewards ) {
				chest = reward as UI_ModelRewardChest;
				if( chest != null ) {
					break;
				}
			}
			return chest.StaticData.ChestTypeID;
		}

		private void OnOpenChestStateChanged( eChestOpenState state ) {
			// Any state other than ReadyToOpen counts as the chest having been opened. The handler
			// unsubscribes itself first, so the step completes only once.
			if( state != eChestOpenState.ReadyToOpen ) {
				openChestScreen.ChestToOpen.OnStateChangedEvent -= OnOpenChestStateChanged;
				CurrentModel.Complete();
			}
		}
	}
}
