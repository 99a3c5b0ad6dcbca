/*
 * One card in the viral reward list. SyncWithModel shows the reward object for the model's level,
 * stores the friends limit, fills the description labels and repositions the formators.
 * SetCompleteState toggles the rewarded mark and refreshes the friends-required text. The card
 * also exposes calls to center the scroll on itself and to toggle its next marker.
 */
using System.Linq;
using UI.Common;
using UI.Model;
using UnityEngine;


namespace Fish2.UI.Lobby.Viral {
	public class UI_ViralReward : UI_Behaviour {
		#region Inspector variables
		[SerializeField]
		private GameObject         next              = default( GameObject );
		[SerializeField]
		private GameObject         rewardedObject    = default( GameObject );
		[SerializeField]
		private GameObject[]       rewards           = default( GameObject[] );
		[SerializeField]
		private UILabel            friendsRequired   = default( UILabel );
		[SerializeField]
		private UILabel[]          rewardDescriptions= default( UILabel[] );
		[SerializeField]
		private UIWidgetFormator[] formators         = default( UIWidgetFormator[] );
		[SerializeField]
		private UICenterOnClick    centerOnChild     = default( UICenterOnClick );
		#endregion

		/// <summary>
		/// The friends count from the last synced model, and 0 until SyncWithModel runs.
		/// </summary>
		private uint friendsLimit = 0;

		#region Overrided methods
		protected override void InitialPrepare() {
			base.InitialPrepare();
		}
		#endregion

		public void SyncWithModel( UI_ModelLevelViral model ) {
			for( int i = 0; i < rewards.Length; i++ ) {
				// Only the object whose index equals the model level is active. A level beyond the
				// array leaves none active.
				rewards[i].SetActive( i == (int)model.level );
			}
			friendsLimit = model.friendsLimit;
			UpdateFriendsRequiredText();

			for( int i = 0; i < rewardDescriptions.Length; i++ ) {
				var label = rewardDescriptions[i];
				// Hides any label without a matching non-empty description key. For example, with
				// 3 labels and 2 descriptions the third label is hidden.
				if( i < model.rewardsDescription.Length && !string.IsNullOrEmpty( model.rewardsDescription[i] ) ) {
					label.text = Language.Get( model.rewardsDescription[i] );
					label.gameObject.SetActive( true );
				} else {
					label.gameObject.SetActive( false );
				}
			}

			// Runs after all visibility changes so the layout reflects them.
			formators.ToList().ForEach( x => x.Reposition() );
		}

		public void SetCompleteState( bool isComplete ) {
			rewardedObject.SetActive( isComplete );
			UpdateFriendsRequiredText();
		}

		private void UpdateFriendsRequiredText() {
			// Shows the number when this card is rewarded or total activations are still below the
			// maximum. Otherwise it shows the localized last-stage text.
			if( rewardedObject.activeSelf || UI_Model.Viral.InviteCodeActivationsCount.Value < UI_Model.Viral.MaxFriendsLimit ) {
				friendsRequired.text = friendsLimit.ToString();
			} else {
				friendsRequired.text = Language.Get( "VIRAL_LAST_STAGE_REQUERED_FRIENDS" );
			}
		}
		public void CenterOnChild() {
			centerOnChild.EmulateClick();
		}

		public void SetNext( bool show ) {
			next.SetActive( show );
		}
	}
}
