/*
 * Runs the chest-opening sequence as a state machine. MountModel stores the chest item and
 * animator and calls InitView, which clears all per-chest state and shows the chest at the spawn
 * point in Prepare; the animator's appeared event then moves it to ReadyToOpen. In ReadyToOpen,
 * OnClick starts the move-to-open tween and the open-chest request and enters Opening. In Opening,
 * OnClick plays the open animation while rewards remain, then shows them all and enters Opened. In
 * Opened, OnClick starts over for the next chest or goes back. A watched ad sends a reopen request
 * whose loans join the same group, and Close undoes MountModel.
 */
using System;
using System.Collections.Generic;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Common;
using UnityEngine;

using Fish2.UI.Common.Flights;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common.Buttons;
using Fish2.UI.Lobby.Common.Screens;
using App.Game.Requesting.Requests;
using Fish2.UI.Lobby.OpenChest;

namespace Fish2.UI.Lobby.Reward.Layers
{
    public class UI_RewardChest : global::UI.Common.UI_Behaviour
    {
        public global::UI.Model.Inventory.UI_ModelInvItemChest ChestItem { get; private set; }

        [SerializeField] private UI_AdsButton x2Button;
        [SerializeField] private UI_LoansGroup loansGroup;

        [SerializeField] private UIButton chestInfoButton;

        [SerializeField] private Transform chestSpawnPoint = null;
        [SerializeField] private Transform chestOpenPoint = null;

        [SerializeField] private Transform rewardAppearFromPoint = null;
        [SerializeField] private Transform rewardAppearToPoint = null;
        [SerializeField] private Transform rewardsShowAllPoint = null;

        [SerializeField] private UILabel currentActionLabel = null;

        private UI_ChestAnimator chestAnimator = null;

        /// <summary>
        /// Built by PrepareTweens on each InitView; OnClick only restarts it while its state is
        /// Paused.
        /// </summary>
        private AbstractGoTweenCollection chestPrepareToOpenTween = null;

        /// <summary>
        /// The request awaiting a reply, either the open or the reopen one; ClearRequest detaches
        /// both possible handlers.
        /// </summary>
        private RequestLoanBase openRequest;

        private eChestOpenState state = eChestOpenState.None;

        public event Action<eChestOpenState> OnStateChangedEvent;

        /// <summary>
        /// Collects every loan list received since the last Clear, from the first open and from
        /// each reopen, so ClearLoans can dispose them together.
        /// </summary>
        private List<global::UI.Model.Commercy.Loans.UI_ModelLoanList> loansToClear = new List<global::UI.Model.Commercy.Loans.UI_ModelLoanList>();

        public eChestOpenState State
        {
            get
            {
                return state;
            }

            private set
            {
                // The event fires only on a real change, so assigning the same state twice raises
                // it once.
                if (value == state)
                {
                    return;
                }

                state = value;

                if (OnStateChangedEvent != null)
                {
                    OnStateChangedEvent(state);
                }
            }
        }

        /// <summary>
        /// Clicks within cDelayBetweenClick of this time are dropped; request replies and item
        /// appearances also reset it. Example: a click accepted at 3.0 s makes a click at 3.6 s
        /// give 0.6 &lt; 1 and be ignored, while a click at 4.1 s is accepted.
        /// </summary>
        private float lastClickTime = 0;
        private const float cDelayBetweenClick = 1;

        /// <summary>
        /// False until InitView; cleared while a request is pending or an ad is being watched, and
        /// set again by each request reply.
        /// </summary>
        private bool isClickable = false;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            EventDelegate.Add(chestInfoButton.onClick, OnChestInfoBtnClick);

            x2Button.OnAdsStartWatchingEvent += OnX2StartWatching;
            x2Button.OnAdsRewardReceivedEvent += OnX2Recieve;

            loansGroup.OnLoanProcessedEvent += OnLoanProcessed;
        }

        /// <summary>
        /// Mirrors InitialPrepare, detaching each handler it attached.
        /// </summary>
        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            EventDelegate.Remove(chestInfoButton.onClick, OnChestInfoBtnClick);

            x2Button.OnAdsStartWatchingEvent -= OnX2StartWatching;
            x2Button.OnAdsRewardReceivedEvent -= OnX2Recieve;

            loansGroup.OnLoanProcessedEvent -= OnLoanProcessed;

            ClearAudio();
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            Clear();
        }

        /// <summary>
        /// Pairs with Close, which reverses each step; InitView needs chestAnimator already set.
        /// </summary>
        public void MountModel(global::UI.Model.Inventory.UI_ModelInvItemChest chestItem, UI_ChestAnimator animator)
        {
            ChestItem = chestItem;

            chestAnimator = animator;

            ChestItem.OnCountChangeEvent += OnChestsCountChanged;

            x2Button.Open();

            InitView();
        }

        public void Close()
        {
            Clear();

            chestAnimator = null;

            x2Button.Close();

            ChestItem.OnCountChangeEvent -= OnChestsCountChanged;

            ChestItem = null;

            // Stops the idle loop that InitView started.
            AudioController.Stop("l_chest_idle");
        }

        private void OnClick()
        {
            if (isClickable == false)
            {
                return;
            }

            if (Time.time - lastClickTime < cDelayBetweenClick)
            {
                return;
            }

            lastClickTime = Time.time;

            if (State == eChestOpenState.ReadyToOpen)
            {
                // A click while the move tween is not paused does nothing, so the opening cannot
                // start twice.
                if (chestPrepareToOpenTween.state == GoTweenState.Paused)
                {
                    chestPrepareToOpenTween.restart();
                    chestAnimator.StartAnimation_PrepareToOpen();

                    // Sends the request and clears isClickable, so further clicks are dropped
                    // until the server replies.
                    StartChestOpening();

                    State = eChestOpenState.Opening;

                    AudioController.Stop("l_chest_idle");
                    AudioController.Play("l_chest_open");
                }
            }
            else if (State == eChestOpenState.Opening)
            {
                // While rewards remain, each click replays the open animation. The first click
                // that finds the group empty moves it to the show-all point, shows everything and
                // enters Opened; IsShowedAll stops this from repeating.
                if (loansGroup.IsEmpty)
                {
                    if (loansGroup.IsShowedAll == false)
                    {
                        loansGroup.transform.position = rewardsShowAllPoint.transform.position;

                        loansGroup.ShowAll();

                        AudioController.Play("l_chest_show_all");

                        State = eChestOpenState.Opened;

                        UpdateNextChestBtnState(true);

                        chestAnimator.Hide();
                    }
                }
                else
                {
                    // Items are then pushed by OnChestAppearItem when the animator raises its item
                    // event.
                    chestAnimator.StartAnimation_Open();
                }
            }
            else if (State == eChestOpenState.Opened)
            {
                // With chests left, InitView resets for another opening; otherwise the screen
                // navigates back.
                if (ChestItem.Amount > 0)
                {
                    InitView();
                }
                else
                {
                    UI_TagTree.GotoBack();
                }
            }
        }

        private void StartChestOpening()
        {
            // The request is keyed by the chest's type ID, and its reply is handled by
            // OnOpenChestRequestComplete.
            openRequest = App.Game.Requesting.Requester.Add<R_OpenChest>(ChestItem.StaticData.ChestTypeID);
            openRequest.WhenCompleteEvent += OnOpenChestRequestComplete;

            isClickable = false;

            currentActionLabel.text = string.Empty;
        }

        private void ClearRequest()
        {
            if (openRequest != null)
            {
                openRequest.WhenCompleteEvent -= OnOpenChestRequestComplete;
                openRequest.WhenCompleteEvent -= OnReOpenChestRequestComplete;
                openRequest = null;
            }
        }

        private void ClearAudio()
        {
        }

        private void ClearLoans()
        {
            loansToClear.ForEach(x => x.Dispose());
            loansToClear.Clear();
        }

        /// <summary>
        /// Detaches the animator handlers before InitView re-adds them, so each stays subscribed
        /// once. It also drops the request, disposes received loans, empties the group and destroys
        /// the move tween.
        /// </summary>
        private void Clear()
        {
            if (chestAnimator != null)
            {
                chestAnimator.OnItemCanAppearEvent -= OnChestAppearItem;
                chestAnimator.OnAppearedEvent -= OnChestAppeared;
            }

            ClearRequest();
            ClearLoans();

            loansGroup.Clear();

            if (chestPrepareToOpenTween != null)
            {
                chestPrepareToOpenTween.destroy();
                chestPrepareToOpenTween = null;
            }
        }

        private void PrepareTweens()
        {
            // Moves the animator to chestOpenPoint over 1 s with a BackOut ease; it is built after
            // InitView has placed the animator at the spawn point.
            chestPrepareToOpenTween = new GoTweenChain().append(new GoTweenFlow()
                .insert(0, new GoTween(chestAnimator.transform, 1f, new GoTweenConfig().position(chestOpenPoint.position).setEaseType(GoEaseType.BackOut)))
            );
        }

        private void InitView()
        {
            Clear();

            isClickable = true;

            // Undoes the previous run's move to the open point before placing the animator at the
            // spawn point.
            chestAnimator.transform.localPosition = Vector3.zero;
            chestAnimator.transform.localScale = Vector3.one;

            chestAnimator.OnItemCanAppearEvent += OnChestAppearItem;
            chestAnimator.OnAppearedEvent += OnChestAppeared;

            chestAnimator.transform.position = chestSpawnPoint.position;

            chestAnimator.Show();

            PrepareTweens();

            loansGroup.transform.position = rewardAppearToPoint.transform.position;

            // Stays in Prepare until the animator raises OnAppearedEvent, which sets ReadyToOpen.
            State = eChestOpenState.Prepare;
            UpdateNextChestBtnState(false);

            // Hidden until the first reward item appears in OnChestAppearItem.
            x2Button.gameObject.SetActive(false);

            currentActionLabel.text = Language.Get("M_OPEN_CHEST_TO_CONTINUE");

            ClearAudio();

            AudioController.Play("l_chest_show_up");
            AudioController.Play("l_chest_idle");
        }

        private void OnNextChestBtnClick()
        {
            InitView();
        }

        private void OnX2StartWatching()
        {
            isClickable = false;
        }

        /// <summary>
        /// Replaces any current request with a reopen request and hands it to the ad button; its
        /// reply adds more rolls to the group.
        /// </summary>
        private void OnX2Recieve()
        {
            ClearRequest();

            openRequest = App.Game.Requesting.Requester.Add<R_ReOpenedChest>();

            x2Button.SetRequest(openRequest);

            openRequest.WhenCompleteEvent += OnReOpenChestRequestComplete;
        }

        private void OnChestsCountChanged(global::UI.Model.Inventory.UI_ModelInvItem model, int prevCount)
        {
            // Acts only in Opened, where it clears the action label.
            if (State == eChestOpenState.Opened)
            {
                UpdateNextChestBtnState(true);
            }
        }

        private void UpdateNextChestBtnState(bool active)
        {
            // Only clears the action label.
            currentActionLabel.text = string.Empty;
        }

        private void OnLoanProcessed(UI_LoanElement element, global::UI.Model.Commercy.Loans.UI_ModelCommercyLoan loan)
        {
            // Plays the loan's receive sound, then flies its icon from the pile to its
            // destination.
            AudioController.Play(loan.Loanable.GetRecieveSoundId());

            UI_Flights.RequestFly(element.PileIcon.transform, loan);
        }

        private void OnChestInfoBtnClick()
        {
            UI_TagTree.Open(UI_Tag.Modal_ChestInfo, ChestItem.StaticData);
        }

        private void OnOpenChestRequestComplete(IRequest request, eRequestResult result)
        {
            isClickable = true;

            // Detaches this handler so the request cannot deliver a second reply to it.
            openRequest.WhenCompleteEvent -= OnOpenChestRequestComplete;

            loansGroup.Init(openRequest.LoanList);

            loansToClear.Add(openRequest.LoanList);

            // If the animator is already in its open idle, the first reward is pushed at once.
            if (chestAnimator.IsOpenIdlePlaying == true)
            {
                loansGroup.Next(rewardAppearFromPoint);
            }

            // Shows the number of rewards still queued in the group.
            chestAnimator.UpdateRollsCount(loansGroup.RepaymentsCount);

            // Restarting the click delay here drops clicks in the first second after the reply.
            lastClickTime = Time.time;
        }

        private void OnReOpenChestRequestComplete(IRequest request, eRequestResult result)
        {
            isClickable = true;

            openRequest.WhenCompleteEvent -= OnReOpenChestRequestComplete;

            loansGroup.AddRolls(openRequest.LoanList.LoanList);

            loansToClear.Add(openRequest.LoanList);

            // With the chest still visible, one reward is shown and the count updated. After
            // show-all has hidden the chest, every added reward is pushed immediately until the
            // group is empty.
            if (chestAnimator.gameObject.activeSelf == true)
            {
                loansGroup.Next(rewardAppearFromPoint);
                chestAnimator.UpdateRollsCount(loansGroup.RepaymentsCount);
            }
            else
            {
                while (loansGroup.IsEmpty == false)
                {
                    loansGroup.Next(rewardAppearFromPoint);
                }
            }

            lastClickTime = Time.time;
        }

        private void OnChestAppearItem()
        {
            // Takes the next queued reward out of the chest, then updates the displayed count.
            loansGroup.Next(rewardAppearFromPoint);
            chestAnimator.UpdateRollsCount(loansGroup.RepaymentsCount);

            x2Button.gameObject.SetActive(true);

            lastClickTime = Time.time;
        }

        private void OnChestAppeared()
        {
            // The chest has finished appearing, so OnClick may now start the opening.
            State = eChestOpenState.ReadyToOpen;
        }
    }
}
