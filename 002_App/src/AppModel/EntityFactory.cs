/*
 * Maps numeric entity type IDs to constructors so that entities can be created from an ID and a
 * connection. The constructor registers one lambda for each of twelve types, keyed by the
 * EntityType value cast to short. create looks up the ID and invokes the matching lambda,
 * returning null for an ID with no entry. createSpace works the same way on spaceCreators_, which
 * gets no entries here, so it returns null for every ID.
 */
using System.Collections.Generic;
using BW;

namespace AppModel
{
    internal class EntityFactory : IEntityFactory
    {
        /// <summary>
        /// Each creator takes the connection and returns a new entity of one concrete type.
        /// </summary>
        private delegate Entity DCreator(ConnectionWithModel connection);

        private delegate Space DSpaceCreator(ConnectionWithModel connection);

        /// <summary>
        /// Keys are shorts because create receives the type ID as a short. The indexer assignments
        /// below overwrite, so a second registration for the same ID would replace the first.
        /// </summary>
        private Dictionary<short, DCreator> creators_ = new Dictionary<short, DCreator>();

        private Dictionary<short, DSpaceCreator> spaceCreators_ = new Dictionary<short, DSpaceCreator>();

        public EntityFactory()
        {
            // Each entry pairs an EntityType value with the matching class, so adding an entity
            // type needs a new line here.
            creators_[(short)EntityType.Account] = (ConnectionWithModel conn) =>
            {
                return new Account(conn);
            };
            creators_[(short)EntityType.Avatar] = (ConnectionWithModel conn) =>
            {
                return new Avatar(conn);
            };
            creators_[(short)EntityType.Blob] = (ConnectionWithModel conn) =>
            {
                return new Blob(conn);
            };
            creators_[(short)EntityType.Bullet] = (ConnectionWithModel conn) =>
            {
                return new Bullet(conn);
            };
            creators_[(short)EntityType.Login] = (ConnectionWithModel conn) =>
            {
                return new Login(conn);
            };
            creators_[(short)EntityType.Mine] = (ConnectionWithModel conn) =>
            {
                return new Mine(conn);
            };
            creators_[(short)EntityType.MovingBody] = (ConnectionWithModel conn) =>
            {
                return new MovingBody(conn);
            };
            creators_[(short)EntityType.Portal] = (ConnectionWithModel conn) =>
            {
                return new Portal(conn);
            };
            creators_[(short)EntityType.SeedController] = (ConnectionWithModel conn) =>
            {
                return new SeedController(conn);
            };
            creators_[(short)EntityType.Vortex] = (ConnectionWithModel conn) =>
            {
                return new Vortex(conn);
            };
            creators_[(short)EntityType.Wall] = (ConnectionWithModel conn) =>
            {
                return new Wall(conn);
            };
            creators_[(short)EntityType.Wave] = (ConnectionWithModel conn) =>
            {
                return new Wave(conn);
            };
        }

        /// <summary>
        /// For example, an ID equal to (short)EntityType.Wave calls the Wave lambda and returns a
        /// new Wave bound to the given connection.
        /// </summary>
        public Entity create(short entityTypeID, ConnectionWithModel connection)
        {
            DCreator creator = null;
            // TryGetValue lets an unknown ID yield null instead of throwing KeyNotFoundException.
            if (!creators_.TryGetValue(entityTypeID, out creator))
            {
                return null;
            }
            return creator(connection);
        }

        public Space createSpace(short spaceTypeID, ConnectionWithModel connection)
        {
            DSpaceCreator creator = null;
            if (!spaceCreators_.TryGetValue(spaceTypeID, out creator))
            {
                return null;
            }
            return creator(connection);
        }
    }
}
