/*
 * Component whose Update is empty, so it adds no per-frame behaviour.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Pools;

namespace Fish2.UI.Battle.Ingame
{
	public class UI_IngameSpinner : UnityEngine.MonoBehaviour
	{
		private void Update()
		{
		}
	}
}
