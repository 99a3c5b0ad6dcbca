/*
 * Wall view whose Radius sets the x and z scale to the value itself, not doubled and with no
 * minimum. Init then overwrites scale and local rotation from the WallModel in param[0].
 */
using App.Game.Arena.Model;
using App.Game.Arena.View;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class WallView : EntityViewAbstract {
        public WallView() { }

        public override float Radius {
            get { return radius; }
            set {
                radius = value;
                aal.x = aal.z = value;
                Transform.localScale = aal;
            }
        }

        public override void Init(params object[] param) {
            base.Init(param);
            var model = param[0] as WallModel;
            Transform.localScale = model.Scale;
            Transform.localEulerAngles = model.Rotation;
        }
    }
}
