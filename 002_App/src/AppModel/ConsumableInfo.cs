using System;
using BW;

namespace AppModel
{
    /// <summary>
    /// A consumable the avatar carries into the arena. Stream order is consumableTypeID, count.
    /// </summary>
    public class ConsumableInfo: IEntityProperty
    {
        public UInt16 consumableTypeID;
        public UInt16 count;

        public bool initFromStream(BW.BinaryIStream stream)
        {
            stream.read(ref consumableTypeID);
            stream.read(ref count);
            return !stream.error;
        }

        public bool addToStream(BW.BinaryOStream stream)
        {
            stream.write(consumableTypeID);
            stream.write(count);
            return !stream.error;
        }

        public bool applyChange(NestedPropertyChange change)
        {
            // Both fields are scalars, so the path must end at the field.
            uint index = change.readNextIndex(2);
            if (!change.isFinished || change.stream.error)
                return false;
            if (index == 0)
                change.stream.read(ref consumableTypeID);
            else
                change.stream.read(ref count);
            return !change.stream.error;
        }
    }
}
