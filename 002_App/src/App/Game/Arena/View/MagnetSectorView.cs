/*
 * Draws a magnet sector through a GLSector component on the same GameObject. The view skips frame
 * updates; instead, callers drive it through StateUpdate. That call attaches the view to a link
 * transform at zero local offset, rotation and unit scale, then resizes and rotates the sector
 * from the given length, angle and input.
 */
using App.Game.Arena.View;
using Common.GLCustom;
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class MagnetSectorView : EntityViewAbstract { 
        [SerializeField] private GLSector sector;
        private Transform parent;
        public override bool IsFrameUpdate { get { return false; } }
        public GLSector Sector { get { return sector; } }

        public override void StatePrepare() {
            base.StatePrepare();
            sector = this.gameObject.GetComponent<GLSector>();
        }

        public override void StateReset() {
            base.StateReset();
            parent = null;
        }

        public void StateUpdate(Transform link, float length, float deltaAngleInRadian, float inputX, float inputY) {
            // Re-parents only when the link changes. StateReset nulls parent, so the first
            // StateUpdate after a reset always re-parents and re-zeroes the local transform.
            if (parent != link) {
                parent = link;
                this.Transform.SetParent(parent);
                this.Transform.localPosition = Vector3.zero;
                this.Transform.localEulerAngles = Vector3.zero;
                this.Transform.localScale = Vector3.one;
            }
            Sector.Init(length, deltaAngleInRadian);
            Sector.Rotate(inputX, inputY);
        }
    }
}
