/*
 * Common base for wheel sector pieces, comparable by GameObject name in descending order.
 */
using UnityEngine;

using System;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelSectorColored : MonoBehaviour, IComparable
    {
        protected virtual void Awake()
        {
            
        }

        public int CompareTo(object obj)
        {
            // Null compares as smaller, and any MonoBehaviour is accepted; this "A" against "B"
            // returns a positive value.
            if (obj == null) return 1;
            MonoBehaviour otherBack = obj as MonoBehaviour;
            if (otherBack != null)
            {
                return otherBack.name.CompareTo(this.name);
            }
            throw new ArgumentException("Object is not a MonoBehaviour");
        }
    }
}
