/*
 * Shows one upgradable skill of a blob: its name with a grade number, its modifier value, and a
 * buy button bound to the next upgrade lot. MountModel binds a blob and skill, subscribes to grade
 * and wallet changes, then builds the buy button and redraws. ClearCurrentModel removes those
 * subscriptions and runs before every mount and on despawn. A grade change rebuilds the buy button
 * because the next upgrade lot follows the grade, while a wallet change only redraws. The owner
 * supplies the upgrade request through a callback.
 */
using App.Game.Requesting.Requests;
using Fish2.UI.Common;
using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons.Currency;
using System;
using UI.Common;
using UI.Model;
using UI.Model.Blobs;
using UI.Model.Skills;
using UnityEngine;

namespace Fish2.UI.Lobby.Me.Fishes
{
    public class UI_Skill : UI_PoolableBehaviour, IUI_OperationDetails
    {
        [SerializeField]
        private UILabel attributeName;
        [SerializeField]
        private UILabel modifierDescr;
        [SerializeField]
        private UI_Holder buyButtonHolder;
        [SerializeField]
        private UI_LayeredElement layers;
        [SerializeField]
        private UI_TweenEffect tweenEffect;

        /// <summary>
        /// Read only when the buy operation runs, through the lambda in UpdateBuyButton, so
        /// assigning it after InitView in MountModel still takes effect.
        /// </summary>
        private Func<RequestBase> requestUpgradeCallback;
        private UI_BuyOperationData buyOperationData;
        /// <summary>
        /// Formatted with the skill's AttributeType to key the buy operation in the shared
        /// mediator.
        /// </summary>
        private const string cBuyOperationUID = "skill_buy_operation_{0}";
        protected string cGreenFormator = "[66FE04]{0}[-]";

        public UI_BuyButton BuyButton { get; private set; }
        public UI_ModelSkill CurrentModel { get; private set; }
        public UI_ModelBlob BlobModel { get; private set; }
        public static string PrefabName = "UI.Attribute";

        /// <summary>
        /// Layer indices: layer 0 shows an available upgrade, layer 1 the view without one (see UpdateView).
        /// </summary>
        private enum eViewStates { UpgradeAvailable }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            // Resolved once from its holder and reused for every mounted skill.
            BuyButton = buyButtonHolder.GetSpawnedComponent<UI_BuyButton>();

            layers.TurnExcept(true, (int)eViewStates.UpgradeAvailable);
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            ClearCurrentModel();
        }

        public virtual void MountModel(UI_ModelBlob blobModel, UI_ModelSkill skillModel, Func<RequestBase> requestCallback)
        {
            ClearCurrentModel();

            BlobModel = blobModel;
            CurrentModel = skillModel;
            CurrentModel.OnCurrentGradeChangedEvent += OnSkillGradeChanged;
            UI_Model.Account.Wallet.OnWalletChangedEvent += OnWalletChanged;

            InitView();
            UpdateView();

            requestUpgradeCallback = requestCallback;
        }

        protected virtual void ClearCurrentModel()
        {
            buyOperationData = null;

            if (CurrentModel != null)
            {
                CurrentModel.OnCurrentGradeChangedEvent -= OnSkillGradeChanged;
                CurrentModel = null;
            }
            UI_Model.Account.Wallet.OnWalletChangedEvent -= OnWalletChanged;

            BlobModel = null;
        }

        private void InitView()
        {
            UpdateBuyButton();
        }

        private void UpdateBuyButton()
        {
            // A fresh operation is fetched on each rebuild, because the key and the next upgrade
            // lot depend on the current skill.
            buyOperationData = UI_BuyOperationsMediator.Instance.GetBuyOperationData(string.Format(cBuyOperationUID, CurrentModel.AttributeType), "c_btn_upgrade",
               () => { return requestUpgradeCallback(); });

            BuyButton.MountModel(CurrentModel.NextUpgradeLot, this, buyOperationData);
        }

        protected virtual string GetModifierText(UI_ModelSkill model, bool potential)
        {
            // Rounded to two decimals, so 1.234 becomes 1.23.
            double currentMod = Math.Round(CurrentModel.CurrentGradeValue, 2);
            if (CurrentModel.SkillID == 20 || CurrentModel.SkillID == 8 || CurrentModel.SkillID == 28 || CurrentModel.SkillID == 70 || CurrentModel.SkillID == 13)
            {
                //Реальное значение будет на 1 выше 
                currentMod = currentMod + 1;
            }

            if (potential)
            {
                // For a skill outside the listed IDs, current 1.234 and next 1.5 give a difference
                // of 0.27, so the text is "1.23" followed by "+0.27" inside the green color tag.
                double nextGrade = Math.Round((CurrentModel.NextGradeValue - CurrentModel.CurrentGradeValue), 2);

                string plusOrMinus = nextGrade > 0 ? "+" : "-";
                return currentMod.ToString() + string.Format(cGreenFormator, plusOrMinus + Math.Abs(nextGrade).ToString());
            }
            else
            {
                return currentMod.ToString();
            }
        }

        protected virtual void UpdateView()
        {
            if (CurrentModel != null)
            {
                bool available = (CurrentModel.NextUpgradeLot != null);

                // Layer 0 when a next upgrade lot exists, layer 1 when not.
                layers.Turn(available, !available);
                // The shown number is one above the grade level, so level 0 shows " #1".
                attributeName.text = Language.Get(CurrentModel.UiData.UiName) + string.Format(" #{0}", CurrentModel.CurrentGradeLevel + 1);

                //Check for skill
                bool flag = CurrentModel.GetPotentialSkillsCount() > 0;
                // With potential skills, the green next-grade difference is shown and the optional
                // tween plays. Otherwise only the current value is shown and the tween gets false.
                modifierDescr.text = GetModifierText(CurrentModel, flag);

                if (tweenEffect != null)
                {
                    tweenEffect.Play(flag);
                }
            }
        }

        private void OnSkillGradeChanged(UI_ModelSkill model, int grade)
        {
            // Rebind first, so the buy button follows the new grade's upgrade lot before the
            // redraw.
            UpdateBuyButton();
            UpdateView();
        }

        private void OnWalletChanged()
        {
            UpdateView();
        }

        UI_OperationDetailsData IUI_OperationDetails.CreateOperationDetailsData()
        {
            // The product name uses CurrentGradeLevel + 2, the number the title shows once this
            // upgrade is done.
            return new UI_OperationDetailsData(Language.Get("UPGRADE_SKILL_OPERATION_NAME"), string.Format(Language.Get("UPGRADE_SKILL_PRODUCT_NAME"), Language.Get(CurrentModel.UiData.UiName), CurrentModel.CurrentGradeLevel + 2), UI_GlobalData.SpriteName(CurrentModel.UiData.UiIcon, Fish2.UI.Common.Style.eStyleSize.Small));
        }
    }
}
