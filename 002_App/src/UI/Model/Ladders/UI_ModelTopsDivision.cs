/*
 * A ladder division that scores a player by the MaxWeeklyScore held in the player's static data.
 */
using UI.Model.Social;

namespace UI.Model.Ladders
{
    public class UI_ModelTopsDivision : UI_ModelDivision
    {
        public UI_ModelTopsDivision(ConfigLadderDivisions.LadderEntry staticData, int rank) 
            : base(staticData, rank)
        {
        }
        
        public override uint Score(UI_ModelPlayer player)
        {
            // A null player or null static data yields zero instead of throwing.
            return player != null && player.StaticData != null
                ? player.StaticData.MaxWeeklyScore
                : 0;
        }
    }
}
