/*
 * Floating earnings label that waits, then drifts and fades out before removing itself. Init reads
 * the earning type from param[1], the amount from param[2] and the start delay from param[3];
 * param[0] is not read. The type selects an FXEarning config that supplies colours, duration,
 * speed and curves.
 */
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class EarningView : EntityViewAbstract { 
        public FXEarning Config { get; private set; }

        [SerializeField] private TextMesh text;
        [SerializeField] private TextMesh textOutline;
        private float time = 0;
        private Color color1;
        private Color color2;
        private float delay = 2f;

        /// <summary>
        /// Pins labels at height 2, above the default entity height of 1.
        /// </summary>
        public override Vector3 Position {
            get { return Transform.position; }
            set {
                value.y = 2f;
                Transform.position = value;
            }
        }

        public override void Init(params object[] param) {
            // Unboxing requires param[1] to be a boxed ushort and param[3] and param[2] to be
            // boxed floats; any other boxed type throws InvalidCastException.
            var type = (ConfigEarnings.EarningType) (ushort) param[1];
            delay = (float) param[3];
            Config = ScriptableSingleton<GameConfigurator>.Instance.FxEarnings[(int) type];
            this.time = 0f;
            text.color = color1 = Config.color;
            textOutline.color = color2 = Config.colorOtline;
            // For example, a Score earning of 12.6 shows "Score +13". The outline text is given
            // the same string.
            text.text = (type == ConfigEarnings.EarningType.Silver ? "Silver" : "Score") + " +";
            var value = (float) param[2];
            text.text += Mathf.RoundToInt(value).ToString();
            textOutline.text = this.text.text;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            // The delay counts down before the animation starts. A delay of 2 with 0.5-second
            // frames waits four frames, and any overshoot past zero is discarded.
            if (delay > 0) {
                delay -= deltaTime;
                return;
            }
            time += deltaTime;
            // Progress is time divided by Config.time. It drives the alpha fade of both texts and
            // the speed curve of the local-z drift, and at 1 the label is removed.
            if (time >= Config.time) ArenaRemove();
            else {
                this.color1.a = this.color2.a = Config.curveFade.Evaluate(time / Config.time);
                text.color = this.color1;
                textOutline.color = this.color2;
                Transform.Translate(0f, 0f, Config.speed * deltaTime * Config.curveSpeed.Evaluate(time / Config.time), Space.Self);
            }
        }
    }
}
