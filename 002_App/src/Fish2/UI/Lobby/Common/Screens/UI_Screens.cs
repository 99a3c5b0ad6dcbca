/*
 * Tagged container of lobby screens that adds no behaviour beyond its base.
 */
using UnityEngine;
using Fish2.UI.Common.Elements.Tags;

namespace Fish2.UI.Lobby.Common.Screens
{
	public class UI_Screens : UI_TaggedContainer<UI_Screen>
	{
		protected override void Awake()
		{
			base.Awake();
		}
	}
}
