using System;

namespace Common
{
    /// <summary>
    /// A value that tells its listeners when it changes; the one-argument form of
    /// ValueChangedContainer, for values that need no owner passed along.
    /// </summary>
    public class ValueChangedContainer<TValue>
    {
        private TValue value = default(TValue);

        public TValue Value
        {
            get { return value; }
            set
            {
                // As in the two-argument form: while the stored value is null every assignment
                // notifies.
                if (!ReferenceEquals(this.value, null) && this.value.Equals(value)) return;
                this.value = value;
                if (onChanged != null)
                    onChanged(this.value);
            }
        }

        public event Action<TValue> onChanged;

        /// <summary>
        /// A new subscriber is called at once with the current value.
        /// </summary>
        public event Action<TValue> WhenChanged
        {
            add
            {
                onChanged += value;
                value(this.value);
            }
            remove { onChanged -= value; }
        }

        public static implicit operator TValue(ValueChangedContainer<TValue> d)
        {
            return d != null ? d.Value : default(TValue);
        }
    }
}
