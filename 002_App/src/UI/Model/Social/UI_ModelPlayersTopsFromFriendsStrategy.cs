/*
 * Merges friend items into the shared list and marks those entries as friends. Only friends other
 * than the local player may be removed, so tops players stay when the friends list changes.
 */
using Ladder;
using PData;
using UI.Model.Common;

namespace UI.Model.Social
{
    public class UI_ModelPlayersTopsFromFriendsStrategy : UI_ModelPlayersUpdateBaseStrategy
    {
        public override bool CanRemove(uint key, UI_ModelPlayer value)
        {
            return value.IsFriend && !value.IsMe;
        }

        public override void UpdateContainerElement(UI_ModelPlayer value, PData.PData pdata, LadderItem pdataElement)
        {
            base.UpdateContainerElement(value, pdata, pdataElement);
            value.MarkAsFriend();
        }
    }
}
