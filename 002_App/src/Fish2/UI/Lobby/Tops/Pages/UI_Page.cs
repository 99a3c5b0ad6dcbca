/*
 * Base tops page with empty Prepare and Init hooks for subclasses.
 */
using Fish2.UI.Common.Elements;

namespace Fish2.UI.Lobby.Tops.Pages
{
	public class UI_Page : UI_ElementDepended
	{
		public virtual void Prepare()
		{

		}

		public virtual void Init()
		{

		}
	}
}
