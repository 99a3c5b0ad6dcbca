/*
 * Exposes an Image transform and a view transform for a consumable blob entity. If the Image field
 * was not assigned, StatePrepare looks it up as the renderer named "Image", and each reset
 * restores that transform to unit scale.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public class BlobConsumableView : EntityViewAbstract {
        [SerializeField] protected Transform viewImage;
        [SerializeField] protected Transform view;

        public Transform ViewImage { get { return viewImage; } }
        public Transform View { get { return view; } }

        public override void StatePrepare() {
            base.StatePrepare();
            if (viewImage == null) viewImage = Components.RendererByName("Image").transform;
        }

        public override void StateReset() {
            base.StateReset();
            viewImage.localScale = Vector3.one;
        }
    }
}
