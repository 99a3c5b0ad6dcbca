/*
 * Entity factory for arena entities: for each server entity type it first lets the current
 * ArenaModel update a model it already holds and returns that; otherwise it creates a new model of
 * the matching kind, prepares it from the entity and adds it to the EntitiesContainerModel. Seed
 * and blob models go through their own adders, the rest through the general one. The container
 * exists from construction, and assigning Model hands that same container to the arena model, so
 * the factory and the arena model share one container.
 */
using App.Game.Arena.Model;
using BW;
using AppModel;

namespace App.Net {
    public class ArenaEntityExtensionCreator : EntityExtensionFactory {
        
        public ArenaEntityExtensionCreator() {
            Entities  = new EntitiesContainerModel();
        }

        public EntitiesContainerModel Entities { get; private set; }

        ArenaModel model;
        public ArenaModel Model {
            get { return model; }
            // Setting null keeps the container, but every later call then falls through to
            // creating a new model.
            set {
                model = value;
                if (value != null)
                    value.EntitiesPrepared = Entities; }
        }

        public override IEntityExtension createForEntity(SeedController entity) {
            // With no Model, or when the model returns null for this entity, a new SeedSpotModel
            // is built below.
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new SeedSpotModel();
            m.Prepare(entity);
            // Seeds are registered through AddSeed rather than Add.
            Entities.AddSeed = m;
            return (IEntityExtension)m;
        }

        public override IEntityExtension createForEntity(Vortex entity) {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new VortexModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }

        /// <summary>
        /// Mine entities get a MedusaModel and MovingBody entities an AnchorModel; the pattern is
        /// otherwise the same as the other overloads.
        /// </summary>
        public override IEntityExtension createForEntity(Mine entity)
        {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new MedusaModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }
        
        public override IEntityExtension createForEntity(Wall entity) {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new WallModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }

        public override IEntityExtension createForEntity(MovingBody entity)
        {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new AnchorModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }

        public override IEntityExtension createForEntity(Blob entity)
        {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new BlobModelV1();
            m.Prepare(entity);
            // Blobs likewise use their own adder, AddBlob.
            Entities.AddBlob = m;
            return (IEntityExtension)m;
        }

        public override IEntityExtension createForEntity(Bullet entity)
        {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new BulletModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }

        public override IEntityExtension createForEntity(Wave entity)
        {
            var m = Model != null ? Model.EntityUpdate<IEntityModel>(entity) : null;
            if (m != null)
                return (IEntityExtension)m;

            m = new WaveModel();
            m.Prepare(entity);
            Entities.Add = m;
            return (IEntityExtension)m;
        }
    }
}
