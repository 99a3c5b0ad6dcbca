/*
 * View for a medusa entity that follows its MedusaModel. Visibility comes from the
 * MedusaAnimation. Init sets the radius from the config size and precomputes a squared
 * plankton-generation radius. Each frame copies the model position and, while the model reports a
 * jump, plays the jump animation and a sound.
 */
using App.Game.Arena.Animation;
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class MedusaView : EntityViewAbstract { 
        [SerializeField] private Transform view;
        [SerializeField] private MedusaAnimation anim;

        private MedusaModel Model { get; set; }

        public override bool? IsVisible {
            get {
                return anim.IsVisible;
            }
        }

        public Transform ViewImage { get { return view; } }
        public float GeneratePlanktonRadiusSqr { get; private set; }

        public override void StatePrepare() {
            base.StatePrepare();
        }

        public override void StateReset() {
            base.StateReset();
            anim.StateReset();
            this.Model = null;
        }

        public override void Init(params object[] param) {
            base.Init(param);
            this.Model = param[0] as MedusaModel;
            Radius = this.Model.Config.Size;
            // Squared sum of the size and the generation radius: a size of 2 with a generation
            // radius of 3 gives 25, so callers can compare it with squared distances.
            GeneratePlanktonRadiusSqr = Radius + this.Model.Config.GeneratePlanktonRadius;
            GeneratePlanktonRadiusSqr *= GeneratePlanktonRadiusSqr;
            Position = this.Model.Position;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            // Runs on every frame where IsJump is true, so the animation call and the sound repeat
            // for as long as the flag stays set.
            if (this.Model.IsJump) {
                anim.Play("jump");
                AudioController.Play("a_sfx_seed_knoked", this.Model.View.Transform);
            }
            Position = this.Model.Position;
        }
    }
}
