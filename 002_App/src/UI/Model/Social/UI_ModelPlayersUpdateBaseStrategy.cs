/*
 * Default player merge rules: the key is the item's DatabaseID, updates copy the item into the
 * player, and every entry may be removed. A new entry starts as a blank player with id 0, which
 * only UpdateData fills.
 */
using Ladder;
using PData;
using UI.Model.Common;

namespace UI.Model.Social
{
    public class UI_ModelPlayersUpdateBaseStrategy : IModelContainerModifyStrategy<uint, UI_ModelPlayer, LadderItem>
    {
        public uint GetContainerKey(LadderItem pdataElement)
        {
            return pdataElement.DatabaseID;
        }

        public virtual void UpdateContainerElement(UI_ModelPlayer value, PData.PData pdata, LadderItem pdataElement)
        {
            value.UpdateData(pdataElement);
        }

        public virtual bool CanRemove(uint key, UI_ModelPlayer value)
        {
            return true;
        }

        public virtual UI_ModelPlayer CreateContainerValue(LadderItem pdataElement)
        {
            return new UI_ModelPlayer();
        }
    }
}
