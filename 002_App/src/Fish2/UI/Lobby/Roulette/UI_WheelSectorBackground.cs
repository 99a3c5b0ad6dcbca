/*
 * Wheel sector background that exposes the Place anchor where its award is positioned.
 */
using UnityEngine;

using System;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelSectorBackground : UI_WheelSectorColored
    {
        [SerializeField]
        private Transform place;
		
		public Transform Place
        {
            get
            {
                return place;
            }
        }

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Null sorts first; otherwise names compare in reverse, giving descending name order. Any
        /// other type throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            UI_WheelSectorBackground otherBack = obj as UI_WheelSectorBackground;
            if (otherBack != null)
            {
                return otherBack.name.CompareTo(this.name);
            }
            throw new ArgumentException("Object is not a UI_SectorBackground");
        }
    }
}
