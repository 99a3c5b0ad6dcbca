using UnityEngine;
using Fish2.UI.Common.Elements.Tags;

namespace Fish2.UI.Lobby.Common.Screens
{
	/// <summary>
	/// Lobby content.
	/// </summary>
	public class UI_Content : UI_TaggedElement
	{
	}
}
