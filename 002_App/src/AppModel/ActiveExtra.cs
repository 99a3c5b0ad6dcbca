using System;
using BW;

namespace AppModel
{
    /// <summary>
    /// An extra (ability) active on the avatar. Stream order is extraID, level, startTime,
    /// duration, cooldown; times are in server time seconds.
    /// </summary>
    public class ActiveExtra: IEntityProperty
    {
        public UInt16 extraID;
        public UInt16 level;
        public float startTime;
        public float duration;
        public float cooldown;

        public bool initFromStream(BW.BinaryIStream stream)
        {
            stream.read(ref extraID);
            stream.read(ref level);
            stream.read(ref startTime);
            stream.read(ref duration);
            stream.read(ref cooldown);
            return !stream.error;
        }

        public bool addToStream(BW.BinaryOStream stream)
        {
            stream.write(extraID);
            stream.write(level);
            stream.write(startTime);
            stream.write(duration);
            stream.write(cooldown);
            return !stream.error;
        }

        public bool applyChange(NestedPropertyChange change)
        {
            // All five fields are scalars, so the path must end at the field.
            uint index = change.readNextIndex(5);
            if (!change.isFinished || change.stream.error)
                return false;
            switch (index)
            {
                case 0: change.stream.read(ref extraID); break;
                case 1: change.stream.read(ref level); break;
                case 2: change.stream.read(ref startTime); break;
                case 3: change.stream.read(ref duration); break;
                case 4: change.stream.read(ref cooldown); break;
            }
            return !change.stream.error;
        }
    }
}
