/*
 * Wave particle effect configured from a WaveModel in param[0]. Init sets the renderer length
 * scale to twice the length, the emitter shape radius to half the width, a non-looping system, the
 * start position and the yaw. Only after that does it call base.Init, which sets the Init state.
 */
using App.Game.Arena.Model;


namespace App.Game.Arena.View {
    public sealed class WaveView : EntityParticleView { 
        public WaveView() {
        }

        public override void Init(params object[] param) {
            var setup = param[0] as WaveModel;
            mainFXRenderer.lengthScale = 2 * setup.Length;
            var main = mainFX.main;
            main.loop = false;
            var shape = mainFX.shape;
            shape.radius = 0.5f * setup.Width;
            Position = setup.PositionStart;
            Transform.localEulerAngles = new UnityEngine.Vector3(0, setup.Angle, 0);
            base.Init(param);
        }
    }
}
