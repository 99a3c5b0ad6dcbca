/*
 * Streamable containers: lists whose new elements come from a factory given to StreamListBase, and
 * an optional wrapper that writes a presence flag and then the value only when the flag is set.
 */
namespace BW {
    public class StreamList<T> : StreamListBase<T> where T : new() {
        public StreamList() : base(() => new T()) { }
    }

    public class StringList : StreamListBase<string> {
        public StringList() : base(() => string.Empty) { }
    }

    public class ValueOrNull<T> : IStreamable where T : IStreamable, new() {
        protected T value_;

        public ValueOrNull() { value_ = default(T); }

        public bool isNull {
            get {
                // For a reference type, a null value_ fails this type test, so isNull stays true
                // until a value is read or assigned.
                return !(value_ is T);
            }
        }
        public bool initFromStream(BinaryIStream stream) {
            bool hasValue = stream.readBool();
            if (hasValue) {
                object obj = new T();
                stream.readObject(ref obj);
                value_ = (T)obj;
            }
            return true;
        }

        public bool addToStream(BinaryOStream stream) {
            // The flag goes first so that initFromStream knows whether an object follows it.
            stream.writeBool(!isNull);
            if (stream.error) { return false; }
            if (!isNull) {
                if (!stream.writeObject(value_)) { return false; }
            }
            return true;
        }

        public T value {
            get {
                return value_;
            }
            set {
                value_ = value;
            }
        }
    }
}
