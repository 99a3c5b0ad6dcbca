/*
 * Client model of a server Bullet entity. Its position is interpolated from position2 updates, and
 * its rotation follows the entity direction. An explosion spawns a splash effect sized from the
 * configured bullet data.
 */
using App.Game.Arena.View;
using App.Game.Interpollation;
using App.Game.Model;
using BW.Types;
using UnityEngine;

namespace App.Game.Arena.Model
{
    public class BulletModel : EntityModelAbstract, AppModel.IBulletExtension
    {
        private Quaternion rotation = Quaternion.identity;

        #region AppModel.IEntityExtension
        
        public override string Type => "Bullet";
        
        InterpolatorV1 MovementInterpolator { get; set; }
        
        public UnityEngine.Vector3 Position => (UnityEngine.Vector3) MovementInterpolator.PositionCurrent;
        public Quaternion Rotation
        {
            get
            {
                // Rereads the direction while an entity is attached. Otherwise it returns the last
                // cached rotation, which starts at identity.
                if (entity != null)
                {
                    rotation = (Quaternion) entity.direction;
                }

                return rotation;
            }
        }

        #endregion
        
        #region App.Game.Model.EntityModelAbstract

        public override void Prepare<T>(T entity)
        {
            base.Prepare(entity);

            // Created after the base Prepare has attached the entity, because the next line reads
            // bulletTypeID through ServerEntity.
            MovementInterpolator = new InterpolatorV1();
            
            TypeID = ServerEntity<AppModel.Bullet>().bulletTypeID;
        }

        public override void Init(IEntityView view)
        {
            base.Init(view);

            rotation = (Quaternion) entity.direction;

            MovementInterpolator.Init(ServerEntity<AppModel.Bullet>().position2);
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            MovementInterpolator.Update(deltaTime);
        }

        #endregion

        #region AppModel.IBulletExtension
        
        public void onExplosion(BW.Types.Vector2 position)
        {
            if (!State.ArenaIn)
            {
                return;
            }
            
            // The effect gets twice the configured SplashRadius for this bullet type, so a radius
            // of 1.5 gives 3.
            var radius = ScriptableSingleton<GameConfigurator>.Instance
                             .Bullets[(uint) ServerEntity<AppModel.Bullet>().bulletTypeID].SplashRadius * 2f;

            Factory.CreateView("FXHitSplash", position, string.Empty, true, null,
                new object[] {radius, false});
        }
        
        public override void onPropertyChange(string propertyName)
        {
            // Position updates are ignored while the arena is inactive.
            if (!State.ArenaActive)
            {
                return;
            }

            base.onPropertyChange(propertyName);

            if (propertyName == "position2")
            {
                MovementInterpolator.UpdateServerPosition(ServerEntity<AppModel.Bullet>().position2);
                return;
            }
        }

        #endregion
    }
}
