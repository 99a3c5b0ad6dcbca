/*
 * Looping particle view that follows a bullet model. Init needs a BulletModel in param[0] and
 * copies its position and rotation. FrameUpdate copies them again every frame, so Init must run
 * before the first update. Looping is switched off by EntityParticleView.ArenaRemove, so removal
 * waits for the live particles to die out.
 */
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class BulletParticleView : EntityParticleView { 
        private BulletModel Model { get; set; }
        /// <summary>
        /// Makes StateReset turn looping back on after a previous removal switched it off.
        /// </summary>
        protected override bool IsLoop { get { return true; } }

        public override void StateReset() {
            base.StateReset();
            this.Model = null;
        }

        public override void Init(params object[] param) {
            base.Init(param);
            this.Model = param[0] as BulletModel;
            this.Position = Model.Position;
            Transform.rotation = Model.Rotation;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            this.Position = Model.Position;
            Transform.rotation = Model.Rotation;
        }
    }
}
