/*
 * Seed view that keeps the raw Init parameters so other code can read them later. StateReset drops
 * them.
 */
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class BubbleView : SeedView { 
        public object[] InitParams { get; private set; }

        public override void Init(params object[] param) {
            base.Init(param);
            InitParams = param;
        }

        public override void StateReset() {
            base.StateReset();
            InitParams = null;
        }
    }
}
