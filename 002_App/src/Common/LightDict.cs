using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Map that also keeps its values in slots for loops by index. A removed value leaves an empty
    /// (default) slot, so the other values keep their indices while a loop removes; Add reuses
    /// empty slots. Count is the number of slots; the indexer gives default for an unknown key, and
    /// foreach gives the stored values only.
    /// </summary>
    public class LightDict<TKey, TValue> : IDisposable
    {
        private Dictionary<TKey, TValue> map;
        private List<TValue> slots;
        private Stack<int> free = new Stack<int>();

        public LightDict(int capacity, int slotsCapacity)
        {
            map = new Dictionary<TKey, TValue>(capacity);
            slots = new List<TValue>(slotsCapacity);
        }

        public int Count { get { return slots.Count; } }

        public TValue this[TKey key]
        {
            get
            {
                TValue value;
                return map.TryGetValue(key, out value) ? value : default(TValue);
            }
        }

        public TValue GetByIndex(int index)
        {
            return slots[index];
        }

        /// <summary>
        /// A key that is already stored gets the new value in its slot.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            TValue old;
            if (map.TryGetValue(key, out old))
            {
                slots[IndexOf(old)] = value;
            }
            else if (free.Count > 0)
            {
                slots[free.Pop()] = value;
            }
            else
            {
                slots.Add(value);
            }
            map[key] = value;
        }

        /// <summary>
        /// index is the slot the caller found the value in; when it doesn't hold the key's value
        /// the slot is looked up.
        /// </summary>
        public bool Remove(TKey key, int index)
        {
            TValue value;
            if (!map.TryGetValue(key, out value)) return false;
            map.Remove(key);
            if (index < 0 || index >= slots.Count || !EqualityComparer<TValue>.Default.Equals(slots[index], value))
            {
                index = IndexOf(value);
            }
            slots[index] = default(TValue);
            free.Push(index);
            return true;
        }

        public void Clear()
        {
            map.Clear();
            slots.Clear();
            free.Clear();
        }

        public Dictionary<TKey, TValue>.ValueCollection.Enumerator GetEnumerator()
        {
            return map.Values.GetEnumerator();
        }

        public void Dispose()
        {
            Clear();
        }

        private int IndexOf(TValue value)
        {
            return slots.IndexOf(value);
        }
    }
}
