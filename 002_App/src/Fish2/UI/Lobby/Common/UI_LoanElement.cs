using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Style;
using UI.Model.Commercy.Loans;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// One reward of a UI_LoansGroup: the pile icon of the amount lent and its text.
    /// </summary>
    public class UI_LoanElement : UI_PoolableBehaviour
    {
        public const string PrefabName = "UI.Loan";

        [SerializeField]
        private UISprite pileIcon;

        [SerializeField]
        private UILabel amount;

        public UISprite PileIcon
        {
            get { return pileIcon; }
        }

        public UI_ModelCommercyLoan CurrentModel { get; private set; }

        public void MountModel(UI_ModelCommercyLoan loan)
        {
            CurrentModel = loan;
            pileIcon.spriteName = loan.VisualData.GetPileIcon(loan.LendAmount, eStyleSize.Big);
            pileIcon.MakePixelPerfect();
            if (amount != null)
            {
                amount.text = loan.GetLendAmountText();
            }
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            CurrentModel = null;
        }
    }
}
