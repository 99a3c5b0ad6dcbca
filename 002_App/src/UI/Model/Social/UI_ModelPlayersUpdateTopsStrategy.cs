/*
 * Merges the weekly tops into the shared list and marks those entries as from tops. Only players
 * who are neither the local player nor friends may be removed, so a tops refresh keeps both.
 */
using Ladder;
using PData;
using UI.Model.Common;

namespace UI.Model.Social
{
    public class UI_ModelPlayersUpdateTopsStrategy : UI_ModelPlayersUpdateBaseStrategy
    {
        public override void UpdateContainerElement(UI_ModelPlayer value, PData.PData pdata, LadderItem pdataElement)
        {
            base.UpdateContainerElement(value, pdata, pdataElement);
            value.MarkAsFromTops();
        }

        public override bool CanRemove(uint key, UI_ModelPlayer value)
        {
            return !value.IsMe && !value.IsFriend;
        }
    }
}
