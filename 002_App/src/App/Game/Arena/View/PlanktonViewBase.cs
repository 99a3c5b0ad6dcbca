/*
 * Shared base for plankton views; it adds nothing to SeedView.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public abstract class PlanktonViewBase : SeedView {
    }
}
