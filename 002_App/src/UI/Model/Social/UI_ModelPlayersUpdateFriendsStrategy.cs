/*
 * Merges friend items into the friends container, marking them as friends and allowing removal of
 * friends other than the local player.
 */
using Ladder;
using PData;
using UI.Model.Common;

namespace UI.Model.Social
{
    public class UI_ModelPlayersUpdateFriendsStrategy : UI_ModelPlayersUpdateBaseStrategy
    {
        public UI_ModelContainer<uint, UI_ModelPlayer> Players { get; set; }

        public override bool CanRemove(uint key, UI_ModelPlayer value)
        {
            return !value.IsMe && value.IsFriend;
        }

        public override void UpdateContainerElement(UI_ModelPlayer value, PData.PData pdata, LadderItem pdataElement)
        {
            base.UpdateContainerElement(value, pdata, pdataElement);
            value.MarkAsFriend();
        }

        public override UI_ModelPlayer CreateContainerValue(LadderItem pdataElement)
        {
            // Reuses the player object already in Players, so both containers share it. Players
            // must be set first, which UI_ModelPlayers.OnStaticDataReady does.
            var player = Players.FindValue(pdataElement.DatabaseID);
            return player;
        }
    }
}
