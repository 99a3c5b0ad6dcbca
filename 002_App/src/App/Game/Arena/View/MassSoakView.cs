/*
 * Single-particle-system beam from this view toward a target entity. Each frame it aims the
 * system's yaw at the target in the XZ plane, sets the start speed to the distance and scales
 * particle size by half the target's x scale. When the target or source is missing or inactive, it
 * stops looping and waits until no particles are alive before switching to Remove.
 */
using UnityEngine;
using App.Game.Arena.View;


namespace App.Game.Arena.View {
    public sealed class MassSoakView : EntityViewAbstract {
        [HideInInspector, SerializeField] private ParticleSystem fx;

        /// <summary>
        /// Unlike EntityParticleView, this setter does not skip repeated values, so every
        /// activation replays the system.
        /// </summary>
        public override bool Active {
            get {
                return base.Active;
            }
            set {
                base.Active = value;
                if (value) fx.Play(true);
            }
        }

        private IEntityView target;
        private IEntityView source;
        private float angleY;
        private Vector3 eulerAngles = new Vector3(90f, 0f, 0f);

        /// <summary>
        /// Skips the base so RemoveType is ignored; the delayed state and the non-looping system
        /// let particles finish.
        /// </summary>
        public override void ArenaRemove() {
            State = EntityViewState.RemoveDelayed;
            var main = fx.main;
            main.loop = false;
        }

        public override void StateReset() {
            base.StateReset();
            target = null;
            source = null;
        }

        /// <summary>
        /// The system is taken from the child named "fx" every time. It is set not to play on awake
        /// and to loop until removal.
        /// </summary>
        public override void StatePrepare() {
            base.StatePrepare();
            fx = Components.ParticleByName("fx");
            var main = fx.main;
            main.playOnAwake = false;
            main.loop = true;
        }

        public override void Init(params object[] param) {
            base.Init(param);
            target = param[0] as IEntityView;
            source = param[1] as IEntityView;
            var main = fx.main;
            main.loop = true;
            // The beam starts from this view's own position. The source is only checked for being
            // present and active.
            FxUpdate(Position, target.Position, target.Transform.localScale.x * 0.5f);
            eulerAngles.y = angleY;
            Transform.eulerAngles = eulerAngles;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            if (State == EntityViewState.RemoveDelayed) {
                if (!fx.IsAlive(true)) this.State = EntityViewState.Remove;
                return;
            }
            if (target == null || source == null || !target.Active || !source.Active) {
                ArenaRemove();
                return;
            }
            FxUpdate(Position, target.Position, target.Transform.localScale.x * 0.5f);
        }

        /// <summary>
        /// Uses the XZ distance as the start speed. The yaw is the negated atan2 angle: a target
        /// toward +x gives 0 degrees, and a target toward +z gives -90. The fixed x rotation of 90
        /// degrees stays in eulerAngles.
        /// </summary>
        void FxUpdate(Vector3 sourcePosition, Vector3 targetPosition, float targetSize) {
            float dx = targetPosition.x - sourcePosition.x;
            float dz = targetPosition.z - sourcePosition.z;
            float distance = Mathf.Sqrt(dx * dx + dz * dz);
            angleY = -Mathf.Atan2(dz, dx) * Mathf.Rad2Deg;
            var main = fx.main;
            main.startSpeed = distance;
            var sizeOverLifetime = fx.sizeOverLifetime;
            var size = sizeOverLifetime.size;
            size.curveMultiplier = targetSize;
            sizeOverLifetime.size = size;
            eulerAngles.y = angleY;
            Transform.eulerAngles = eulerAngles;
        }
    }
}
