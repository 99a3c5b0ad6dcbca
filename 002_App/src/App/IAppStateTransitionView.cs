/*
 * View shown between application states. It reports progress, step text and tips, toggles its
 * panels, and returns yield instructions for timed fades.
 */
using UnityEngine;


namespace App
{
	public interface IAppStateTransitionView
	{
		void Progress(float value);
		void Step(string step, params object[] args);
		void StateReset(string step = "", float progress = 0f, bool activeProgressPanel = false, bool? fadeIn = null);
		void Tip(eTipType tipType);
		bool Active { get; set; }
		bool ActiveProgressPanel { set; }
		CustomYieldInstruction FadeIn(float time);
		CustomYieldInstruction FadeOut(float time);
	}
}
