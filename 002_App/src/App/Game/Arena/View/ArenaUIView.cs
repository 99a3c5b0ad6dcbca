using Fish2.UI.Arena.Joystick;
using Fish2.UI.Battle.Ingame;
using UnityEngine;

namespace App.Game.Arena.View
{
	/// <summary>
	/// The arena HUD: the area that takes steering touches, the joystick, the active ability
	/// button, the layer of name tags above the blobs and the debug readouts.
	/// </summary>
	public class ArenaUIView : MonoBehaviour
	{
		[SerializeField] private Transform inputArea = null;
		[SerializeField] private UI_JoystickV0 joystick = null;
		[SerializeField] private AbilityButtonView activeAbilityButton = null;
		[SerializeField] private UI_Ingames ingames = null;
		[SerializeField] private UILabel fps = null;
		[SerializeField] private UILabel statistic = null;

		public Transform InputArea { get { return inputArea; } }
		public IJoystick Joystick { get { return joystick; } }
		public AbilityButtonView ActiveAbilityButton { get { return activeAbilityButton; } }
		public UI_Ingames Ingames { get { return ingames; } }

		public void OnFpsUpdate(int value)
		{
			if (fps != null) fps.text = value.ToString();
		}

		public void OnStatisticUpdate(string text)
		{
			if (statistic != null) statistic.text = text;
		}
	}
}
