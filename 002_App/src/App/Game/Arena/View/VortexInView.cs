/*
 * Vortex-in particle effect whose radius scales a separate scaler transform uniformly, instead of
 * the base x/z scaling. Init takes the radius from a VortexModel in param[0]. StateValidate also
 * requires the scaler and, on success, makes the main system non-looping. StateReset returns the
 * scaler to unit scale.
 */
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class VortexInView : EntityParticleView { 
        [SerializeField] private Transform scaler;

        public override float Radius {
            get { return radius; }
            set {
                radius = value;
                scaler.localScale = new Vector3(value, value, value);
            }
        }

        public override void Init(params object[] param) {
            base.Init(param);
            this.Radius = (param[0] as VortexModel).Radius;
        }

        public override void StateReset() {
            base.StateReset();
            scaler.localScale = Vector3.one;
        }

        public override bool StateValidate() {
            var result = base.StateValidate() && scaler != null;
            if (result) {
                var main = mainFX.main;
                main.loop = false;
            }
            return result;
        }
    }
}
