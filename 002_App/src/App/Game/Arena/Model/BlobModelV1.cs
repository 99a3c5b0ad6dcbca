/*
 * A blob model whose movement interpolator is an InterpolatorV1, created together with the object.
 */
using App.Game.Interpollation;
using BW.Types;
using UnityEngine;

namespace App.Game.Arena.Model
{
    public class BlobModelV1 : BlobModel
    {
        #region BlobModel implementation

        private InterpolatorV1 MovementInterpolatorImpl = new InterpolatorV1();

        #endregion

        protected override IPositionInterpolator MovementInterpolator => MovementInterpolatorImpl;
    }
}
