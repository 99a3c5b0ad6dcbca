/*
 * Tells the tutorial container to key player tutorial entries by type ID, to apply an entry by
 * marking its step completed, and that any step missing from the data may be removed.
 */
using UI.Model.Common;

namespace UI.Model.Tutorial
{
    public class UI_ModelTutorialUpdateStrategy : IModelContainerCheckModifyStrategy<ConfigTutorialTypes.TutorialTypeID, UI_ModelTutorialStep, PData.TutorialEntry>
    {
        public ConfigTutorialTypes.TutorialTypeID GetContainerKey(PData.TutorialEntry pdataElement)
        {
            return (ConfigTutorialTypes.TutorialTypeID) pdataElement.TutorialTypeID;
        }

        public void UpdateContainerElement(UI_ModelTutorialStep value, PData.PData pdata, PData.TutorialEntry pdataElement)
        {
            value.UpdateData(pdataElement, pdata);
        }

        public bool CanRemove(ConfigTutorialTypes.TutorialTypeID key, UI_ModelTutorialStep value)
        {
            return true;
        }
    }
}
