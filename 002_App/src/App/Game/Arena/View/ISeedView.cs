/*
 * Seed entity view that adds a subtype, a settable container id and a Transform.
 */
using UnityEngine;

namespace App.Game.Arena.View
{
    public interface ISeedView : IEntityView, IHasID
    {
        ConfigSeedTypes.SeedSubType Type { get; }

        int ContainerID { get; set; }
        
        Transform View { get; }
    }
}
