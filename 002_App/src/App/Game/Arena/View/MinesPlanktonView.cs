/*
 * Plankton view for mines whose sprite is picked by the seed type's Color value. The value is
 * clamped to the images array, so Color 7 with four images shows the last sprite, and a negative
 * value shows the first.
 */
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class MinesPlanktonView : PlanktonViewBase {
        [SerializeField] private Sprite[] images;

        public override void Init(params object[] param) {
            base.Init(param);
            var config = param[0] as ConfigSeedTypes.SeedType;
            (this.render as SpriteRenderer).sprite = images[Mathf.Clamp((int) config.Color, 0, images.Length - 1)];
        }
    }
}
