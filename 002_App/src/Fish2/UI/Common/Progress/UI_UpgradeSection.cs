/*
 * Switches one progress section between filled (foreground), empty (background) and potential,
 * which shows the foreground with an endlessly repeating tween. The tween is built once in
 * InitialPrepare and destroyed with the object, so Show, Hide and SetAsPotential must not run
 * before InitialPrepare.
 */
using UnityEngine;

namespace Fish2.UI.Common.Progress
{
	public class UI_UpgradeSection : global::UI.Common.UI_Behaviour
	{
		[SerializeField] UISprite background;
		[SerializeField] UISprite foreground;

		private AbstractGoTweenCollection potentailTween;

		protected override void InitialPrepare()
		{
			base.InitialPrepare();

			// The chain loops forever. For one second it fades alpha to 0 while tinting green,
			// since both tweens are inserted at time 0 of the flow. It then fades alpha back to 1
			// over one second.
			potentailTween = new GoTweenChain(new GoTweenCollectionConfig().setIterations(-1, GoLoopType.RestartFromBeginning))
				.append(new GoTweenFlow()
						.insert(0, new GoTween(foreground, 1, new GoTweenConfig()
							.floatProp("alpha", 0).setEaseType(GoEaseType.Linear)
						))
						.insert(0, new GoTween(foreground, 1, new GoTweenConfig()
							.colorProp("color", Color.green).setEaseType(GoEaseType.Linear)
						))
				)

				.append(new GoTween(foreground, 1, new GoTweenConfig()
					.floatProp("alpha", 1).setEaseType(GoEaseType.Linear)
					));
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			if (potentailTween != null)
			{
				potentailTween.destroy();
				potentailTween = null;
			}
		}

		public void Show()
		{
			foreground.gameObject.SetActive(true);
			background.gameObject.SetActive(false);
			// Rewinding and then pausing stops the pulse at the start of the chain rather than
			// wherever it was.
			potentailTween.rewind(true);
			potentailTween.pause();
		}

		public void Hide()
		{
			foreground.gameObject.SetActive(false);
			background.gameObject.SetActive(true);
			potentailTween.rewind(true);
			potentailTween.pause();
		}

		public void SetAsPotential()
		{
			foreground.gameObject.SetActive(true);
			background.gameObject.SetActive(false);

			// Restarting from the top means a section that was already pulsing starts the cycle
			// again.
			potentailTween.restart(true);
		}
	}
}
