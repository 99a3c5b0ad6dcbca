using System;
using UI.Model.Lots;
using UI.Model.Prices;

namespace UI.Model.Skills
{
    /// <summary>
    /// One skill (an attribute the player upgrades grade by grade). The skill id is the attribute
    /// sub-type; grade n is bought for the skill type's Price[n] and gives GradeValues[n].
    /// </summary>
    public class UI_ModelSkill
    {
        public UI_ModelSkill(ConfigAttributeTypes.AttributeSubType attributeType)
        {
            AttributeType = attributeType;
            SkillID = (uint)attributeType;
            var skills = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Skills;
            ConfigSkillTypes.SkillType staticData = null;
            if (skills != null)
                skills.TryGetValue(SkillID, out staticData);
            StaticData = staticData ?? new ConfigSkillTypes.SkillType();
            UiData = StaticData.UiData ?? new ConfigUiTypes.CommonUiData();
            UpdateNextUpgradeLot();
        }

        public uint SkillID { get; private set; }
        public ConfigAttributeTypes.AttributeSubType AttributeType { get; private set; }
        public ConfigSkillTypes.SkillType StaticData { get; private set; }
        public ConfigUiTypes.CommonUiData UiData { get; private set; }
        public int CurrentGradeLevel { get; private set; }
        public float CurrentGradeValue { get { return GetGradeValue(CurrentGradeLevel); } }

        /// <summary>
        /// At the last grade this is the current value.
        /// </summary>
        public float NextGradeValue { get { return GetGradeValue(Math.Min(CurrentGradeLevel + 1, (int)StaticData.MaxGrade)); } }

        /// <summary>
        /// The lot that buys the next grade; null at the last grade.
        /// </summary>
        public UI_ModelLot NextUpgradeLot { get; private set; }

        /// <summary>
        /// Raised with the previous grade when the grade changes.
        /// </summary>
        public event Action<UI_ModelSkill, int> OnCurrentGradeChangedEvent;

        public void UpdateData(PData.SkillEntry pdataElement)
        {
            int grade = (int)pdataElement.Grade;
            if (grade == CurrentGradeLevel)
                return;

            int prevGrade = CurrentGradeLevel;
            CurrentGradeLevel = grade;
            UpdateNextUpgradeLot();
            if (OnCurrentGradeChangedEvent != null)
                OnCurrentGradeChangedEvent(this, prevGrade);
        }

        /// <summary>
        /// How many of the next grades the wallet pays for, one after another: with 100 silver
        /// and grade prices 40, 50, 60 this is 2.
        /// </summary>
        public int GetPotentialSkillsCount()
        {
            int count = 0;
            UI_ModelPriceList total = null;
            for (int grade = CurrentGradeLevel; grade < MaxPricedGrade; grade++)
            {
                var priceList = UI_ModelPrice.PriceStrategyInstance.CreatePriceListInGame(StaticData.Price[grade]);
                if (total == null)
                    total = priceList.Clone();
                else
                    total.Add(priceList);
                if (!UI_Model.Account.Wallet.IsEnoughMoney(total))
                    break;
                count++;
            }
            return count;
        }

        private int MaxPricedGrade { get { return Math.Min((int)StaticData.MaxGrade, StaticData.Price.Count); } }

        private float GetGradeValue(int grade)
        {
            var values = StaticData.GradeValues;
            return values.Count > 0 ? values[Math.Max(0, Math.Min(grade, values.Count - 1))] : 0f;
        }

        private void UpdateNextUpgradeLot()
        {
            NextUpgradeLot = CurrentGradeLevel < MaxPricedGrade
                ? UI_Model.Lots.InternalLots.CreateDynamic(StaticData.Price[CurrentGradeLevel])
                : null;
        }
    }
}
