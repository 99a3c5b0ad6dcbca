using System;
using BW.Types;

namespace BW
{
    /// <summary>
    /// Marker of an object attached to an entity by an extension factory.
    /// </summary>
    public interface IEntityExtension
    {
    }

    public interface IEntityStateCallbacks
    {
        void onEnterAoI(ref EntityEntryBlocker blocker);
        void onEnterWorld();
        void onLeaveWorld();
        void onLeaveAoI();
        void onBecomePlayer();
        void onBecomeNonPlayer();
        void onChangeControl(bool isControlling);
    }

    /// <summary>
    /// Passed to onEnterAoI; the game never blocks an entry, so it carries nothing.
    /// </summary>
    public struct EntityEntryBlocker
    {
    }

    /// <summary>
    /// Creates one extension per entity; the connection gives each registered factory its slot.
    /// </summary>
    public abstract class EntityExtensionFactoryBase
    {
        private int slot_ = -1;

        public int slot { get { return slot_; } internal set { slot_ = value; } }
    }

    public interface ISpaceExtension
    {
    }

    public abstract class SpaceExtensionFactoryBase
    {
        private int slot_ = -1;

        public int slot { get { return slot_; } internal set { slot_ = value; } }
    }

    public class Space
    {
        private readonly ISpaceExtension[] extensions_ = new ISpaceExtension[8];

        public Space(ConnectionWithModel connection) { this.connection = connection; }

        public ConnectionWithModel connection { get; private set; }

        public int spaceID { get; internal set; }

        public ISpaceExtension extensionInSlot(int slot)
        {
            return slot >= 0 && slot < extensions_.Length ? extensions_[slot] : null;
        }
    }

    public interface IEntityFactory
    {
        Entity create(short entityTypeID, ConnectionWithModel connection);
        Space createSpace(short spaceTypeID, ConnectionWithModel connection);
    }

    /// <summary>
    /// Client side of a server entity. The generated subclasses read their properties and methods;
    /// ConnectionWithModel drives the life cycle through the internal calls below.
    /// </summary>
    public abstract class Entity
    {
        protected IEntityExtension[] extensions_ = new IEntityExtension[8];

        protected Entity(ConnectionWithModel connection) { this.connection = connection; }

        public ConnectionWithModel connection { get; private set; }

        public abstract string entityTypeName { get; }

        public int entityID { get; internal set; }

        public int spaceID { get; internal set; }

        public int vehicleID { get; internal set; }

        public Vector3 position { get; internal set; }

        public Direction3D direction { get; internal set; }

        public bool isPlayer { get; internal set; }

        public bool isCellPlayerReady { get; internal set; }

        public bool isInWorld { get; internal set; }

        /// <summary>
        /// When set, server moves go through the filter and position follows its output.
        /// </summary>
        public MovementFilter filter { get; set; }

        public event Action<ushort, string, Blob> onStreamCompleteEv;

        /// <summary>
        /// Moves the player here and sends the move to the server.
        /// </summary>
        public void moveLocally(Vector3 position, Direction3D direction, bool onGround)
        {
            this.position = position;
            this.direction = direction;
            connection.addMove(this, onGround);
        }

        public IEntityExtension extensionInSlot(int slot)
        {
            return slot >= 0 && slot < extensions_.Length ? extensions_[slot] : null;
        }

        protected void setExtension(IEntityExtension extension, int slot)
        {
            IEntityExtension old = extensions_[slot];
            extensions_[slot] = extension;
            if (old != null)
                onExtensionRemoved(slot, old);
            if (extension != null)
                onExtensionAdded(slot, extension);
        }

        protected abstract bool initBasePlayerFromStream(BinaryIStream stream);
        protected abstract bool initCellPlayerFromStream(BinaryIStream stream);
        protected abstract void createExtension(EntityExtensionFactoryBase factory);
        protected abstract void onProperty(int propertyID, BinaryIStream stream, bool shouldCallback);
        protected abstract void onMethod(int methodID, BinaryIStream stream);
        protected abstract void onNestedProperty(BinaryIStream stream, bool isSlice, bool shouldCallback);
        protected abstract int getMethodStreamSize(int methodID);
        protected abstract int getPropertyStreamSize(int propertyID);
        protected abstract void onExtensionAdded(int slot, IEntityExtension extension);
        protected abstract void onExtensionRemoved(int slot, IEntityExtension extension);
        protected abstract void onExtensionsCleared();

        internal bool doInitBasePlayer(BinaryIStream stream) { return initBasePlayerFromStream(stream); }
        internal bool doInitCellPlayer(BinaryIStream stream) { return initCellPlayerFromStream(stream); }
        internal void doCreateExtension(EntityExtensionFactoryBase factory) { createExtension(factory); }
        internal void doProperty(int propertyID, BinaryIStream stream, bool shouldCallback) { onProperty(propertyID, stream, shouldCallback); }
        internal void doMethod(int methodID, BinaryIStream stream) { onMethod(methodID, stream); }
        internal void doNestedProperty(BinaryIStream stream, bool isSlice) { onNestedProperty(stream, isSlice, true); }
        internal int doMethodStreamSize(int methodID) { return getMethodStreamSize(methodID); }
        internal int doPropertyStreamSize(int propertyID) { return getPropertyStreamSize(propertyID); }
        internal void doStreamComplete(ushort id, string desc, Blob data) { if (onStreamCompleteEv != null) onStreamCompleteEv(id, desc, data); }

        /// <summary>
        /// Reads a property list: [u8 count] then count x [u8 propertyIndex][value].
        /// </summary>
        internal void doProperties(BinaryIStream stream, bool shouldCallback)
        {
            if (stream.remainingLength == 0)
                return;
            byte count = 0, index = 0;
            stream.read(ref count);
            for (int i = 0; i < count && !stream.error; ++i)
            {
                stream.read(ref index);
                onProperty(index, stream, shouldCallback);
            }
            if (stream.error)
                Log.ERROR_MSG(entityTypeName + " " + entityID + ": bad property list");
        }

        internal void forEachCallbacks(Action<IEntityStateCallbacks> call)
        {
            foreach (IEntityExtension extension in extensions_)
            {
                IEntityStateCallbacks callbacks = extension as IEntityStateCallbacks;
                if (callbacks != null)
                    call(callbacks);
            }
        }

        internal void clearExtensions()
        {
            Array.Clear(extensions_, 0, extensions_.Length);
            onExtensionsCleared();
        }
    }

    /// <summary>
    /// Base of the generated mailboxes: startMessage queues a message on the connection and returns
    /// the stream its arguments are written to (null drops the call).
    /// </summary>
    public class ServerEntityMailBox
    {
        private readonly Entity entity_;

        protected ServerEntityMailBox(Entity entity) { entity_ = entity; }

        protected BinaryOStream startMessage(int methodIndex, bool isForBaseEntity, ReliableType reliableType, bool isImmediate)
        {
            return entity_.connection == null ? null : entity_.connection.startMessage(entity_.entityID, methodIndex, isForBaseEntity, reliableType, isImmediate);
        }
    }

    public interface IFilterEnvironment
    {
        bool filterDropPoint(int spaceID, Vector3 fall, Vector3 land, Vector3 groundNormal);
        bool resolveOnGroundPosition(Vector3 position, bool isOnGround);
    }

    /// <summary>
    /// Smooths server moves: input gets each move (lastInput_ already holds it), output runs once
    /// per update and the entity then takes filteredPosition/filteredDirection.
    /// </summary>
    public abstract class MovementFilter
    {
        public struct Sample
        {
            public double time;
            public Vector3 position;
            public Vector3 positionError;
            public Direction3D direction;
            public Entity vehicle;
        }

        protected Sample lastInput_;

        protected MovementFilter(IFilterEnvironment environment) { this.environment = environment; }

        protected IFilterEnvironment environment { get; private set; }

        protected abstract void input(double time, Entity vehicle, Vector3 position, Vector3 positionError, Direction3D direction);
        protected abstract void output(double time);
        protected abstract void reset(double time);
        protected abstract Entity filteredVehicle { get; }
        protected abstract Vector3 filteredPosition { get; }
        protected abstract Direction3D filteredDirection { get; }

        internal void doInput(double time, Entity vehicle, Vector3 position, Vector3 positionError, Direction3D direction)
        {
            lastInput_ = new Sample { time = time, position = position, positionError = positionError, direction = direction, vehicle = vehicle };
            input(time, vehicle, position, positionError, direction);
        }

        internal void doOutput(double time, Entity entity)
        {
            output(time);
            entity.position = filteredPosition;
            entity.direction = filteredDirection;
        }
    }

    public interface ITask : IDisposable
    {
        bool IsComplete { get; }
        ITask Next { get; set; }
        bool Finish();
        void FrameUpdate(float delta);
        ITask Init(params object[] args);
    }
}
