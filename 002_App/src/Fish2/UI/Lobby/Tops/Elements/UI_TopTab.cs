/*
 * Stores the tops table content kind chosen in the inspector for one tab and exposes it as
 * read-only.
 */
using UnityEngine;
using UI.Model;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Requests = App.Game.Requesting.Requests;
using UI.Model.Ladders;

namespace Fish2.UI.Lobby.Tops.Elements
{
	public class UI_TopTab : MonoBehaviour
	{
		[SerializeField] private UI_TopTable.eContent content;

		public UI_TopTable.eContent Content
		{
			get { return content; }
		}
	}
}
