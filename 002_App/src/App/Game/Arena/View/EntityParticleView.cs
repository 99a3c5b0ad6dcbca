/*
 * Entity view built around one particle system, found as the child named "fx" when not assigned.
 * Removal is delayed: ArenaRemove sets RemoveDelayed and stops looping, and FrameUpdate then moves
 * to Remove once no particle, including those of child systems, is alive. StateReset clears
 * particles and restores looping to IsLoop, so a pooled view can loop again after a removal.
 */
using UnityEngine;


namespace App.Game.Arena.View {
    public class EntityParticleView : EntityViewAbstract {
        [SerializeField] protected ParticleSystem mainFX;
        [SerializeField] protected ParticleSystemRenderer mainFXRenderer;

        protected override EntityViewState RemoveType { get { return EntityViewState.RemoveDelayed; } }
        protected virtual bool IsLoop { get { return false; } }

        /// <summary>
        /// Setting the current value again is ignored, so the effect is not restarted. Activating
        /// plays the system together with its children.
        /// </summary>
        public override bool Active {
            get {
                return base.Active;
            }
            set {
                if (value == base.Active) return;
                base.Active = value;
                if (value) mainFX.Play(true);
            }
        }

        public override void StatePrepare() {
            base.StatePrepare();
            if (this.mainFX == null) this.mainFX = Components.ParticleByName("fx");
            if (this.mainFXRenderer == null) this.mainFXRenderer = Components.RendererByName("fx") as ParticleSystemRenderer;
        }

        /// <summary>
        /// Both the system and its renderer must be present for the view to count as valid.
        /// </summary>
        public override bool StateValidate() { return this.mainFX != null && this.mainFXRenderer != null; }

        public override void StateReset() {
            base.StateReset();
            mainFX.Clear();
            var main = mainFX.main;
            main.loop = IsLoop;
        }

        /// <summary>
        /// Turns looping off after the state change so existing particles finish while no new loop
        /// cycle starts.
        /// </summary>
        public override void ArenaRemove() {
            base.ArenaRemove();
            var main = mainFX.main;
            main.loop = false;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            if (State == EntityViewState.RemoveDelayed && !mainFX.IsAlive(true)) State = EntityViewState.Remove;
        }
    }
}
