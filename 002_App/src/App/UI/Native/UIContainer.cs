/*
 * Scene component that lists prebuilt UI screens. In Start it hands itself to UIController, which
 * registers each item with the linked controller.
 */
namespace App.UI.Native
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class UIContainer : MonoBehaviour
    {
        [SerializeField]
        private UIAbstract[] items;

        public UIAbstract[] Items { get { return items; } }

        void Start ()
        {
            UIController.Add = this;
        }
    }
}
