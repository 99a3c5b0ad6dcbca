/*
 * Screen with no behaviour of its own that the native controller moves under its persistent
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.UI.Native
{
    public class UISocialLinking : UIAbstract
    {
        public override bool IsDontDestroy { get { return true; } }
    }
}
