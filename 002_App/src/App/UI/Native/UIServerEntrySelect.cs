/*
 * Screen that exposes its serialized UI_ChangeServer view and adds no behaviour of its own.
 */
namespace App.UI.Native
{
    using UnityEngine;
    
    public class UIServerEntrySelect : UIAbstract
    {
        [SerializeField]
        private UI_ChangeServer view;
        public UI_ChangeServer View { get { return view; } }
    }
}
