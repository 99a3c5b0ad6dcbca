/*
 * A ladder division whose Score override returns zero for every player, ignoring the player
 * argument entirely.
 */
using UI.Model.Social;

namespace UI.Model.Ladders
{
    public class UI_ModelNoneDivision : UI_ModelDivision
    {
        public UI_ModelNoneDivision(ConfigLadderDivisions.LadderEntry staticData, int rank) 
            : base(staticData, rank)
        {
        }
        
        public override uint Score(UI_ModelPlayer player)
        {
            return 0;
        }
    }
}
