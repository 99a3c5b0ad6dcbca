using UI.Model.Social;
using UnityEngine;

namespace UI.Model.Ladders {
    /// <summary>
    /// A UI container for all data related to a single ladder division.
    /// </summary>
    public class UI_ModelFriendsDivision : UI_ModelDivision {
        public UI_ModelFriendsDivision(ConfigLadderDivisions.LadderEntry staticData, int rank)
            : base(staticData, rank) {
        }

        /// <summary>
        /// Ranks friends by their best recorded score, returning zero when the player or its static
        /// data is null.
        /// </summary>
        public override uint Score(UI_ModelPlayer player) {
            return player != null && player.StaticData != null ? player.StaticData.MaxScore : 0u;
        }
    }
}
