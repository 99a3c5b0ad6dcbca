/*
 * Base for panels that show one lot's details from an untyped model.
 */
using UnityEngine;

namespace Fish2.UI.Lobby.Modal.LotDetails{
	
	public abstract class UI_LotDetails : MonoBehaviour
	{
		public abstract void MountModel(object model);
	}
}
