/*
 * Holds a list of trail components and keeps at most one playing. Assigning List picks as default
 * the last entry whose name contains "Default". Switching to another trail stops the current one,
 * stores the new one and starts it. Entries are expected to implement ITrailView, because the
 * switch casts them to it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace App.Game.Arena.View {
    [System.Serializable]
    public class TrailContainer {
        [SerializeField] private Component current;
        [SerializeField] private Component @default;
        [SerializeField] private List<Component> list = new List<Component>(5);

        public List<Component> List {
            set {
                this.list = value;
                foreach (var n in this.list) {
                    if (n.name.Contains("Default")) this.@default = n;
                }
            }
        }

        /// <summary>
        /// The private setter stops the previous trail before storing and playing the new one.
        /// </summary>
        public ITrailView Current {
            get { return this.current as ITrailView; }
            private set {
                if (current != null) ((ITrailView) current).Play = false;
                current = value as Component;
                value.Play = true;
            }
        }

        public bool SwitchToDefault() {
            this.Current = this.Default;
            return true;
        }

        /// <summary>
        /// A null or empty name switches to the default and returns true. Otherwise an exact name
        /// match is switched to and returns true. No match returns false and leaves the current
        /// trail playing.
        /// </summary>
        public bool SwitchTo(string name) {
            if (string.IsNullOrEmpty(name)) {
                this.Current = this.Default;
                return true;
            }
            var item = list.Find(t => t.name.Equals(name));
            if (item != null) {
                this.Current = item as ITrailView;
                return true;
            }
            return false;
        }

        public ITrailView Default {
            get { return this.@default as ITrailView; }
        }

        public void Clear() {
            foreach (var item in this.list) {
            }
        }

        /// <summary>
        /// Returns to the default trail, which also stops whichever trail was playing.
        /// </summary>
        public void StateReset() {
            this.Current = this.Default;
            foreach (var item in list) {
            }
        }
    }
}
