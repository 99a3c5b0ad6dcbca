/*
 * Holds a space extension factory and two compound property types, PlayerMarker and Earning, read
 * from and written to BW binary streams. Each type reads and writes its fields in a fixed order,
 * which must match on both sides. applyChange reads a field index from a nested change. If the
 * change path ends at that field, the whole new value is read from the stream; otherwise the rest
 * of the path goes to change.apply and the result is written back. An index outside the field
 * count returns false.
 */
using System;
using UnityEngine;
using BW;
using BW.Types;


namespace AppModel
{
    public class SpaceExtensionFactory: SpaceExtensionFactoryBase
    {
        public ISpaceExtension getForSpace(BW.Space space)
        {
            // Returns the extension stored in this factory's slot on the given space.
            return space.extensionInSlot(this.slot);
        }
    }

    /// <summary>
    /// Two-field property: yaw, then name.
    /// </summary>
    public class PlayerMarker: IEntityProperty
    {
        public float yaw;
        public BW.Types.Blob name;

        /// <summary>
        /// Reads yaw before name; addToStream writes the same order, and the two must stay in step.
        /// </summary>
        public bool initFromStream(BW.BinaryIStream stream)
        {
            stream.read(ref yaw);
            stream.read(ref name);
            return !stream.error;
        }

        public bool addToStream(BW.BinaryOStream stream)
        {
            stream.write(yaw);
            stream.write(name);
            return !stream.error;
        }

        /// <summary>
        /// Index 0 is yaw and index 1 is name, matching the stream order.
        /// </summary>
        public bool applyChange(NestedPropertyChange change)
        {
            switch (change.readNextIndex(2))
            {
                case 0:
                    {
                        if (!change.isFinished)
                        {
                            // Boxing copies the float, so the updated value must be cast back into
                            // yaw.
                            object prop = yaw;

                            bool ret = change.apply(ref prop);

                            if (ret)
                                this.yaw = (Single)prop;

                            return ret;
                        }
                        else
                        {
                            // The change targets yaw as a whole, so its new value follows directly
                            // in the stream.
                            change.stream.read(ref yaw);
                            return !change.stream.error;
                        }
                    }
                case 1:
                    {
                        if (!change.isFinished)
                        {
                            object prop = name;

                            bool ret = change.apply(ref prop);

                            if (ret)
                                this.name = (BW.Types.Blob)prop;

                            return ret;
                        }
                        else
                        {
                            change.stream.read(ref name);
                            return !change.stream.error;
                        }
                    }
                default:
                break;
            }
            // Reached for an index other than 0 or 1; the caller sees the change as not applied.
            return false;
        }
    }

    /// <summary>
    /// Three-field property: action, type, value.
    /// </summary>
    public class Earning: IEntityProperty
    {
        public UInt16 action;
        public UInt16 type;
        public float value;

        /// <summary>
        /// Order is action, type, value, the same order addToStream writes.
        /// </summary>
        public bool initFromStream(BW.BinaryIStream stream)
        {
            stream.read(ref action);
            stream.read(ref type);
            stream.read(ref value);
            return !stream.error;
        }

        public bool addToStream(BW.BinaryOStream stream)
        {
            stream.write(action);
            stream.write(type);
            stream.write(value);
            return !stream.error;
        }

        public bool applyChange(NestedPropertyChange change)
        {
            // Indices 0, 1 and 2 are action, type and value; readNextIndex is given the field
            // count, 3.
            switch (change.readNextIndex(3))
            {
                case 0:
                    {
                        if (!change.isFinished)
                        {
                            // Boxing copies the UInt16, so a successful apply is cast back into
                            // action.
                            object prop = action;

                            bool ret = change.apply(ref prop);

                            if (ret)
                                this.action = (UInt16)prop;

                            return ret;
                        }
                        else
                        {
                            change.stream.read(ref action);
                            return !change.stream.error;
                        }
                    }
                case 1:
                    {
                        if (!change.isFinished)
                        {
                            object prop = type;

                            bool ret = change.apply(ref prop);

                            if (ret)
                                this.type = (UInt16)prop;

                            return ret;
                        }
                        else
                        {
                            change.stream.read(ref type);
                            return !change.stream.error;
                        }
                    }
                case 2:
                    {
                        if (!change.isFinished)
                        {
                            object prop = value;

                            bool ret = change.apply(ref prop);

                            // The boxed result is cast back to Single because value is a float.
                            if (ret)
                                this.value = (Single)prop;

                            return ret;
                        }
                        else
                        {
                            change.stream.read(ref value);
                            return !change.stream.error;
                        }
                    }
                default:
                break;
            }
            return false;
        }
    }
}
