/*
 * Base view for seed entities. Init takes a SeedType in param[0] and copies its subtype and
 * radius; the radius scales the transform through EntityViewAbstract. Visibility is the renderer's
 * isVisible flag. StateReset restores the inner view transform to unit scale.
 */
using System;
using UnityEngine;


namespace App.Game.Arena.View {
    public class SeedView : EntityViewAbstract, ISeedView {
        [SerializeField] protected Renderer render;
        [SerializeField] protected Transform view;

        public override bool? IsVisible {
            get {
                return render.isVisible;
            }
        }

        public Transform View { get { return view; } }
        public ConfigSeedTypes.SeedSubType Type { get; private set; }

        /// <summary>
        /// Settable by other code; nothing here reads it.
        /// </summary>
        public int ContainerID { get; set; }

        public override void Init(params object[] param) {
            var type = param[0] as ConfigSeedTypes.SeedType;
            Type = type.Type;
            Radius = type.Radius;
        }

        public override void StateReset() {
            base.StateReset();
            view.localScale = Vector3.one;
        }
    }
}
