/*
 * Drives the in-battle tutorial once the tutorial model raises its steps-inited event. Init
 * prepares every step, activates the first step that is still actual and watches it for
 * completion. It also runs the completion side effects of each step that is not actual.
 * ShowStatusText shows the shared label, and Update hides it once a positive duration has passed;
 * a duration of 0 keeps the text until something else changes it.
 */
using System.Collections.Generic;
using Fish2.UI.Common;
using System.Linq;

namespace Fish2.UI.Battle.Ingame.Tutorial
{
	public class UI_IngameTutorialManager : UI_SceneSingleInstancer<UI_IngameTutorialManager>
	{
		[UnityEngine.SerializeField]
		private UILabel			tutorialText	= null;
		[UnityEngine.SerializeField]
		private List<UI_IngameTutorialStep>	steps			= null;

		private UI_IngameTutorialStep	currentStep;
		public const float				cTutorialTextShowDuration	= 5f;
		private float					showedTextTime;
		private float					showTextDuration;

		protected virtual void Awake()
		{
			global::UI.Model.UI_Model.Tutorial.WhenArenaIncompleteStepsInitedEvent += Init;
		}
		
		protected virtual void OnDestroy()
		{
			global::UI.Model.UI_Model.Tutorial.WhenArenaIncompleteStepsInitedEvent -= Init;
			Clear();
		}

		protected virtual void Update()
		{
			// For example, text shown at time 10 with duration 5 is hidden on the first frame
			// where Time.time is at least 15; showTextDuration is then reset to 0 so the check
			// stops.
			if(showTextDuration > 0 && UnityEngine.Mathf.Abs(UnityEngine.Time.time - showedTextTime) >= showTextDuration)
			{
				tutorialText.gameObject.SetActive(false);
				showTextDuration = 0;
			}
		}

		public void Init()
		{
			// Steps must be inited first, because GetActual reads the model entry that Init looks
			// up.
			steps.ForEach(x => x.Init());
			global::UI.Model.UI_Model.Tutorial.ClearArenaIncompleteSteps();
			// Only the first actual step in list order is activated; later actual steps stay idle.
			UI_IngameTutorialStep	nextStep = steps.FirstOrDefault(x => x.GetActual());
			if(nextStep != null)
			{
				nextStep.Activate();
				tutorialText.gameObject.SetActive(true);
				currentStep = nextStep;
				currentStep.OnStepCompletedEvent += OnCurrentStepCompleted;
			}

			// Steps that are not actual still have AlwaysWhenComplete run, so their finished UI
			// state (for example panels faded in) is applied.
			foreach(UI_IngameTutorialStep step in steps)
			{
				if(!step.GetActual())
				{
					step.AlwaysWhenComplete();
				}
			}
		}

		public void ShowStatusText(string localizedText, float duration)
		{
			tutorialText.text = localizedText;
			tutorialText.gameObject.SetActive(true);
			showTextDuration = duration;
			showedTextTime = UnityEngine.Time.time;
		}

		/// <summary>
		/// This only unsubscribes and hides the text; no further step is activated here.
		/// </summary>
		private void OnCurrentStepCompleted(UI_IngameTutorialStep step)
		{
			Clear();
			tutorialText.gameObject.SetActive(false);
		}

		private void Clear()
		{
			if(currentStep != null)
			{
				currentStep.OnStepCompletedEvent -= OnCurrentStepCompleted;
				currentStep = null;
			}
		}
	}
}
