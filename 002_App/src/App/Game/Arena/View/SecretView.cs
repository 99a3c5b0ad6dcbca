/*
 * Booster view with no behaviour beyond BoosterView.
 */
using UnityEngine;

namespace App.Game.Arena.View {
    public sealed class SecretView : BoosterView {
    }
}
