/*
 * Plankton view whose sprite is picked by the seed type's Color value. The index is clamped to the
 * images array, so out-of-range values use the first or last sprite.
 */
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class PlanktonView : PlanktonViewBase {
        [SerializeField] private Sprite[] images;

        public override void Init(params object[] param) {
            base.Init(param);
            var config = param[0] as ConfigSeedTypes.SeedType;
            (this.render as SpriteRenderer).sprite = images[Mathf.Clamp((int) config.Color, 0, images.Length - 1)];
        }
    }
}
