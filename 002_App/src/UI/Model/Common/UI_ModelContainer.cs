/*
 * Keeps model objects in a SortedList keyed by TKey and reconciles them against a sequence of
 * PData elements. The public UpdateData overloads decide how much the strategy may do. An update
 * strategy only refreshes entries. A check-modify strategy also reports entries missing from the
 * changes. A modify strategy additionally creates new entries, removes missing ones and raises
 * events. The evented lists record what the last update or Clear added and deleted, and RiseEvents
 * publishes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UI.Model.Common
{
    public class UI_ModelContainer<TKey, TValue>
        : IEnumerator<TValue>, IEnumerable<TValue>, IUI_ModelContainer<TKey, TValue>
        where TValue : class
    {
        public event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>, IList<TValue>> OnContainerChangedEvent;

        /// <summary>
        /// The new handler is called right away with all current values as added and an empty
        /// removed list.
        /// </summary>
        public event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>, IList<TValue>> WhenContainerChangedEvent
        {
            add
            {
                OnContainerChangedEvent += value;
                value(this, Values, new List<TValue>());
            }
            remove { OnContainerChangedEvent -= value; }
        }

        public event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>> OnContainerAddEvent;

        public event Action<IUI_ModelContainer<TKey, TValue>, IList<TValue>> OnContainerRemoveEvent;

        public event Action<IUI_ModelContainer<TKey, TValue>> OnContainerUpdatedEvent;

        /// <summary>
        /// Values come out in key order because the store is a SortedList.
        /// </summary>
        private SortedList<TKey, TValue> container = new SortedList<TKey, TValue>();

        /// <summary>
        /// Holds deletion candidates during an update. It is filled with every existing key when a
        /// check-modify strategy is given, then thinned out as matching elements arrive.
        /// </summary>
        private List<TKey> eventedDeletedKeys = new List<TKey>();
        private List<TValue> eventedDeletedValues = new List<TValue>();
        private List<TValue> eventedAddedElements = new List<TValue>();

        public ReadOnlyCollection<TValue> EventedDeletedValues
        {
            get { return eventedDeletedValues.AsReadOnly(); }
        }

        public ReadOnlyCollection<TValue> EventedAddedElements
        {
            get { return eventedAddedElements.AsReadOnly(); }
        }

        public bool IsEmpty
        {
            get { return Values.Count < 1; }
        }

        public IList<TValue> Values
        {
            get { return container.Values; }
        }

        /// <summary>
        /// Records the value as added but raises nothing, so the caller must call RiseEvents. A
        /// duplicate key makes SortedList.Add throw.
        /// </summary>
        public TValue Add(TKey key, TValue value)
        {
            container.Add(key, value);
            eventedAddedElements.Add(value);
            return value;
        }

        public TValue GetValue(TKey key)
        {
            return FindValue(key);
        }

        /// <summary>
        /// Returns null when the key is absent, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public TValue FindValue(TKey key)
        {
            TValue result = null;
            container.TryGetValue(key, out result);
            return result;
        }

        public void UpdateData<TPdataElement>(PData.PData pdata, IEnumerable<TPdataElement> changes, IModelContainerUpdateStrategy<TKey, TValue, TPdataElement> strategy)
        {
            UpdateData(pdata, changes, strategy, null, null);
        }

        public void UpdateData<TPdataElement>(PData.PData pdata, IEnumerable<TPdataElement> changes, IModelContainerCheckModifyStrategy<TKey, TValue, TPdataElement> strategy)
        {
            UpdateData(pdata, changes, strategy, strategy, null);
        }

        public void UpdateData<TPdataElement>(PData.PData pdata, IEnumerable<TPdataElement> changes, IModelContainerModifyStrategy<TKey, TValue, TPdataElement> strategy)
        {
            UpdateData(pdata, changes, strategy, strategy, strategy);
        }

        /// <summary>
        /// Example with a modify strategy: keys {a, b, c}, changes {b, d}. d is created, added and
        /// updated; b is updated and dropped from the candidates; a and c remain. If CanRemove
        /// refuses c, only a is deleted, and the events report added [d], deleted [a].
        /// </summary>
        private void UpdateData<TPdataElement>(PData.PData pdata, IEnumerable<TPdataElement> changes, IModelContainerUpdateStrategy<TKey, TValue, TPdataElement> updateStrategy,
            IModelContainerCheckModifyStrategy<TKey, TValue, TPdataElement> checkModifyStrategy, IModelContainerModifyStrategy<TKey, TValue, TPdataElement> modifyStrategy)
        {
            // The buffers are reset first, so they describe only this call.
            eventedDeletedValues.Clear();
            eventedDeletedKeys.Clear();
            eventedAddedElements.Clear();

            if (checkModifyStrategy != null)
            {
                eventedDeletedKeys.AddRange(container.Keys);
            }

            foreach (var pdataElement in changes)
            {
                TKey elementKey = updateStrategy.GetContainerKey(pdataElement);
                TValue modelElement = null;

                if (!container.TryGetValue(elementKey, out modelElement))
                {
                    if (modifyStrategy != null)
                    {
                        modelElement = modifyStrategy.CreateContainerValue(pdataElement);
                        // A null from CreateContainerValue skips the element entirely: nothing is
                        // added and its update step does not run.
                        if (modelElement == null)
                            continue;

                        eventedAddedElements.Add(modelElement);
                        container.Add(elementKey, modelElement);
                    }
                }
                else if (eventedDeletedKeys.Count > 0)
                {
                    // The Count check skips the search when there are no candidates, which is
                    // always the case without a check-modify strategy.
                    eventedDeletedKeys.Remove(elementKey);
                }

                // Runs for existing and newly created elements alike, after any insertion.
                updateStrategy.UpdateContainerElement(modelElement, pdata, pdataElement);
            }

            foreach (TKey deletedKey in eventedDeletedKeys)
            {
                TValue deletedModelElement = container[deletedKey];

                // Entries refused by CanRemove stay in the container and are not reported.
                if (!checkModifyStrategy.CanRemove(deletedKey, deletedModelElement))
                    continue;

                eventedDeletedValues.Add(deletedModelElement);

                // With only a check-modify strategy, the entry is reported in EventedDeletedValues
                // but stays in the container, and no events are raised.
                if (modifyStrategy != null)
                {
                    container.Remove(deletedKey);
                }
            }

            if (modifyStrategy != null)
            {
                RiseEvents();
            }
        }

        /// <summary>
        /// An empty container returns early and raises nothing. Otherwise all values are reported
        /// as deleted and the events fire before the SortedList is emptied, so handlers still see
        /// the old contents.
        /// </summary>
        public void Clear()
        {
            if (IsEmpty)
                return;

            eventedDeletedValues.Clear();
            eventedDeletedKeys.Clear();
            eventedAddedElements.Clear();

            eventedDeletedValues.AddRange(Values);
            RiseEvents();

            container.Clear();
        }

        /// <summary>
        /// Handlers receive the container's own buffer lists, which the next UpdateData or Clear
        /// empties, so they must copy anything they keep. Order: changed and updated events, then
        /// add, then remove.
        /// </summary>
        public void RiseEvents()
        {
            if (eventedAddedElements.Count > 0 || eventedDeletedValues.Count > 0)
            {
                if (OnContainerChangedEvent != null)
                    OnContainerChangedEvent(this, eventedAddedElements, eventedDeletedValues);
                if (OnContainerUpdatedEvent != null)
                    OnContainerUpdatedEvent(this);
            }

            if (eventedAddedElements.Count > 0 && OnContainerAddEvent != null)
            {
                OnContainerAddEvent(this, eventedAddedElements);
            }

            if (eventedDeletedValues.Count > 0 && OnContainerRemoveEvent != null)
            {
                OnContainerRemoveEvent(this, eventedDeletedValues);
            }
        }

        #region IEnumerator implementation

        public void Dispose()
        {
        }

        /// <summary>
        /// MoveNext, Reset and Current share one counter on the container. foreach goes through
        /// GetEnumerator, which returns the Values list's own enumerator and leaves this counter
        /// alone.
        /// </summary>
        public bool MoveNext()
        {
            enumeratorCounter++;
            if (enumeratorCounter >= Values.Count)
                return false;
            Current = Values[enumeratorCounter];
            return true;
        }

        private int enumeratorCounter = -1;

        public void Reset()
        {
            enumeratorCounter = -1;
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public TValue Current { get; private set; }

        public IEnumerator<TValue> GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
