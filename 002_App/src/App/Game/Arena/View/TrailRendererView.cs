/*
 * Trail view driven by a TrailRenderer. Play only enables or disables the renderer, and Active
 * always forwards to it. StatePrepare starts the trail disabled. StateReset erases recorded points
 * and sets the trail time to one second.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public class TrailRendererView : EntityViewAbstract, ITrailView {
        [SerializeField] private TrailRenderer trail;
        [SerializeField] private float sizeTrailStart = 0;
        [SerializeField] private float sizeTrailTime = 2f;

        public float Size {
            get { return trail.startWidth; }
            set {
                // Width is sizeTrailStart plus sizeTrailTime times the size; with the defaults, a
                // size of 0.5 gives a width of 1.
                trail.startWidth = sizeTrailStart + sizeTrailTime * value;
            }
        }

        public Color Color {
            set {
                trail.startColor = value;
            }
        }

        public override bool Active {
            get {
                return base.Active;
            }
            set {
                base.Active = value;
                Play = value;
            }
        }

        public bool Play {
            set {
                trail.enabled = value;
            }
        }

        public override void StatePrepare() {
            base.StatePrepare();
            trail.enabled = false;
        }

        public override void StateReset() {
            base.StateReset();
            trail.Clear();
            trail.time = 1f;
        }
    }
}
