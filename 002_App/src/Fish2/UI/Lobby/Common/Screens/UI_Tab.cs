using UnityEngine;
using Fish2.UI.Common.Elements;

namespace Fish2.UI.Lobby.Common.Screens
{
	/// <summary>
	/// Single lobby tab toggle.
	/// </summary>
	[RequireComponent(typeof(UIToggle))]
	public class UI_Tab : MonoBehaviour
	{
		[SerializeField] UIToggle toggle = null;
		[SerializeField] UILabel[] labels;
		[SerializeField] string LanguageKey = "DEFAULT";

		protected void Awake()
		{
			UpdateLabels();
		}

		/// <summary>
		/// Only logs when the tab is selected; the screen switch happens elsewhere.
		/// </summary>
		public void HandleTabValueChange()
		{
			if (toggle.value)
			{
				// Этот таб выбран, экран уже переключен, обрабатывать выбор не требуется.
				Debug.LogFormat("Current selected tab is {0}", toggle.name);
				return;
			}
		}

		/// <summary>
		/// Also available from the context menu, so labels can be refreshed in the editor.
		/// </summary>
		[ContextMenu("Update labels localization")]
		virtual protected void UpdateLabels()
		{
			if (labels != null)
			{
				foreach (var label in labels)
				{
					label.text = Language.Get(LanguageKey);
				}
			}
		}
	}
}
