/*
 * Base class for arena entity models. It holds the server entity, an EntityStateModel of lifecycle
 * flags, and an optional view. The expected order is Prepare, which creates the state and attaches
 * the entity, then Init with a view, then FrameUpdate each frame, and finally ArenaRemove or
 * ClientArenaLeave, which release the view and call Dispose. Server callbacks such as onEnterWorld
 * or onLeaveAoI only set state flags, so they need Prepare to have run first.
 */
using App.Game.Arena.View;
using App.Game.Model;
using BW;

namespace App.Game.Arena.Model
{
    public abstract class EntityModelAbstract : IEntityModel
    {
        protected EntityStateModel state;
        public int ID { get; set; }
        public IEntityView View { get; protected set; }

        public abstract string Type { get; }

        protected EntityModelAbstract()
        {
        }


        #region AppModel.IEntityExtension

        public virtual int? TypeID { get; protected set; }

        #endregion

        #region App.Game.Model.EntityModelAbstract

        public virtual bool HasView => true;
        
        public virtual bool IsStatic => false;
        
        public virtual bool OwnerPlayer { get; set; }
        
        /// <summary>
        /// Ready means an entity is attached and the WorldIn flag has been set by onEnterWorld.
        /// </summary>
        public virtual bool IsServerEntityReady
        {
            get
            {
                const bool isServerEntityReady = true;
                return (entity != null
                        && State.WorldIn == isServerEntityReady);
            }
        }

        #endregion
        #region _Entity

        public Entity _entity;

        // ReSharper disable once VirtualMemberNeverOverridden.Global
        protected virtual void RegisterServerEntityEvents()
        {
        }

        protected virtual void UnRegisterServerEntityEvents()
        {
        }

        public Entity entity
        {
            get { return _entity; }
            set
            {
                // Unregistration happens only when a set entity is cleared to null. Swapping one
                // entity for another does not unregister the old one.
                if (_entity != null && value == null)
                {
                    // unregister from the old entity.
                    UnRegisterServerEntityEvents();
                }

                _entity = value;
            }
        }

        #endregion
        #region AppModel.Entity

        public EntityStateModel State
        {
            get { return state; }
            set { state = value; }
        }

        public T ServerEntity<T>() where T : Entity
        {
            return entity as T;
        }

        public virtual void Prepare<T>(T entity) where T : Entity
        {
            // A new state object replaces any earlier one, so calling Prepare again resets all
            // flags.
            state = new EntityStateModel();
            state.Define(entity.entityTypeName, entity.entityID);
            state.Prepared = true;

            EntityUpdate(entity);
        }

        public virtual void EntityUpdate(Entity serverEntity)
        {
            entity = serverEntity;

            // This hook runs on every EntityUpdate call, not only the first.
            RegisterServerEntityEvents();

            ID = serverEntity.entityID;
        }
        public virtual void Init(IEntityView view)
        {
            state.Init = true;
            View = view;
        }

        public virtual void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
        }

        public virtual void ClientArenaEnter()
        {
        }

        public virtual void ClientArenaLeave()
        {
            ArenaRemove();
        }

        public virtual void ArenaEnter()
        {
            state.ArenaIn = true;
        }

        public virtual void ArenaRemove()
        {
            // The view is told to remove itself and is then dropped before Dispose, so later View
            // checks in subclasses see null.
            state.ArenaOut = true;

            if (View != null)
            {
                View.ArenaRemove();
                View = null;
            }

            Dispose();
        }

        public virtual void Dispose()
        {
        }

        #endregion
        
        #region IEquatable
        
        //! Проверка любой модели на равенство.
        public bool Equals(IEntityModel other)
        {
            // Models are equal when ID, Type and TypeID all match, even if they are different
            // instances. Two TypeIDs that are both null also compare equal.
            return other != null
                   && this.ID == other.ID
                   && this.Type == other.Type
                   && this.TypeID == other.TypeID;
        }
        
        #endregion

        #region AppModel.IEntityStateCalbacks

        public virtual void onPropertyChange(string propertyName)
        {
        }

        public virtual void onEnterAoI(ref EntityEntryBlocker blocker)
        {
            state.AoiIn = true;
        }

        public virtual void onEnterWorld()
        {
            state.WorldIn = true;
        }

        public virtual void onLeaveWorld()
        {
            state.WorldOut = true;
        }

        public virtual void onLeaveAoI()
        {
            state.AoiOut = true;
        }

        public virtual void onBecomePlayer()
        {
            state.Player = true;
        }

        public virtual void onBecomeNonPlayer()
        {
            state.Player = false;
        }

        public virtual void onChangeControl(bool control)
        {
        }
        #endregion
    }
}
