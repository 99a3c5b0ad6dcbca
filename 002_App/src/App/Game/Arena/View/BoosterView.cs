/*
 * Seed view with an Image transform, found as the renderer named "Image" when not assigned.
 * StateReset restores that transform to unit scale after SeedView resets its own view transform.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public class BoosterView : SeedView {
        [SerializeField] protected Transform viewImage;

        public Transform ViewImage { get { return viewImage; } }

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
