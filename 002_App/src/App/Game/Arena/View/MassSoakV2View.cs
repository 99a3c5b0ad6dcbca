/*
 * Mass-soak effect that streams small particle views from a source entity to a target entity.
 * While Active, it spawns one particle every 1/countPerSecond seconds; each one grows and travels
 * toward the target's current position. A particle is removed, with a sound at the target, when
 * its time runs out or it reaches the target's radius. If either end is missing or inactive, the
 * view switches to RemoveDelayed, lets the existing particles finish, and becomes Remove once none
 * are left.
 */
using Common;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class MassSoakV2View : EntityViewAbstract { 
        private IEntityView target;
        private IEntityView source;
        private float timer = 0f;
        [SerializeField] private int countPerSecond = 20;
        [SerializeField] private float duration = 0.2f;
        [SerializeField] private ListParticle particles = new ListParticle(20);

        /// <summary>
        /// Does not call the base, so no sound or RemoveType logic runs; it simply sets
        /// RemoveDelayed.
        /// </summary>
        public override void ArenaRemove() { State = EntityViewState.RemoveDelayed; }

        public override void StateReset() {
            base.StateReset();
            this.particles.Clear();
            target = null;
            source = null;
            this.timer = 0f;
        }

        /// <summary>
        /// param[0] is the target and param[1] the source; a non-IEntityView argument becomes null
        /// and ends the effect on the first Active frame.
        /// </summary>
        public override void Init(params object[] param) {
            base.Init(param);
            target = param[0] as IEntityView;
            source = param[1] as IEntityView;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            if (this.State == EntityViewState.RemoveDelayed && particles.Count < 1) {
                State = EntityViewState.Remove;
                return;
            }
            if (this.State == EntityViewState.Active) {
                if (target == null || source == null || !target.Active || !source.Active) {
                    ArenaRemove();
                    return;
                }
                // The timer starts at 0 after a reset, so the first particle spawns on the first
                // Active frame. At most one particle spawns per frame. With countPerSecond 20, the
                // next one follows 0.05 seconds later.
                this.timer -= deltaTime;
                if (this.timer <= 0f) {
                    this.timer = 1f / countPerSecond;
                    // The particle view is created at the source position with this view's
                    // Transform passed in, and starts at the source's radius before its first
                    // Update.
                    var particle = Factory.CreateView("FXMassSoakParticle", null, source.Position, string.Empty, false, Transform);
                    particle.Radius = source.Radius;
                    var p = new Particle{
                        duration = duration,
                        view = particle,
                        sizeEnd = target.Radius,
                        sizeStart = 0.1f,
                        timeStart = Time.realtimeSinceStartup,
                        targetPosition = target.Position,
                        startPosition = source.Position,
                        target = target,
                    };
                    p.view.Active = true;
                    this.particles.Add(p);
                }
            }
            // RemoveAt(i--) steps the index back so the element shifted into slot i is not
            // skipped.
            for (int i = 0; i < particles.Count; i++) {
                particles[i].Update(deltaTime);
                float sqrTargetDist = (target.Position - particles[i].view.Position).sqrMagnitude;
                // Compares squared distances to avoid a square root. For example, a target radius
                // of 2 removes particles within 4 squared units.
                if (particles[i].progress >= 1f || sqrTargetDist <= target.Radius*target.Radius) {
                    particles[i].Remove();
                    this.particles.RemoveAt(i--);
                    AudioController.Play("a_sfx_bonus_mass_soak", target.Position);
                }
            }
        }

        [System.Serializable]
        class ListParticle : LightList<Particle> { public ListParticle(int count) : base(count) { } }

        [System.Serializable]
        class Particle {
            public float progress;
            public IEntityView view;
            public IEntityView target;
            public float sizeStart;
            public float sizeEnd;
            public float duration;
            public Vector3 targetPosition;
            public Vector3 startPosition;
            public float timeStart;

            public void Update(float deltaTime) {
                // Progress is based on real time since spawn, not on deltaTime. With duration 0.2,
                // a particle reaches progress 1 after 0.2 real seconds. Mathf.Lerp and
                // Vector3.Lerp clamp progress to the range 0 to 1.
                progress = (Time.realtimeSinceStartup - timeStart) / duration;
                // While the target is active, the particle keeps tracking its position and half
                // its radius. Once the target goes inactive, the last seen values are kept.
                if (target.Active) targetPosition = target.Position;
                if (target.Active) sizeEnd = target.Radius / 2;
                view.Radius = Mathf.Lerp(sizeStart, sizeEnd, progress);
                view.Position = Vector3.Lerp(startPosition, targetPosition, progress);
            }

            /// <summary>
            /// Removes the particle view from the arena and drops both references.
            /// </summary>
            public void Remove() {
                view.ArenaRemove();
                target = null;
                view = null;
            }
        }
    }
}
