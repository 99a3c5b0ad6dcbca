/*
 * Runs the roulette wheel screen and connects the run button, the wheel and the reward loans. When
 * the run button raises onRouletteStart with a lot index, the wheel spins to that lot, a loan list
 * is built from the lot's rewards, and the button is blocked. When the wheel reports that rotation
 * is complete, the button is unblocked and the first loan is passed to the loans group from the
 * award's transform. The loans group's processed event plays the reward sound and starts a flight.
 * An idle sound plays while the screen is open.
 */
using System.Linq;
using UnityEngine;
using UI.Model;
using UI.Model.Common;
using UI.Model.Commercy.Loans;
using UI.Model.Roulette;
using Fish2.UI.Common.Utils;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Flights;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Screens;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelScreen : UI_Screen
    {
        [SerializeField]
        private GameObject wheelObject;

        [SerializeField]
        private UILabel currentWheelRank;

        [SerializeField]
        private UI_Wheel wheel;

        [SerializeField]
        private UI_WheelRunButton wheelRunButton;

        [SerializeField]
        private UI_LoansGroup loansGroup;

        private UI_ModelLoanList loanList;

        private AudioObject wheelIdleSound = null;

        protected override void Awake()
        {
            base.Awake();

            this.wheel.Init();
            this.wheel.StateReset();
            this.wheel.onRotationCompleted += OnRouletteComplete;
            this.wheelRunButton.onRouletteStart += OnRouletteStart;
            // Model updates are followed from Awake to OnDestroy, not only while the screen is
            // open, so the wheel stays mounted to the latest model.
            UI_Model.Roulette.WhenUpdate += OnWheelModelUpdate;

            loansGroup.Init();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            this.wheel.onRotationCompleted -= OnRouletteComplete;
            this.wheelRunButton.onRouletteStart -= OnRouletteStart;
            UI_Model.Roulette.WhenUpdate -= OnWheelModelUpdate;
        }

        /// <summary>
        /// If the roulette is not available, the wheel object is hidden and the wheel keeps
        /// whatever model it had.
        /// </summary>
        private void OnWheelModelUpdate(UI_ModelRoulette rouletteModel)
        {
            this.wheelObject.SetActive(rouletteModel.IsAvailable);

            if (rouletteModel.IsAvailable)
            {
                this.currentWheelRank.text = rouletteModel.Level.ToString();
                this.wheel.MountModel(rouletteModel);
            }
        }

        public override object[] GetSaveData()
        {
            return new object[] { };
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            this.loansGroup.OnLoanProcessedEvent += OnLoanProcessed;


            // Any idle sound left over is stopped first, so reopening the screen does not leave
            // two idle sounds playing.
            ClearIdleSound();
            wheelIdleSound = AudioController.Play("l_chest_idle");
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            // A loan list exists only if a spin started while the screen was up.
            if (loanList != null)
                this.loanList.Dispose();

            ClearIdleSound();

            this.loansGroup.OnLoanProcessedEvent -= OnLoanProcessed;
        }

        /// <summary>
        /// lotIndex indexes UI_Model.Roulette.Lots directly. For example, LotID 3 spins the wheel
        /// to lot 3 and builds the loan list from Lots[3].Reward.
        /// </summary>
        private void OnRouletteStart(int lotIndex)
        {
            this.wheel.Run(lotIndex);

            var rewardList = UI_Model.Roulette.Lots[lotIndex].Reward;
            this.loanList = new UI_ModelLoanList();
            UI_Model.CreateLoanList(this.loanList, rewardList, false);
            this.wheelRunButton.IsBlocked = true;
        }

        /// <summary>
        /// Relies on the loanList built in OnRouletteStart and uses only its first loan. Hidden
        /// elements from the previous spin are cleared first.
        /// </summary>
        private void OnRouletteComplete(int sectorIndex, Transform awardTransform)
        {
            this.wheelRunButton.IsBlocked = false;

            AudioController.Play("l_chest_show_all");

            loansGroup.ClearHidedElements();
            this.loansGroup.Next(awardTransform, this.loanList.LoanList.First());
        }

        private void OnLoanProcessed(UI_LoanElement element, UI_ModelCommercyLoan loan)
        {
            AudioController.Play(loan.Loanable.GetRecieveSoundId());
            UI_Flights.RequestFly(element.PileIcon.transform, loan);
        }

        public void GoToPrevScreen()
        {
            UI_TagTree.GotoBack();
        }

        private void ClearIdleSound()
        {
            if (this.wheelIdleSound != null)
            {
                this.wheelIdleSound.Stop();
                this.wheelIdleSound = null;
            }
        }
    }
}
