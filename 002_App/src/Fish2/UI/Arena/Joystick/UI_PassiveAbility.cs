/*
 * Holds serialized slider and image references for a passive ability; its update and reset
 * handlers have empty bodies.
 */
using AppModel;
using UnityEngine;


namespace Fish2.UI.Arena.Joystick
{
	public class UI_PassiveAbility : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Slider passiveAbilityLevel;

		[SerializeField]
		private UnityEngine.UI.Image passiveAbilityImage;

		public void OnUpdate(ActiveExtra extra)
		{

		}

		public void OnReset()
		{
			
		}
	}

}
