/*
 * Relays session timing to the UI: Init and RiseContinuePlay each pass a time-left and time-limit
 * pair to their subscribers, and nothing is stored.
 */
using System;

namespace UI.Model.Battle
{
	public class UI_ModelBattleSession
	{
		public event Action<float, float> OnInitEvent;
		public event Action<float, float> OnContinuePlayEvent;

		public void Init(float sessionTimeLeft, float sessionTimeLimit)
		{
			if (OnInitEvent != null)
				OnInitEvent(sessionTimeLeft,sessionTimeLimit);

		}

		public void RiseContinuePlay(float sessionTimeLeft,float sessionTimeLimit)
		{
			if (OnContinuePlayEvent != null)
				OnContinuePlayEvent(sessionTimeLeft,sessionTimeLimit);

		}

	}
}
