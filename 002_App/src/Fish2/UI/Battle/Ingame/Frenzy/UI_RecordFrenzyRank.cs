/*
 * Shows an overlay with the rank and progress fill from HighestFrenzyRank updates, fading it in
 * and out. Awake builds a half-second fade-in and a chain that waits four seconds, then fades out
 * over 0.25 s. The fade-in's completion starts that chain. Init runs once the model signals it is
 * ready, and it subscribes to rank updates. Each update refreshes the label and fill, and it
 * either starts the fade-in or extends the visible time.
 */
namespace Fish2.UI.Battle.Ingame.Frenzy
{
	using UnityEngine;

	public class UI_RecordFrenzyRank : MonoBehaviour
	{
		[SerializeField]
		private UIWidget container;

		[SerializeField]
		private UILabel rank;

		[SerializeField]
		private UISprite progress;

		/// <summary>
		/// Set when the fade-in starts and cleared only when the hide chain completes, so repeated
		/// updates don't replay the fade-in.
		/// </summary>
		private bool isShown;

		private AbstractGoTweenCollection tweenShow;

		private AbstractGoTweenCollection tweenHide;

		private void Awake()
		{
			this.container.alpha = 0;
			
			this.tweenHide = new GoTweenChain()
				.appendDelay(4f)
				.append(new GoTween(this.container, 0.25f, new GoTweenConfig().floatProp("alpha", 0f).setEaseType(GoEaseType.SineOut)));

			this.tweenShow = new GoTweenFlow()
				.insert(0f, new GoTween(this.container, 0.5f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)));

			this.tweenShow.setOnCompleteHandler(delegate (AbstractGoTween x) {
				this.tweenHide.restart();
			});

			this.tweenHide.setOnCompleteHandler(delegate (AbstractGoTween x) {
				this.isShown = false;
				this.rank.transform.localScale = Vector3.one;
			});
			global::UI.Model.UI_Model.WhenModelInitedEvent += Init;
		}

		void Init()
		{
			// Outside skill matches (the time-limited battle type) the handler is never attached and the overlay stays invisible.
			if (App.Game.GameConfigurator.Instance.GlobalConfigGame.BattleType == global::ConfigArenaTypes.BattleType.TypeTimeLimit) {
				global::UI.Model.UI_Model.Battle.HighestFrenzyRank.OnRankUpdate += this.OnHandleRecordRankUpdate;
			}
			global::UI.Model.UI_Model.WhenModelInitedEvent -= Init;
		} 

		void OnDestroy()
		{
			global::UI.Model.UI_Model.WhenModelInitedEvent -= Init;
			global::UI.Model.UI_Model.Battle.HighestFrenzyRank.OnRankUpdate -= this.OnHandleRecordRankUpdate;

			this.tweenHide.setOnCompleteHandler(null);
			this.tweenHide.destroy();

			this.tweenShow.setOnCompleteHandler(null);
			this.tweenShow.destroy();
		}

		private void OnHandleRecordRankUpdate(float mass, int r, float p)
		{
			this.progress.fillAmount = p;
			this.rank.text = r.ToString();

			if (!this.isShown) {
				this.isShown = true;
				this.tweenShow.restart();
			
			}else
			{
				// A running hide is restarted, which resets its four-second delay. For example, an
				// update three seconds in keeps the overlay up another 4.25 s. During the fade-in
				// nothing is restarted, because its completion starts the hide anyway.
				if (this.tweenHide.state == GoTweenState.Running)
					this.tweenHide.restart();
			}
		} 
	}
}
