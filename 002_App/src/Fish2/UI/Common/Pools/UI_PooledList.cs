/*
 * Keeps an ordered list of UI elements spawned from a named SpawnPool under a UIWidgetFormator's
 * transform. Prepare grows the list by spawning through Add, or shrinks it by despawning from the
 * end, and then renames every element and runs the optional callbacks. Dispose returns all
 * elements by preparing zero. The formator is repositioned only when the count changed and
 * AutoReposition is on.
 */
using System;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

namespace Fish2.UI.Common.Pools
{

    public class UI_PooledList<T> : IEnumerable<T>, IDisposable
        where T : UI_PoolableBehaviour
    {
        // listing
        private UIWidgetFormator formator;
        private List<T> list = new List<T>();

        // pooling system
        private SpawnPool pool;
        private string prefab = string.Empty;

        /// <summary>
        /// pname selects the pool from PoolManager, parent supplies the spawn parent and layout,
        /// and what is the prefab name used for spawning and naming.
        /// </summary>
        public UI_PooledList(string pname, UIWidgetFormator parent, string what)
        {
            prefab = what;
            formator = parent;

            // turning off automatic reposition in case of bulk changes
            AutoReposition = false;

            pool = PoolManager.Pools[pname];
        }

        ~UI_PooledList()
        {
            list.Clear();
            formator = null;
        }

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0 to ElementsCount - 1.
        /// </summary>
        public T GetElement(int index)
        {
            T e = null;
            if (index >= 0 && index < list.Count)
            {
                e = list[index];
            }
            return e;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Prepare(0);
        }

        #endregion

        public bool AutoReposition
        {
            set;
            get;
        }

        public int ElementsCount
        {
            get { return list.Count; }
        }     

        public void Prepare(int amount)
        {
            this.Prepare(amount, null, null, null);
        }

        /// <summary>
        /// Local position and rotation are reset so a reused pool instance sits at the parent's
        /// origin; Add on its own neither renames elements nor repositions the formator.
        /// </summary>
        public T Add()
        {
            T element = pool.Spawn(prefab, formator.transform).GetComponent<T>();
            element.transform.localPosition = Vector3.zero;
            element.transform.localRotation = Quaternion.identity;
            list.Add(element);
            return element;
        }
        public void Prepare(int amount, Action<T> HandleAdd, Action<T> HandleRemove, Action<T> HandleUpdate, string prefix = "")
        {
            bool flagFormatChanged = false;     //  флаг был ли изменен список

            if (amount != list.Count)
            {
                int delta = amount - list.Count;
                if (delta > 0)
                {
                    // Growing from 1 to 3 spawns two elements, appending each to the list and
                    // calling HandleAdd on it.
                    while (delta-- > 0)
                    {
                        // creating new card
                        T element = this.Add();

                        flagFormatChanged = true;
                        if (null != HandleAdd)
                        {
                            HandleAdd(element);
                        }
                    }
                }
                else
                {
                    // Shrinking works from the end: going from 5 to 2 takes out indices 4, 3 and 2
                    // in that order. Each element is removed from the list before HandleRemove
                    // sees it and is then despawned under the pool's transform.
                    while (delta++ < 0)
                    {
                        // despawning last element to pool
                        int last = list.Count - 1;
                        T element = list[last];

                        // will change format
                        flagFormatChanged = true;

                        // destroying latest element
                        list.RemoveAt(last);
                        if (null != HandleRemove)
                        {
                            HandleRemove(element);
                        }
                        pool.Despawn(element.transform, pool.transform);
                    }
                }
            }

            // update all elements
            for (int I = 0; I < list.Count; I++)
            {
                T element = list[I];
                // Names are one-based and zero-padded to three digits, so with prefab "Card" and
                // prefix "A_", index 0 becomes "A_Card:001". HandleUpdate then runs on every
                // element, including unchanged ones.
                element.name = string.Format("{0}:{1:D3}", prefix + prefab, I + 1);
                if (null != HandleUpdate)
                {
                    HandleUpdate(list[I]);
                }
            }

            if (flagFormatChanged && AutoReposition)
                formator.Reposition();
        }
    }
}
