using Fish2.UI.Common;
using UnityEngine;

namespace UI.Common
{
    /// <summary>
    /// Object that stands for the NGUI layer for the whole run. AppConfigurator calls Echo at start,
    /// which creates it (through UI_Singleton) and keeps it across scene loads.
    /// </summary>
    public class NGUI_Officer : UI_Singleton<NGUI_Officer>
    {
        public override bool IsDontDestroyOnLoad { get { return true; } }

        public void Echo()
        {
            Debug.Log("[NGUI_Officer] on duty");
        }
    }
}
