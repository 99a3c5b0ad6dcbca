/*
 * A tutorial step that asks the player to choose a name. It becomes active after more than one
 * battle if it is not completed. Prepare opens the change-name modal, and closing the element
 * completes the step.
 */
using Fish2.UI.Common.Elements.Tags;
using UI.Model;

namespace Fish2.UI.Lobby.Tutorial.Steps {
	public class UI_TutorialStep_SetName : UI_TutorialStep {
		private const string cDefaultNamePrefix = "player_";

		#region Overrided methods
		public override bool IsActive() {
			return CurrentModel != null && !CurrentModel.IsCompleted && UI_Model.Account.Stats.StaticData.BattlesCount > 1;
		}

		protected override void OnInited() {
			base.OnInited();
			// A name that no longer contains the default prefix anywhere, unlike "player_123",
			// completes the step straight away.
			if( !UI_Model.Account.Stats.UserName.Contains( cDefaultNamePrefix ) ) {
				CurrentModel.Complete();
			}
		}

		public override void Activate() {
			base.Activate();
		}
		public override void OnElementClosed() {
			base.OnElementClosed();
			CurrentModel.Complete();
		}

		public override void Prepare() {
			base.Prepare();
			UI_TagTree.Open( UI_Tag.ModalChangeName );
		}
		#endregion
	}
}
