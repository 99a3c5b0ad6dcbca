using System;
using System.Collections.Generic;

namespace BW
{
    public interface IStreamable
    {
        bool initFromStream(BinaryIStream stream);
        bool addToStream(BinaryOStream stream);
    }

    /// <summary>
    /// A FIXED_DICT property value: its fields in declaration order, plus element-level changes.
    /// </summary>
    public interface IEntityProperty
    {
        bool initFromStream(BinaryIStream stream);
        bool addToStream(BinaryOStream stream);
        bool applyChange(NestedPropertyChange change);
    }

    /// <summary>
    /// ARRAY/LIST value: packedInt count then the elements; new elements come from the creator and
    /// are read by their runtime type.
    /// </summary>
    public class StreamListBase<T> : List<T>, IStreamable, IEntityProperty
    {
        private readonly Func<T> creator_;

        protected StreamListBase(Func<T> creator) { creator_ = creator; }

        private T readElement(BinaryIStream stream)
        {
            object obj = creator_();
            stream.readObject(ref obj);
            return (T)obj;
        }

        public bool initFromStream(BinaryIStream stream)
        {
            int count = stream.readPackedInt();
            Clear();
            for (int i = 0; i < count && !stream.error; ++i)
                Add(readElement(stream));
            return !stream.error;
        }

        public bool addToStream(BinaryOStream stream)
        {
            stream.writePackedInt(Count);
            foreach (T element in this)
                stream.writeObject(element);
            return !stream.error;
        }

        public bool applyChange(NestedPropertyChange change)
        {
            BinaryIStream stream = change.stream;
            if (change.isFinished)
            {
                if (change.type != NestedPropertyChange.ChangeType.Slice)
                    return initFromStream(stream);
                int start = stream.readPackedInt(), end = stream.readPackedInt(), count = stream.readPackedInt();
                if (stream.error || start > end || end > Count)
                    return false;
                List<T> items = new List<T>();
                for (int i = 0; i < count && !stream.error; ++i)
                    items.Add(readElement(stream));
                if (stream.error)
                    return false;
                RemoveRange(start, end - start);
                InsertRange(start, items);
                return true;
            }
            uint index = change.readNextIndex((uint)Count);
            if (stream.error)
                return false;
            if (change.isFinished && change.type != NestedPropertyChange.ChangeType.Slice)
            {
                this[(int)index] = readElement(stream);
                return !stream.error;
            }
            object element = this[(int)index];
            if (!change.apply(ref element))
                return false;
            this[(int)index] = (T)element;
            return true;
        }
    }

    /// <summary>
    /// Walks the path of a nested property change (layout at the top of BinaryIStream.cs).
    /// </summary>
    public class NestedPropertyChange
    {
        public enum ChangeType { Set = 0, Single = 0, SingleField = 0, Slice = 1 }

        private int remaining_;

        public NestedPropertyChange(ChangeType type, BinaryIStream stream)
        {
            this.type = type;
            this.stream = stream;
            byte depth = 0;
            stream.read(ref depth);
            remaining_ = depth;
        }

        public ChangeType type { get; private set; }

        public BinaryIStream stream { get; private set; }

        public bool isFinished { get { return remaining_ <= 0; } }

        /// <summary>
        /// Reads the next path index; an index outside [0, count) marks the stream in error.
        /// </summary>
        public uint readNextIndex(uint count)
        {
            if (isFinished) { stream.fail(); return 0; }
            --remaining_;
            int index = stream.readPackedInt();
            if (index >= count) { stream.fail(); return 0; }
            return (uint)index;
        }

        /// <summary>
        /// Continues the change inside obj (a list or FIXED_DICT); a plain value has no inner path.
        /// </summary>
        public bool apply(ref object obj)
        {
            IEntityProperty property = obj as IEntityProperty;
            return property != null && !stream.error && property.applyChange(this);
        }
    }
}
