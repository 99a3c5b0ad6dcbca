using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BW.Types;

namespace BW
{
    public class EntityDefConstants
    {
        public EntityDefConstants(string digest, uint maxExposedClientMethodCount, uint maxExposedBaseMethodCount, uint maxExposedCellMethodCount)
        {
            this.digest = digest;
            this.maxExposedClientMethodCount = maxExposedClientMethodCount;
            this.maxExposedBaseMethodCount = maxExposedBaseMethodCount;
            this.maxExposedCellMethodCount = maxExposedCellMethodCount;
        }

        public string digest { get; private set; }
        public uint maxExposedClientMethodCount { get; private set; }
        public uint maxExposedBaseMethodCount { get; private set; }
        public uint maxExposedCellMethodCount { get; private set; }
    }

    public class ServerConnectionParams
    {
        public double MinSendInterval = 0.1;
        public float UpdateFrequency = 10f;
    }

    /// <summary>
    /// Passed to the native log-on as int32.
    /// </summary>
    public enum ConnectionTransport { UDP = 0, TCP = 1, WEBSOCKETS = 2 }

    public interface IServerConnectionHandler
    {
        void onLoggedOn();
        void onLoggedOff();
        void onLogOnFailure(int status, string message);
    }

    /// <summary>
    /// The native connection library as NativeInterfaceMono exposes it.
    /// </summary>
    public interface INative
    {
        void setConnection(ServerConnectionMono connection);
        IntPtr getLastError();
        long createDebugMessageLogger();
        bool destroyDebugMessageLogger(long handle);
        long createConnection(string publicKeyString, EntityDefConstants constants, ServerConnectionParams connectionParams);
        bool destroyConnection(long handle);
        long getServerMessageHandlerHandle(long handle);
        long getServerConnectionHandlerHandle(long handle);
        bool logOnTo(long handle, string serverAddress, string username, string password, string clientContext, ConnectionTransport transport);
        bool logOff(long handle);
        bool update(long handle, float dt);
        bool updateServer(long handle);
        bool isLoggingIn(long handle);
        bool isOnline(long handle);
        bool isOffline(long handle);
        bool getProcessUnreliableMessagesOutOfOrder(long handle);
        bool setProcessUnreliableMessagesOutOfOrder(long handle, bool v);
        double clientTime(long handle);
        double serverTime(long handle);
        double lastMessageTime(long handle);
        string serverMsg(long handle);
        bool pushServerEntityMessage(long handle, int msgID, int entityID, bool isForBaseEntity, IntPtr pstream, int size, ReliableType reliableType, bool isImmediate);
        bool addMove(long handle, int entityID, int spaceID, int vehicleID, ref Vector3 localPos, ref Direction3D direction, bool onGround, ref Vector3 globalPos);
        void setConnectionCallback(long handle);
        void setBasePlayerCreate(long handle);
        void setCellPlayerCreate(long handle);
        void setEntityControl(long handle);
        void setEntityLeave(long handle);
        void setEntityCreate(long handle);
        void setEntityProperties(long handle);
        void setEntityProperty(long handle);
        void setNestedEntityProperty(long handle);
        void setEntityMethod(long handle);
        void setEntityMethodStreamSize(long handle);
        void setEntityPropertyStreamSize(long handle);
        void setEntityMoveWithError(long handle);
        void setEntityNonVolatileMove(long handle);
        void setEntityDetailedVolatileData(long handle);
        void setSpaceProperty(long handle);
        void setNestedSpaceProperty(long handle);
        void setSpaceCreate(long handle);
        void setSpaceDestroy(long handle);
        void setStreamComplete(long handle);
        void setEntitiesReset(long handle);
        void setRestoreClient(long handle);
        void setEnableEntitiesRejected(long handle);
        void setBeforeSend(long handle);
    }

    /// <summary>
    /// The two handlers NativeInterfaceMono's static callbacks forward to.
    /// </summary>
    public class ServerConnectionMono
    {
        public ServerConnectionMono(ServerConnectionHandlerMono connectionHandler, ServerMessageHandlerMono messageHandler)
        {
            this.connectionHandler = connectionHandler;
            this.messageHandler = messageHandler;
        }

        public ServerConnectionHandlerMono connectionHandler { get; private set; }
        public ServerMessageHandlerMono messageHandler { get; private set; }
    }

    /// <summary>
    /// The client's connection and its entity model: creates the native connection, logs on and off,
    /// and on update lets the native side call back (ServerMessageHandlerMono), which creates,
    /// updates and destroys the entities here. Mailbox calls are queued by startMessage and pushed
    /// to the native side on beforeSend. Callbacks run on the thread that calls update.
    /// </summary>
    public class ConnectionWithModel
    {
        private struct PendingMessage
        {
            public int entityID, methodIndex;
            public bool isForBaseEntity, isImmediate;
            public ReliableType reliableType;
            public BinaryOStream stream;
        }

        private readonly INative native_;
        private readonly IEntityFactory factory_;
        private long handle_;
        private readonly List<EntityExtensionFactoryBase> extensionFactories_ = new List<EntityExtensionFactoryBase>();
        private readonly List<SpaceExtensionFactoryBase> spaceExtensionFactories_ = new List<SpaceExtensionFactoryBase>();
        private readonly Dictionary<int, Entity> entities_ = new Dictionary<int, Entity>();
        private readonly Dictionary<int, Space> spaces_ = new Dictionary<int, Space>();
        private readonly List<PendingMessage> pending_ = new List<PendingMessage>();

        public ConnectionWithModel(IEntityFactory factory, EntityDefConstants constants, ServerConnectionParams connectionParams, string publicKey, IServerConnectionHandler handler)
        {
            factory_ = factory;
            native_ = new NativeInterfaceMono();
            handle_ = native_.createConnection(publicKey, constants, connectionParams ?? new ServerConnectionParams());
            if (handle_ == 0)
                throw new BWException("createConnection failed: " + Marshal.PtrToStringAnsi(native_.getLastError()));
            ServerConnectionHandlerMono connectionHandler = new ServerConnectionHandlerMono();
            ServerMessageHandlerMono messageHandler = new ServerMessageHandlerMono(this);
            native_.setConnection(new ServerConnectionMono(connectionHandler, messageHandler));
            connectionHandler.setHandler(native_.getServerConnectionHandlerHandle(handle_), handler, native_);
            messageHandler.setHandler(native_.getServerMessageHandlerHandle(handle_), native_);
        }

        public event SpaceCreateHandler spaceCreated;
        public event SpaceDestroyHandler spaceDestroyed;
        public event SpacePropertyHandler spacePropertyChanged;
        public event NestedSpacePropertyHandler nestedSpacePropertyChanged;
        public event StreamCompleteHandler streamCompleted;
        public event RestoreClientHandler clientRestored;

        public Entity player { get; private set; }

        public IEnumerable<Entity> entities { get { return entities_.Values; } }

        public Entity findEntity(int id)
        {
            Entity entity;
            return entities_.TryGetValue(id, out entity) ? entity : null;
        }

        public Space findSpace(int id)
        {
            Space space;
            return spaces_.TryGetValue(id, out space) ? space : null;
        }

        public bool isLoggingIn { get { return handle_ != 0 && native_.isLoggingIn(handle_); } }
        public bool isOnline { get { return handle_ != 0 && native_.isOnline(handle_); } }
        public bool isOffline { get { return handle_ == 0 || native_.isOffline(handle_); } }
        public double clientTime { get { return handle_ == 0 ? 0 : native_.clientTime(handle_); } }
        public double serverTime { get { return handle_ == 0 ? 0 : native_.serverTime(handle_); } }
        public double lastMessageTime { get { return handle_ == 0 ? 0 : native_.lastMessageTime(handle_); } }
        public string serverMsg { get { return handle_ == 0 ? null : native_.serverMsg(handle_); } }

        /// <summary>
        /// Registers a factory and gives it the next slot (0..7); entities created later get its extension.
        /// </summary>
        public void registerEntityExtensionFactory(EntityExtensionFactoryBase factory)
        {
            factory.slot = extensionFactories_.Count;
            extensionFactories_.Add(factory);
        }

        public void registerSpaceExtensionFactory(SpaceExtensionFactoryBase factory)
        {
            factory.slot = spaceExtensionFactories_.Count;
            spaceExtensionFactories_.Add(factory);
        }

        public bool logOnTo(string serverAddress, string username, string password, string clientContext, ConnectionTransport transport)
        {
            return handle_ != 0 && native_.logOnTo(handle_, serverAddress, username, password, clientContext, transport);
        }

        public bool logOff()
        {
            return handle_ != 0 && native_.logOff(handle_);
        }

        /// <summary>
        /// Pumps incoming traffic (entity callbacks run here), runs movement filters, then sends
        /// (beforeSend flushes the queued mailbox messages).
        /// </summary>
        public void update(float dt)
        {
            if (handle_ == 0)
                return;
            native_.update(handle_, dt);
            double time = native_.clientTime(handle_);
            foreach (Entity entity in new List<Entity>(entities_.Values))
                if (entity.filter != null)
                    entity.filter.doOutput(time, entity);
            native_.updateServer(handle_);
        }

        /// <summary>
        /// Destroys every entity and the native connection.
        /// </summary>
        public void destroy()
        {
            onEntitiesReset(false);
            if (handle_ != 0)
                native_.destroyConnection(handle_);
            handle_ = 0;
        }

        internal BinaryOStream startMessage(int entityID, int methodIndex, bool isForBaseEntity, ReliableType reliableType, bool isImmediate)
        {
            if (handle_ == 0)
                return null;
            PendingMessage message = new PendingMessage { entityID = entityID, methodIndex = methodIndex, isForBaseEntity = isForBaseEntity, reliableType = reliableType, isImmediate = isImmediate, stream = new BinaryOStream() };
            pending_.Add(message);
            return message.stream;
        }

        internal void onBeforeSend()
        {
            PendingMessage[] messages = pending_.ToArray();
            pending_.Clear();
            foreach (PendingMessage m in messages)
            {
                byte[] bytes = m.stream.ToArray();
                GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                try
                {
                    native_.pushServerEntityMessage(handle_, m.methodIndex, m.entityID, m.isForBaseEntity, pin.AddrOfPinnedObject(), bytes.Length, m.reliableType, m.isImmediate);
                }
                finally { pin.Free(); }
            }
        }

        internal void addMove(Entity entity, bool onGround)
        {
            if (handle_ == 0)
                return;
            Vector3 position = entity.position, global = entity.position;
            Direction3D direction = entity.direction;
            native_.addMove(handle_, entity.entityID, entity.spaceID, entity.vehicleID, ref position, ref direction, onGround, ref global);
        }

        private Entity createEntity(int id, short type)
        {
            Entity entity = factory_.create(type, this);
            if (entity == null)
            {
                Log.ERROR_MSG("ConnectionWithModel: unknown entity type " + type + " for entity " + id);
                return null;
            }
            entity.entityID = id;
            entities_[id] = entity;
            return entity;
        }

        private void createExtensions(Entity entity)
        {
            foreach (EntityExtensionFactoryBase factory in extensionFactories_)
                entity.doCreateExtension(factory);
        }

        private void enterWorld(Entity entity)
        {
            EntityEntryBlocker blocker = new EntityEntryBlocker();
            entity.forEachCallbacks(c => c.onEnterAoI(ref blocker));
            entity.isInWorld = true;
            entity.forEachCallbacks(c => c.onEnterWorld());
        }

        private void destroyEntity(Entity entity)
        {
            if (entity.isInWorld)
            {
                entity.isInWorld = false;
                entity.forEachCallbacks(c => c.onLeaveWorld());
                entity.forEachCallbacks(c => c.onLeaveAoI());
            }
            entity.clearExtensions();
            entities_.Remove(entity.entityID);
            if (player == entity)
                player = null;
        }

        internal void onBasePlayerCreate(int id, short type, BinaryIStream stream)
        {
            Entity old = player;
            if (old != null && old.entityID != id)
            {
                old.isPlayer = false;
                old.forEachCallbacks(c => c.onBecomeNonPlayer());
                destroyEntity(old);
            }
            Entity entity = findEntity(id);
            bool created = entity == null;
            if (created && (entity = createEntity(id, type)) == null)
                return;
            if (!entity.doInitBasePlayer(stream))
                Log.ERROR_MSG("ConnectionWithModel: bad base player stream for " + entity.entityTypeName + " " + id);
            if (created)
                createExtensions(entity);
            player = entity;
            entity.isPlayer = true;
            entity.forEachCallbacks(c => c.onBecomePlayer());
        }

        internal void onCellPlayerCreate(int id, int spaceID, int vehicleID, Vector3 position, Direction3D direction, BinaryIStream stream)
        {
            Entity entity = findEntity(id);
            if (entity == null || entity != player)
            {
                Log.ERROR_MSG("ConnectionWithModel: cell player " + id + " is not the base player");
                return;
            }
            entity.spaceID = spaceID;
            entity.vehicleID = vehicleID;
            entity.position = position;
            entity.direction = direction;
            if (!entity.doInitCellPlayer(stream))
                Log.ERROR_MSG("ConnectionWithModel: bad cell player stream for " + entity.entityTypeName + " " + id);
            entity.isCellPlayerReady = true;
            enterWorld(entity);
        }

        internal void onEntityCreate(int id, short type, int spaceID, int vehicleID, Vector3 position, Direction3D direction, BinaryIStream stream)
        {
            Entity old = findEntity(id);
            if (old != null)
                destroyEntity(old);
            Entity entity = createEntity(id, type);
            if (entity == null)
                return;
            entity.spaceID = spaceID;
            entity.vehicleID = vehicleID;
            entity.position = position;
            entity.direction = direction;
            entity.doProperties(stream, false);
            createExtensions(entity);
            enterWorld(entity);
        }

        internal void onEntityLeave(int id)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                destroyEntity(entity);
        }

        internal void onEntityControl(int id, bool control)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                entity.forEachCallbacks(c => c.onChangeControl(control));
        }

        internal void onEntityProperties(int id, BinaryIStream stream)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                entity.doProperties(stream, true);
        }

        internal void onEntityProperty(int id, int propertyID, BinaryIStream stream)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                entity.doProperty(propertyID, stream, true);
        }

        internal void onNestedEntityProperty(int id, BinaryIStream stream, bool isSlice)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                entity.doNestedProperty(stream, isSlice);
        }

        internal void onEntityMethod(int id, int methodID, BinaryIStream stream)
        {
            Entity entity = findEntity(id);
            if (entity != null)
                entity.doMethod(methodID, stream);
        }

        internal int entityMethodStreamSize(int id, int methodID)
        {
            Entity entity = findEntity(id);
            return entity == null ? 0 : entity.doMethodStreamSize(methodID);
        }

        internal int entityPropertyStreamSize(int id, int propertyID)
        {
            Entity entity = findEntity(id);
            return entity == null ? 0 : entity.doPropertyStreamSize(propertyID);
        }

        internal void onEntityMove(int id, int vehicleID, Vector3 position, Vector3 positionError, Direction3D direction)
        {
            Entity entity = findEntity(id);
            if (entity == null)
                return;
            entity.vehicleID = vehicleID;
            if (entity.filter != null)
            {
                entity.filter.doInput(clientTime, vehicleID == 0 ? null : findEntity(vehicleID), position, positionError, direction);
                return;
            }
            entity.position = position;
            entity.direction = direction;
        }

        internal void onSpaceCreate(int spaceID, short type)
        {
            Space space = factory_.createSpace(type, this) ?? new Space(this);
            space.spaceID = spaceID;
            spaces_[spaceID] = space;
            if (spaceCreated != null) spaceCreated(this, new SpaceCreateEventArgs(spaceID, type));
        }

        internal void onSpaceDestroy(int spaceID)
        {
            spaces_.Remove(spaceID);
            if (spaceDestroyed != null) spaceDestroyed(this, new SpaceDestroyEventArgs(spaceID));
        }

        internal void onSpaceProperty(int spaceID, int propertyID, BinaryIStream stream)
        {
            if (spacePropertyChanged != null) spacePropertyChanged(this, new SpacePropertyEventArgs(spaceID, propertyID, stream));
        }

        internal void onNestedSpaceProperty(int spaceID, BinaryIStream stream, bool isSlice)
        {
            if (nestedSpacePropertyChanged != null) nestedSpacePropertyChanged(this, new NestedSpacePropertyEventArgs(spaceID, stream, isSlice));
        }

        /// <summary>
        /// The whole stream is the payload: the player raises onStreamCompleteEv with it as a Blob.
        /// </summary>
        internal void onStreamComplete(ushort id, string desc, BinaryIStream stream)
        {
            Blob data = new Blob(stream.readRemaining());
            if (player != null)
                player.doStreamComplete(id, desc, data);
            if (streamCompleted != null) streamCompleted(this, new StreamCompleteEventArgs(id, desc, new BinaryIStream(data.buffer)));
        }

        internal void onEntitiesReset(bool keepPlayerOnBase)
        {
            foreach (Entity entity in new List<Entity>(entities_.Values))
            {
                if (keepPlayerOnBase && entity == player)
                {
                    if (entity.isInWorld)
                    {
                        entity.isInWorld = false;
                        entity.forEachCallbacks(c => c.onLeaveWorld());
                        entity.forEachCallbacks(c => c.onLeaveAoI());
                    }
                    entity.isCellPlayerReady = false;
                    continue;
                }
                if (entity == player)
                {
                    entity.isPlayer = false;
                    entity.forEachCallbacks(c => c.onBecomeNonPlayer());
                }
                destroyEntity(entity);
            }
        }

        internal void onRestoreClient(int id, int spaceID, int vehicleID, Vector3 position, Direction3D direction, BinaryIStream stream)
        {
            Entity entity = findEntity(id);
            if (entity != null)
            {
                entity.spaceID = spaceID;
                entity.vehicleID = vehicleID;
                entity.position = position;
                entity.direction = direction;
            }
            if (clientRestored != null) clientRestored(this, new RestoreClientEventArgs(id, spaceID, vehicleID, position, direction, stream));
        }
    }
}
