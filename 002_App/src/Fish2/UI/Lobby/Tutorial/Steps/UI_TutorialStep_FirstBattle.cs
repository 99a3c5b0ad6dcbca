/*
 * A tutorial step for the first battle. It is active while it is uncompleted and the account's max
 * mass is zero, and it completes itself on init if the max mass is already above zero.
 */
using UI.Model;

namespace Fish2.UI.Lobby.Tutorial.Steps {
	public class UI_TutorialStep_FirstBattle : UI_TutorialStep {
		public override bool IsActive() {
			return !CurrentModel.IsCompleted && ( UI_Model.Account.Stats.MaxMass == 0 );
		}

		public bool IsNeedComplete() {
			return ( UI_Model.Account.Stats.MaxMass > 0 ) && !CurrentModel.IsCompleted;
		}

		protected override void OnInited() {
			base.OnInited();
			if( IsNeedComplete() ) {
				CurrentModel.Complete();
			}
		}

		public override void Activate() {
			base.Activate();
		}
	}
}
