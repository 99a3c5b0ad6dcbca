/*
 * Main-screen wheel button: while enabled it listens for roulette updates and shows layer 0 when
 * the wheel is available, or layer 1 otherwise, including when the update carries no model; a
 * click opens the wheel screen.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements.Tags;
using UI.Common;
using UI.Model;
using UI.Model.Roulette;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
	public class UI_MainScreeWheelProgress : UI_Behaviour
	{
		[SerializeField]
		private UI_LayeredElement layers;

		[SerializeField]
		private UILabel wheelLevel;

		protected override void Validate()
		{
			base.Validate();
		}

		protected virtual void OnEnable()
		{
			UI_Model.Roulette.WhenUpdate += OnWheelUpdated;
		}

		protected virtual void OnDisable()
		{
			UI_Model.Roulette.WhenUpdate -= OnWheelUpdated;
		}

		private void OnWheelUpdated(UI_ModelRoulette model)
		{
			if (model != null && model.IsAvailable)
			{
				layers.TurnOnOnly(0);
			}
			else
			{
				layers.TurnOnOnly(1);
			}
		}

		public void OnBtnClick()
		{
			UI_TagTree.Open(UI_Tag.ScreenWheel);
		}
	}
}
