/*
 * Vortex-out particle effect with a second system found as the child named "waves". Setting Radius
 * sizes the main particles at 1.5 times the radius and the waves at 1.8 times that. For example, a
 * radius of 2 gives sizes of 3 and 5.4. Validation requires the waves system and makes both
 * systems non-looping; StateReset only resets looping on the main system.
 */
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class VortexOutView : EntityParticleView { 
        [HideInInspector, SerializeField] private ParticleSystem wavesFX;

        public override float Radius {
            get { return radius; }
            set {
                radius = value;
                var size = value * 1.5f;
                var main = mainFX.main;
                main.startSize = size;
                main = wavesFX.main;
                main.startSize = 1.8f * size;
            }
        }

        public override void Init(params object[] param) {
            base.Init(param);
            this.Radius = (param[0] as VortexModel).Radius;
        }

        public override void StatePrepare() {
            base.StatePrepare();
            wavesFX = Components.ParticleByName("waves");
        }

        public override bool StateValidate() {
            var result = base.StateValidate() && wavesFX != null;
            if (result) {
                var main = mainFX.main;
                main.loop = false;
                main = wavesFX.main;
                main.loop = false;
            }
            return result;
        }
    }
}
