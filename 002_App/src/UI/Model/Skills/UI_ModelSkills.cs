using System.Collections.Generic;

namespace UI.Model.Skills
{
    /// <summary>
    /// One shared model per skill id. Fish skills are updated from each fish's entry (through
    /// UI_ModelBlob), account bonus skills from the inventory's account skills.
    /// </summary>
    public class UI_ModelSkills : IUI_ModelUpdate
    {
        private Dictionary<uint, UI_ModelSkill> skills = new Dictionary<uint, UI_ModelSkill>();

        public UI_ModelSkill FindOrAdd(ConfigAttributeTypes.AttributeSubType attributeType)
        {
            UI_ModelSkill skill;
            if (!skills.TryGetValue((uint)attributeType, out skill))
            {
                skill = new UI_ModelSkill(attributeType);
                skills.Add(skill.SkillID, skill);
            }
            return skill;
        }

        public void OnStaticDataReady(params object[] args)
        {
        }

        public void UpdateData(PData.PData pdata)
        {
            if (pdata.Inventory != null)
                UpdateData(pdata, pdata.Inventory.AccountSkills);
        }

        /// <summary>
        /// Entries for skills no model was made for are skipped.
        /// </summary>
        public void UpdateData(PData.PData pdata, IEnumerable<PData.SkillEntry> entries)
        {
            UI_ModelSkill skill;
            foreach (var entry in entries)
            {
                if (skills.TryGetValue(entry.SkillID, out skill))
                    skill.UpdateData(entry);
            }
        }
    }
}
