/*
 * Static facade over a single IUIController: LinkWith stores the implementation and every other
 * member forwards to it. LinkWith must come first, because Get, Clear, Show and Close dereference
 * the instance without a check.
 */
namespace App.UI.Native
{
    using Fish2.UI.Loading;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using System;

    public class UIController
    {
        private static IUIController Instance { get; set; }

        public static void LinkWith (IUIController instance)
        {
            Debug.Log("[UIController] link with " + instance);
            Instance = instance;
        }

        public static UIContainer Add
        {
            set { 
                Debug.Log("[UIController] added container " + value);
                // A container set before LinkWith is logged but not kept, so its items never
                // register.
                if (Instance != null) 
                    Instance.Add = value; 
            }
        }

        public static T Get<T>() where T : UInterface { return Instance.Get<T>(); }

        public static void Clear() { Instance.Clear(); }

        public static T Show<T>(params object[] param) where T : UInterface { return Instance.Show<T>(param); }

        public static UInterface Close<T> (params object[] param) where T : UInterface { return Instance.Close<T> (param); }

        /// <summary>
        /// Packs the arguments in the order UIPopUp.Show reads them by index: tag, title, message,
        /// first label, first action, second label, second action, cancel action.
        /// </summary>
        public static void PopUp(string tag, string title, string message, string labelAction1, System.Action action1, string labelAction2 = null, System.Action action2 = null, System.Action cancelAction = null)
        {
            Show<UIPopUp>(tag, title, message, labelAction1, action1, labelAction2, action2, cancelAction);
        }
    }
}
