/*
 * Spawns a status card under its own transform and passes it to the inherited Add whenever the
 * battle model reports a booster as Activated; every other state is ignored.
 */
using Fish2.UI.Common.Pools;
using UI.Model.Battle.Boosters;

namespace Fish2.UI.Battle.Ingame.Statuses
{
	public class UI_Statuses : UI_Announcer<UI_Status>
	{
		private static UI_Statuses instance = null;

		protected override void Awake()
		{
			base.Awake();
			instance = this;
			// This handler is removed in OnDestroy so the model does not keep calling a destroyed
			// object.
			global::UI.Model.UI_Model.Battle.Boosters.OnBoosterStateUpdated += HandleBoosterStateUpdated;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			instance = null;
			global::UI.Model.UI_Model.Battle.Boosters.OnBoosterStateUpdated -= HandleBoosterStateUpdated;
		}

		private void HandleBoosterStateUpdated(UI_ModelBooster.eState state, UI_ModelBooster booster)
		{
			if (state == UI_ModelBooster.eState.Activated)
			{
				Add(UI_Status.Create(transform, booster));
			}
		}
	}
}
