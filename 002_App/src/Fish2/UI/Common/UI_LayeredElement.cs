using UnityEngine;

namespace Fish2.UI.Common
{
    /// <summary>
    /// Element made of layers (child objects) of which the callers show some and hide the others,
    /// by index: one state of a button or a page per layer.
    /// </summary>
    public class UI_LayeredElement : global::UI.Common.UI_Behaviour
    {
        [SerializeField]
        private GameObject[] layers = new GameObject[0];

        public GameObject[] Layers
        {
            get { return layers; }
        }

        /// <summary>
        /// Shows the layer at index and hides every other one.
        /// </summary>
        public void TurnOnOnly(int index)
        {
            TurnExcept(false, index);
        }

        /// <summary>
        /// Sets every layer to state except the one at index, which gets the opposite.
        /// </summary>
        public void TurnExcept(bool state, int index)
        {
            for (int i = 0; i < layers.Length; i++)
            {
                Set(i, i == index ? !state : state);
            }
        }

        public void Turn(bool state, int index)
        {
            Set(index, state);
        }

        /// <summary>
        /// Layer i takes states[i]; layers beyond the states are left as they are.
        /// </summary>
        public void Turn(params bool[] states)
        {
            for (int i = 0; i < states.Length && i < layers.Length; i++)
            {
                Set(i, states[i]);
            }
        }

        private void Set(int index, bool state)
        {
            if (index >= 0 && index < layers.Length && layers[index] != null && layers[index].activeSelf != state)
            {
                layers[index].SetActive(state);
            }
        }
    }
}
