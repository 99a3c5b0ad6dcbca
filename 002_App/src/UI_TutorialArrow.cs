/*
 * A pointer arrow. Point places the container on the target, rotates it toward the source and
 * starts an endless bouncing tween built in Awake. The container stays hidden until Point is first
 * called.
 */
using UnityEngine;

public class UI_TutorialArrow : MonoBehaviour {
	#region Inspector variables
	[SerializeField]
	private Transform container = default( Transform );
	[SerializeField]
	private Transform arrow     = default( Transform );
	#endregion

	private AbstractGoTweenCollection tweenPoint;
	private Transform                 targetTransform;
	private Transform                 sourceTransform;

	public void Point( Transform fromTransform, Transform toTransform ) {
		container.gameObject.SetActive( true );

		targetTransform = toTransform;
		sourceTransform = fromTransform;

		container.transform.position = toTransform.position;
		// The direction from the target to the source.
		var sourceDir                = ( sourceTransform.transform.position - targetTransform.transform.position ).normalized;
		// The direction is zero when both positions coincide, and then the previous rotation is
		// kept.
		if( sourceDir.sqrMagnitude > 0.0f ) {
			// The 90-degree offset aims local up at the source. For example, a source directly to
			// the right gives 0 minus 90, which is -90 degrees, and that turns local up to point
			// right.
			float angle = Mathf.Atan2( sourceDir.y, sourceDir.x ) * Mathf.Rad2Deg - 90.0f;
			container.transform.rotation = Quaternion.Euler( 0, 0, angle );
		}
		
		// Avoids restarting the bounce while it is already running.
		if( tweenPoint.state != GoTweenState.Running ) {
			tweenPoint.play();
		}
	}

	private void Awake() {
		container.gameObject.SetActive( false );
		// After 0.1 seconds the arrow moves to local y 100 over 0.5 seconds, and this ping-pongs
		// forever.
		tweenPoint = new GoTweenFlow( new GoTweenCollectionConfig().setIterations( -1, GoLoopType.PingPong ) )
			.insert( 0.1f,
				new GoTween( arrow, 0.5f, new GoTweenConfig().setEaseType( GoEaseType.QuintIn ).localPosition( Vector3.up * 100.0f ) )
				);
	}

	private void OnDestroy() {
		tweenPoint.destroy();
		tweenPoint      = null;
		targetTransform = null;
		sourceTransform = null;
	}
}
