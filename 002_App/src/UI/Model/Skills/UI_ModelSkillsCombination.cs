using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UI.Model.Skills
{
    /// <summary>
    /// Skills shown and upgraded together under one UI data (an ability or an account bonus).
    /// </summary>
    public class UI_ModelSkillsCombination
    {
        public UI_ModelSkillsCombination(ConfigUiTypes.CommonUiData uiData, params ConfigAttributeTypes.AttributeSubType[] skillTypes)
        {
            UiData = uiData;
            foreach (var skillType in skillTypes)
                skills.Add(UI_Model.Skills.FindOrAdd(skillType));
        }

        public ConfigUiTypes.CommonUiData UiData { get; private set; }

        public ReadOnlyCollection<UI_ModelSkill> Skills { get { return skills.AsReadOnly(); } }

        private List<UI_ModelSkill> skills = new List<UI_ModelSkill>();
    }
}
