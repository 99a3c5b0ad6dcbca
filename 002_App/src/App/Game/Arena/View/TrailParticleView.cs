/*
 * Trail view driven by one particle system. Size scales the start size by the serialized scale
 * factor, and Color sets the start colour. Play clears the existing particles, then either starts
 * or stops the system and switches emission to match. Activation and removal route through Play.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public class TrailParticleView : EntityViewAbstract, ITrailView {
        [SerializeField] private ParticleSystem trail;
        [SerializeField] private float scale = 1.5f;
        
        public float Size {
            get { return 1f; }
            set {
                var main = trail.main;
                // With scale 1.5, a size of 2 gives a start size of 3.
                main.startSize = scale*value;
            }
        }

        public Color Color {
            set {
                var main = trail.main;
                main.startColor = value;
            }
        }

        public override bool Active {
            get {
                return base.Active;
            }
            set {
                // Repeated values are ignored, so the trail is not cleared and restarted when it
                // is already in that state.
                if (value == base.Active) return;
                base.Active = value;
                Play = value;
            }
        }

        public bool Play {
            set {
                trail.Clear(true);
                if (value) trail.Play(true);
                else trail.Stop(true);
                this.Emission = value;
            }
        }

        private bool Emission {
            set {
                var emission = trail.emission;
                emission.enabled = value;
            } }

        /// <summary>
        /// Sets the base removal state first, then stops and clears the system.
        /// </summary>
        public override void ArenaRemove() {
            base.ArenaRemove();
            Play = false;
        }
    }
}
