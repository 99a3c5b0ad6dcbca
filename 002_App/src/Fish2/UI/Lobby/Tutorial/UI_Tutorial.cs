/*
 * A singleton that presents the current tutorial step. It moves the talking fish to the anchor
 * that matches the step's bubble position, shows the localized step description in the bubble, and
 * plays a repeating talk animation. Only one step is shown at a time, so activating another step
 * first deactivates the current one. When the model finishes initializing, it attaches the
 * tutorial blob to the fish once and then unsubscribes.
 */
using Fish2.UI.Lobby.FishAnimator;
using App.Game;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Tutorial {
	public class UI_Tutorial : SingletonMonoBehavior<UI_Tutorial> {
		#region Inspector variables
		[SerializeField]
		private UI_Fish           talkingFish  = default( UI_Fish );
		[SerializeField]
		private GameObject        fishObject   = default( GameObject );
		[SerializeField]
		private GameObject        background   = default( GameObject );
		[SerializeField]
		private UI_TutorialBubble bubble       = default( UI_TutorialBubble );

		[SerializeField]
		private Transform leftDownBubblePos = default( Transform );
		[SerializeField]
		private Transform leftBubblePos     = default( Transform );
		#endregion

		/// <summary>
		/// Null when no step is shown. ActivateStep sets it and DeactivateStep clears it.
		/// </summary>
		public UI_TutorialStep CurrentStep { get; private set; }

		protected override void InternalAwake() {
			base.InternalAwake();
			UI_Model.WhenModelInitedEvent += OnTutorialInited;
		}

		protected override void InternalDestroy() {
			base.InternalDestroy();
			// Stops the repeating FishSay calls.
			CancelInvoke();
			UI_Model.WhenModelInitedEvent -= OnTutorialInited;
		}

		private void FishSay() {
			if( talkingFish != null ) {
				// Picks the talking or the good-job animation with equal chance.
				talkingFish.RunAnimation( UnityEngine.Random.value < 0.5f ? eFishAnimatorEventType.TALKING : eFishAnimatorEventType.GOOD_JOB );
			}
		}

		public void ActivateStep( UI_TutorialStep step ) {
			// Activating the current step again does nothing; otherwise a second repeating FishSay
			// call would be stacked.
			if( CurrentStep == step ) {
				return;
			}

			if( CurrentStep != null ) {
				DeactivateStep( CurrentStep );
			}

			CurrentStep = step;
			var bubbleTransform       = GetTransformByBubblePos( CurrentStep.BubblePos );
			// The background is shown only for the LeftDown position.
			if( CurrentStep.BubblePos != eBubblePos.LeftDown ) {
				background.SetActive( false );
			} else {
				background.SetActive( true );
			}
			// Reparenting the fish and zeroing its local position places the fish exactly on the
			// chosen anchor.
			fishObject.transform.parent     = bubbleTransform;
			fishObject.transform.localPosition = Vector3.zero;
			bubble.Show( Language.Get( step.CurrentModel.StaticData.UiData.UiDescription ) );
			fishObject.SetActive( true );
			// The first FishSay runs after 2 seconds, then it repeats every 4 seconds until
			// CancelInvoke.
			InvokeRepeating( "FishSay", 2.0f, 4.0f );

		}

		private Transform GetTransformByBubblePos( eBubblePos bubblePos ) {
			switch( bubblePos ) {
				case eBubblePos.LeftDown:
					return leftDownBubblePos;
				case eBubblePos.Left:
					return leftBubblePos;
				default:
					// Only LeftDown and Left have anchors, so any other position throws.
					throw new System.ArgumentOutOfRangeException( "bubblePos" );
			}
		}

		/// <summary>
		/// Does nothing unless the given step is the current one, so deactivating a step that was
		/// already replaced leaves the new step alone.
		/// </summary>
		public void DeactivateStep( UI_TutorialStep step ) {
			if( CurrentStep == step ) {
				CurrentStep = null;
				fishObject.SetActive( false );
				bubble.Hide();
				CancelInvoke();
			}

		}

		private void OnTutorialInited() {
			// A one-shot handler: it unsubscribes first so the blob is attached only once.
			UI_Model.WhenModelInitedEvent -= OnTutorialInited;
			talkingFish.AttachBlob( UI_Model.Blobs.Blobs.FindValue( GameConfigurator.Instance.GlobalConfigGame.TutorialConfig.TutorialBlobTypId ) );
			talkingFish.transform.rotation = Quaternion.Euler( 0, 180, 0 );
			talkingFish.Animator.ChangeLayer( "UI", 35 );
		}
	}
}
