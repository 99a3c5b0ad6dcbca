using System.Collections.Generic;
using UnityEngine;

namespace Fish2.UI
{
    /// <summary>
    /// Shows announcements one at a time in the order they are added: each is shown when the one
    /// before it reports back from Show (the announcement then returns itself to its pool).
    /// </summary>
    public class UI_Announcer<T> : MonoBehaviour where T : MonoBehaviour, IAnnounce<T>
    {
        private readonly Queue<T> queue = new Queue<T>();
        private T showing;

        /// <summary>
        /// Announcements waiting or being shown.
        /// </summary>
        public int Count
        {
            get { return queue.Count + (showing != null ? 1 : 0); }
        }

        public void Add(T announce)
        {
            if (announce == null)
            {
                return;
            }
            queue.Enqueue(announce);
            ShowNext();
        }

        protected virtual void Awake()
        {
        }

        /// <summary>
        /// Waiting announcements go back to their pool.
        /// </summary>
        protected virtual void OnDestroy()
        {
            showing = null;
            while (queue.Count > 0)
            {
                T waiting = queue.Dequeue();
                if (waiting != null)
                {
                    waiting.DespawnSelf();
                }
            }
        }

        private void ShowNext()
        {
            if (showing != null && !showing.gameObject.activeInHierarchy)
            {
                // Despawned before it reported back.
                showing = null;
            }
            while (showing == null && queue.Count > 0)
            {
                T next = queue.Dequeue();
                if (next != null)
                {
                    showing = next;
                    next.Show(OnShown);
                }
            }
        }

        private void OnShown(T announce)
        {
            if (announce == showing)
            {
                showing = null;
                ShowNext();
            }
        }
    }
}
