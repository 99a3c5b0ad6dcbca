/*
 * Client model of a server Mine entity. Its position is interpolated from position2 updates, and
 * Init looks up its mine config by type id. Jumps from the server are stored as a one-shot flag
 * that a reader consumes, and lightning effects are spawned on its view.
 */
using App.Game.Arena.View;
using App.Game.Interpollation;
using App.Game.Model;
using UnityEngine;

namespace App.Game.Arena.Model
{
    public class MedusaModel : EntityModelAbstract, AppModel.IMineExtension
    {
        #region AppModel.IMineExtension
        
        public override string Type => "Medusa";
        
        private InterpolatorV1 MovementInterpolator { get; set; }

        private bool jump;
        /// <summary>
        /// Reading clears the flag. For example, after onJump the first read gives true and the
        /// next gives false until another jump arrives.
        /// </summary>
        public bool IsJump
        {
            get
            {
                bool res = jump;
                jump = false;
                return res;
            }
        }

        public Vector3 Position => (Vector3) MovementInterpolator.PositionCurrent;

        public ConfigMineTypes.MineType Config { get; private set; }

        #endregion
        #region App.Game.Model.EntityModelAbstract

        public override void Prepare<T>(T entity)
        {
            base.Prepare(entity);
            MovementInterpolator = new InterpolatorV1();
            TypeID = ServerEntity<AppModel.Mine>().mineTypeID;
        }
        
        public override void Init(IEntityView view)
        {
            // TypeID.Value requires Prepare to have set the mine type. The config is assigned
            // before base.Init, so it is present once the view is attached.
            Config = ScriptableSingleton<GameConfigurator>.Instance.Mines[(uint) TypeID.Value];
            
            base.Init(view);
            
            MovementInterpolator.Init(ServerEntity<AppModel.Mine>().position2);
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
                MovementInterpolator.UpdateServerPosition(ServerEntity<AppModel.Mine>().position2);
            }
        }

        #endregion

        #region AppModel.IMineExtension
        
        public void onJump()
        {
            // Jumps are ignored while the arena is inactive, so the flag is never set then.
            if (!State.ArenaActive)
            {
                return;
            }

            jump = true;
        }

        public void onLightning(BW.Types.Vector2 targetPosition, ushort lightningType)
        {
            if (!State.ArenaActive)
            {
                return;
            }

            if (View != null)
            {
                Factory.CreateLocalView("FXLightning" + lightningType, View.Transform, true, string.Empty,
                    new object[] {targetPosition});
            }
        }
        
        #endregion
    }
}
