using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// List of slots: setting an index past the end grows the list (new slots hold null), so a
    /// slot can be filled before the ones below it. ZERO is a shared empty list. Serializable, so
    /// a view's list (a non-generic subclass field) survives Instantiate.
    /// </summary>
    [Serializable]
    public class LightList<T> : IDisposable
    {
        public static readonly LightList<T> ZERO = new LightList<T>(0);

        [UnityEngine.SerializeField] private List<T> items;

        public LightList(int capacity)
        {
            items = new List<T>(capacity);
        }

        public int Count { get { return items.Count; } }

        /// <summary>
        /// The last item, or the default value when the list is empty.
        /// </summary>
        public T Last { get { return items.Count > 0 ? items[items.Count - 1] : default(T); } }

        public T this[int index]
        {
            get { return items[index]; }
            set
            {
                while (items.Count <= index) items.Add(default(T));
                items[index] = value;
            }
        }

        /// <summary>
        /// Appends for an index of -1 (or past the end), else inserts at index.
        /// </summary>
        public void Add(T item, int index = -1)
        {
            if (index < 0 || index >= items.Count) items.Add(item);
            else items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        public List<T>.Enumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
            items.Clear();
        }
    }
}
