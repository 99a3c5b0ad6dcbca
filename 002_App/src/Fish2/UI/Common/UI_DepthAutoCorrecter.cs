/*
 * Pool-aware UI component that holds a corrected depth and a widget array.
 */
using UnityEngine;
using UI.Common;

namespace Fish2.UI.Common
{
    public class UI_DepthAutoCorrecter : UI_Behaviour
    {
        private int correctedDepth;
        private UIWidget[] spawnedWidgets;
    }
}
