/*
 * The viral invite screen. On open it resets the scroll, subscribes to three viral model values,
 * syncs each reward card with the model entry at the same index and shows a next marker on every
 * card except the last. On close it unsubscribes. The handlers update the invited-friends count,
 * the personal code and the completion states, and a button copies the code to the clipboard.
 */
using Fish2.UI.Lobby.Common.Screens;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Viral {
	public class UI_ViralScreen : UI_Screen {
		#region Inspector variables
		[SerializeField]
		private UIGrid        formator        = default( UIGrid );
		[SerializeField]
		private UI_ViralReward[] rewards         = default( UI_ViralReward[] );
		[SerializeField]
		private UILabel       invitedFriends  = default( UILabel );
		[SerializeField]
		private UILabel       personalCode    = default( UILabel );
		[SerializeField]
		private UIScrollView  scroll          = default( UIScrollView );
		#endregion

		#region Overrided methods
		protected override void Awake() {
			base.Awake();
		}

		protected override void OnOpen( object[] parameters, Fish2.UI.Common.Elements.eElementOpenType openType ) {
			base.OnOpen( parameters, openType );
			scroll.ResetPosition();
			// These subscriptions must stay paired with the removals in OnClose.
			UI_Model.Viral.InviteCodeActivationsCount.WhenChanged += HandleViralInvitedFriendsCountChanged;
			UI_Model.Viral.ReferrerGradeID.WhenChanged            += HandleViralLevelCHanged;
			UI_Model.Viral.InviteCode.WhenChanged                 += HadnleViralPersonalCodeChanged;
			for( uint i = 0; i < rewards.Length; i++ ) {
				rewards[i].SyncWithModel( UI_Model.Viral[i] );
				// The last card gets no next marker.
				rewards[i].SetNext( i != rewards.Length - 1 );
			}
		}

		protected override void OnClose( bool isSaveState ) {
			base.OnClose( isSaveState );
			UI_Model.Viral.InviteCodeActivationsCount.WhenChanged -= HandleViralInvitedFriendsCountChanged;
			UI_Model.Viral.ReferrerGradeID.WhenChanged            -= HandleViralLevelCHanged;
			UI_Model.Viral.InviteCode.WhenChanged                 -= HadnleViralPersonalCodeChanged;
		}
		#endregion
		private void HandleViralInvitedFriendsCountChanged( uint count ) {
			invitedFriends.text = count.ToString();
		}

		private void HadnleViralPersonalCodeChanged( string code ) {
			personalCode.text = code;
		}

		private void HandleViralLevelCHanged( uint level ) {
			// Clamps the level to the last card index. For example, with 5 cards, level 7 becomes
			// 4.
			level = (uint)Mathf.Clamp( level, 0, rewards.Length - 1 );
			for( int i = 0; i < rewards.Length; i++ ) {
				// Cards below the level are marked complete. For example, level 2 completes cards
				// 0 and 1.
				rewards[i].SetCompleteState( i < level );
			}
			// Centers on the card at the level, which is the first card still incomplete; this is
			// skipped at level 0.
			if( level > 0 ) {
				rewards[(int)Mathf.Clamp( level, 0, rewards.Length - 1 )].CenterOnChild();
			}
		}

		#region UI callbacks
		public void HandleUserCopyToClipboardClick() {
			// Copies whatever code the label currently shows.
			UniClipboard.SetText( personalCode.text );
			UI_Model.Alerts.Add( global::UI.Model.Alerts.UI_ModelAlerts.COPY_TO_CLIPBOARD );
		}
		#endregion
	}
}
