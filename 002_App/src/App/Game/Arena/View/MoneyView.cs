/*
 * Seed view with no behaviour beyond SeedView.
 */
using UnityEngine;


namespace App.Game.Arena.View {
    public sealed class MoneyView : SeedView { 
    }
}
