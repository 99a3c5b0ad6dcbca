/*
 * Holds a value together with a fixed container object and notifies subscribers with both whenever
 * the value changes. Implicit conversion lets the holder be used directly as its value.
 */
using System;
using UnityEngine;

namespace Common
{
    public class ValueChangedContainer<TValue, TContainer>
    {
        private TValue value = default(TValue);
        private TContainer container = default(TContainer);

        public ValueChangedContainer(TContainer container)
        {
            this.container = container;
        }

        public TContainer Container
        {
            get
            {
                return container;
            }
        }

        public TValue Value
        {
            get { return value; }
            set
            {
                // An equal value causes no notification. While the stored value is null, Equals
                // cannot be called, so assigning null again still fires onChanged.
                if (!ReferenceEquals(this.value, null) && this.value.Equals(value)) return;
                this.value = value;
                if (onChanged != null)
                    onChanged(this.value, container);

            }
        }

        public event Action<TValue, TContainer> onChanged;
        /// <summary>
        /// A handler added here is called immediately with the current value and container, then
        /// again on every later change. Removing it through either event detaches the same
        /// delegate.
        /// </summary>
        public event Action<TValue, TContainer> WhenChanged
        {
            add
            {
                onChanged += value;
                value(this.value, container);
            }
            remove { onChanged -= value; }
        }

        /// <summary>
        /// A null holder converts to default(TValue) instead of throwing.
        /// </summary>
        public static implicit operator TValue(ValueChangedContainer<TValue, TContainer> d)
        {
            return d != null ? d.Value : default(TValue);
        }
    }
}
