/*
 * An animated speech bubble. Show rotates and fades the container in, then starts an endless idle
 * bob and types the message out letter by letter through MessageProgress. A click fades the bubble
 * out, and Hide resets it at once. InitTweens builds the tweens only once, from Awake or Show,
 * whichever runs first, and they are reused afterwards. Reset returns the bubble to its hidden
 * starting pose and pauses every tween.
 */
using Fish2.UI.Lobby.FishAnimator;
using UnityEngine;

namespace Fish2.UI.Lobby.Tutorial {
	public class UI_TutorialBubble : MonoBehaviour {
		public enum eBubbleType:int { LeftHanded, RightHanded }

		#region Inspector variables
		[SerializeField]
		private UIWidget     container    = default( UIWidget );
		[SerializeField]
		private UILabel      label        = default( UILabel );
		[SerializeField]
		private UI_Fish      talkingFish  = default( UI_Fish );
		#endregion

		private AbstractGoTweenCollection tweenShow;
		private AbstractGoTweenCollection tweenHide;
		private AbstractGoTweenCollection tweenIdle;
		private AbstractGoTweenCollection tweenMessage;

		/// <summary>
		/// The fraction of targetMessage that is shown, from 0 to 1.
		/// </summary>
		private float  messageProgress = 0.0f;
		private string targetMessage   = string.Empty;

		/// <summary>
		/// The typing tween drives this property by the name "MessageProgress", so renaming it
		/// breaks the tween. The value is clamped and floored: a 20-character message at 0.5 shows
		/// 10 characters, and at 1 it shows the whole message.
		/// </summary>
		public float MessageProgress {
			get { return this.messageProgress; }
			set {
				messageProgress = Mathf.Clamp01( value );
				int letsShow    = Mathf.FloorToInt( targetMessage.Length * messageProgress );
				label.text      = targetMessage.Substring( 0, letsShow );
			}
		}

		public void Hide() {
			Reset();
		}


		public void Show( string message ) {
			// Needed in case Show is called before Awake.
			InitTweens();
			var fishTransform = talkingFish.transform;
			fishTransform.gameObject.SetActive( true );
			targetMessage     = message;
			container.gameObject.SetActive( true );
			// Plays the show animation from the start even if it was already playing.
			tweenShow.restart( true );
		}

		private void Awake() {
			InitTweens();
		}

		private void InitTweens() {
			// This guard keeps initialization to a single run.
			if( tweenShow != null ) {
				return;
			}
			// Both parts start after 0.25 seconds: the rotation to 2 degrees takes 0.5 seconds and
			// the fade to full alpha takes 0.75 seconds.
			tweenShow = new GoTweenFlow()
				.insert( 0.25f, new GoTween( container.transform, 0.5f, new GoTweenConfig().localRotation( Vector3.forward * 2.0f ).setEaseType( GoEaseType.QuintOut ) ) )
				.insert( 0.25f, new GoTween( container, 0.75f, new GoTweenConfig().floatProp( "alpha", 1.0f ).setEaseType( GoEaseType.QuadOut ) ) );
			tweenShow.setOnCompleteHandler( x => {
				tweenIdle.play();
				// Text
				if( tweenMessage != null ) {
					tweenMessage.destroy();
					tweenMessage = null;
				}
				// Typing takes 0.02 seconds per character, with a minimum of 0.02 seconds. For
				// example, a 50-character message takes 1 second.
				tweenMessage = new GoTweenFlow()
					.insert( 0.0f,
						new GoTween( this, Mathf.Max( 0.02f, targetMessage.Length * 0.02f ), new GoTweenConfig().floatProp( "MessageProgress", 1.0f ).setEaseType( GoEaseType.Linear ) )
					);
				tweenMessage.autoRemoveOnComplete = true;
				tweenMessage.play();
			} );

			tweenHide = new GoTweenFlow()
				.insert( 0.0f, new GoTween( container, 0.25f, new GoTweenConfig().floatProp( "alpha", 0.0f ).setEaseType( GoEaseType.SineOut ) ) );
			// Deactivates the container once it has faded out.
			tweenHide.setOnCompleteHandler( x => {
				container.gameObject.SetActive( false );
			} );

			// An iteration count of -1 makes the bob loop forever, moving 15 units down and back
			// with 4 seconds for each direction.
			tweenIdle = new GoTweenFlow( new GoTweenCollectionConfig().setIterations( -1, GoLoopType.PingPong ) )
				.insert( 0.0f, new GoTween( container.transform, 4.0f, new GoTweenConfig().localPosition( Vector3.down * 15.0f ).setEaseType( GoEaseType.SineInOut ) ) );
			// Puts the bubble in its hidden pose and pauses the tweens that were just created.
			Reset();
		}

		#region UI callbacks
		public void HandleOnClick() {
			// Clicks are ignored while the show animation is still running.
			if( tweenShow.state == GoTweenState.Running ) {
				return;
			}
			tweenHide.play();
		}
		#endregion

		private void Reset() {
			// Setting this to zero also clears the label text.
			MessageProgress         = 0.0f;
			container.alpha         = 0.0f;
			// The starting rotation is -30 degrees around z, and the show tween turns the bubble
			// to 2 degrees.
			container.transform.localRotation = Quaternion.Euler( Vector3.back * 30 );
			container.transform.localPosition = Vector3.zero;
			container.gameObject.SetActive( false );
			tweenHide.pause();
			tweenIdle.pause();
			tweenShow.pause();
			if( tweenMessage != null ) {
				tweenMessage.pause();
			}
		}

		private void OnDestory() {
			// Removes the completion handlers before destroying each tween, then drops all
			// references.
			tweenShow.setOnCompleteHandler( null );
			tweenShow.destroy();
			tweenShow = null;

			tweenHide.setOnCompleteHandler( null );
			tweenHide.destroy();
			tweenHide = null;

			tweenIdle.destroy();
			tweenIdle = null;

			tweenMessage.destroy();
			tweenMessage = null;
		}

	}
}
