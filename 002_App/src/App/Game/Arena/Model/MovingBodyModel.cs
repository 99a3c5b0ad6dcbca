/*
 * Client model of a server MovingBody entity. It interpolates position from position2 updates,
 * which apply only while the arena is active.
 */
using App.Game.Arena.View;
using App.Game.Interpollation;
using App.Game.Model;
using UnityEngine;

namespace App.Game.Arena.Model
{
    public class MovingBodyModel : EntityModelAbstract, AppModel.IMovingBodyExtension
    {
        #region AppModel.IMovingBodyExtension

        public override string Type => "MovingBody";

        /// <summary>
        /// Read live from the entity rather than stored, so it needs an attached entity each time
        /// it is read.
        /// </summary>
        public override int? TypeID => ServerEntity<AppModel.MovingBody>().kbodyTypeID;

        InterpolatorV1 MovementInterpolator { get; set; }

        public Vector3 Position => (Vector3) MovementInterpolator.PositionCurrent;

        #endregion
        #region App.Game.Model.EntityModelAbstract

        public override void Prepare<T>(T entity)
        {
            base.Prepare(entity);
            // Created after the base Prepare, which attaches the entity, and seeded later in Init.
            MovementInterpolator = new InterpolatorV1();
        }
        
        public override void Init(IEntityView view)
        {
            base.Init(view);
            
            MovementInterpolator.Init(ServerEntity<AppModel.MovingBody>().position2);
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            MovementInterpolator.Update(deltaTime);
        }

        public override void onPropertyChange(string propertyName)
        {
            if (!State.ArenaActive)
            {
                return;
            }

            base.onPropertyChange(propertyName);
            
            if (propertyName == "position2")
            {
                MovementInterpolator.UpdateServerPosition(ServerEntity<AppModel.MovingBody>().position2);
            }
        }
        #endregion
        #region AppModel.IMovingBodyExtension
        
        public void onJump()
        {
        }

        #endregion
    }
}
