/*
 * Shows the results of the last battle. Opening the screen adds a battle-results request and shows
 * the waiting layer. If the request succeeds, the screen fills rank, score, kills and badges,
 * attaches the battle's fish blob, and subscribes to silver changes; otherwise it shows the
 * no-results layer. A rewarded-ad button, subscribed for the screen's whole lifetime, doubles the
 * displayed token count. When the screen is opened with anything other than exactly one parameter,
 * a roulette check runs after half a second. GetSaveData returns a one-element array, so an open
 * that receives it skips that check.
 */
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using ConfigRewards;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons;
using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Lobby.FishAnimator;
using Google.Protobuf.Collections;
using UI.Model;
using UI.Model.Blobs;
using UnityEngine;

namespace Fish2.UI.Lobby.BattleResults 
{  
 public class UI_BattleResultsScreen : UI_Screen, IUI_OperationDetails
 {   //============================================================================================================================ 
    // FIELDS
    //============================================================================================================================ 
        private const int cReadyState_Ready = 0;
        private const int cReadyState_Wait = 1;
        private const int cReadyState_NotResults = 2;

        [SerializeField]
        private UI_LayeredElement readyLayers;
        [SerializeField]
        private UILabel rankLabel;
        [SerializeField]
        private UI_LabelWithFormator silverLabel;
        [SerializeField]
        private UI_LabelWithFormator badgesLabel;
        [SerializeField]
        private GameObject silverObject;
        [SerializeField]
        private UI_AdsButton doubleTokensAdsButton;
        [SerializeField]
        private UISprite badgesIcon;
        [SerializeField]
        private UILabel scoreLabel;
        [SerializeField]
        private UILabel killLabel;
        [SerializeField]
        private UI_Fish battleFish;
        /// <summary>
        /// Set on each open and cleared on close; OnClose dereferences it, so it relies on OnOpen
        /// having run first.
        /// </summary>
        private R_GetBattleResults battleResultRequest;

        //============================================================================================================================ 
        // UNITY METHODS
        //============================================================================================================================ 
        protected override void Awake()
        {
            base.Awake();

            // Subscribed for the screen's whole lifetime rather than per open, and removed in
            // OnDestroy.
            doubleTokensAdsButton.OnAdsRewardReceivedEvent += this.OnDoubleTokensAdsWatchedSuccesfully;
        }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            doubleTokensAdsButton.OnAdsRewardReceivedEvent -= this.OnDoubleTokensAdsWatchedSuccesfully;

            // Drops a CheckWheel call that is still pending if the screen is destroyed within the
            // half-second delay.
            CancelInvoke();
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);
            doubleTokensAdsButton.Open();

            // Every open adds a new request, and the waiting layer stays visible until it
            // completes.
            battleResultRequest = Requester.Add<R_GetBattleResults>();
            readyLayers.TurnOnOnly(cReadyState_Wait);

            // A one-element parameter array, as GetSaveData produces, skips the delayed roulette
            // check.
            if(parameters.Length != 1)
            {
                // Invoke finds the method by its name string, so renaming CheckWheel would
                // silently stop this call.
                Invoke("CheckWheel", 0.5f);
            }

            battleResultRequest.WhenCompleteEvent += OnResultRequestComplete;
        }

        private void CheckWheel()
        {
            // Opens the wheel screen only when the roulette model reports that it is available at
            // the moment of the delayed call.
            if (UI_Model.Roulette.IsAvailable)
            {
                UI_TagTree.Open(UI_Tag.ScreenWheel, true);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);
            doubleTokensAdsButton.Close();

            // Removing the silver handlers is harmless when the request failed and they were never
            // added.
            battleResultRequest.WhenCompleteEvent -= OnResultRequestComplete;
            UI_Model.Account.Stats.WhenSilverMultiplierChangedEvent -= OnSilverMultiplayerChanged;
            UI_Model.BattleResults.WhenSilverRewardChangedEvent -= OnRewardSilverChanged;

            battleResultRequest = null;

            // Cancels a CheckWheel that is still pending, so closing within half a second never
            // opens the wheel.
            CancelInvoke();
        }

        private void OnDoubleTokensAdsWatchedSuccesfully()
        {
            // Only the label changes: 15 reward tokens display as 30. The button is then hidden,
            // so the doubling cannot repeat.
            uint number = this.RewardTokensCount * 2u;
            badgesLabel.Text = number.ToString();

            doubleTokensAdsButton.gameObject.SetActive(false);
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void OnResultRequestComplete(IRequest request, eRequestResult result)
        {
            // Detaches first, so a single completion is handled once.
            request.WhenCompleteEvent -= OnResultRequestComplete;

            if (result == eRequestResult.Success)
            {
                readyLayers.TurnOnOnly(cReadyState_Ready);
                // The score multiplier is rounded to an int for the format string; for example,
                // 2.6 displays as 3.
                rankLabel.text = string.Format(Language.Get("COMMON_MULTIPLAYER"), Mathf.RoundToInt(UI_Model.Account.Stats.ScoreMultiplier));
                scoreLabel.text = UI_Model.BattleResults.RawData.MaxScore.ToString();
                killLabel.text = UI_Model.BattleResults.RawData.Kills.ToString();
                // Silver handlers are added only on success, because they read reward data that
                // exists only then; OnClose removes them.
                UI_Model.Account.Stats.WhenSilverMultiplierChangedEvent += OnSilverMultiplayerChanged;
                UI_Model.BattleResults.WhenSilverRewardChangedEvent += OnRewardSilverChanged;

                this.UpdateReceivedBadges();
                // Looks up the fish to show by the blob type ID that the battle result carries.
                UI_ModelBlob modelBlob = UI_Model.Blobs.Blobs.FindValue(UI_Model.BattleResults.RawData.BlobTypeID);
                battleFish.AttachBlob(modelBlob);
            }
            else
            {
                readyLayers.TurnOnOnly(cReadyState_NotResults);
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnSilverMultiplayerChanged(float silverMultiplayer)
        {
            this.UpdateReceivedSilver();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnRewardSilverChanged(int silver)
        {
            this.UpdateReceivedSilver();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void UpdateReceivedBadges()
        {
            var badgesNumber = RewardTokensCount;

            // The double-tokens ad button appears only when there are tokens to double.
            doubleTokensAdsButton.gameObject.SetActive(badgesNumber != 0 ? true : false);
            badgesLabel.Text = badgesNumber.ToString();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void UpdateReceivedSilver()
        {
            // silverObject is shown only when the silver multiplier is at most 1; a multiplier of
            // 1.5 hides it.
            bool haveSilverReward = UI_Model.Account.Stats.SilverMultiplier > 1;
            silverObject.SetActive(!haveSilverReward);

            silverLabel.Text = UI_Model.BattleResults.RawData.Reward.Silver.ToString();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private uint RewardTokensCount
        {
            get
            {
                RepeatedField<Token> tokens = UI_Model.BattleResults.RawData.Reward.Tokens;
                // Counts only the first token entry; a null list, an empty list or a null first
                // entry all give 0.
                return (tokens != null && tokens.Count > 0 && tokens[0] != null) ? tokens[0].Count : 0u;
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        public void HandleButtonSilverX2Click()
        {
            Debug.Log("[UI_BattleResultsScreen] => HandleButtonSilverX2Click");
            // Sends the player to the shop's exchange category.
            UI_TagTree.Open(UI_Tag.ScreenShop, true, ConfigUiTypes.GameShopCategoryType.Exchange);
        }
        //--------------------------------------------------------------------------------------------------------------------
        public override object[] GetSaveData()
        {
            // A single element, so a reopen that passes this data back has exactly one parameter
            // and skips the wheel check.
            return new object[] { true };
        }

        UI_OperationDetailsData IUI_OperationDetails.CreateOperationDetailsData()
        {
            // Operation details name the shop operation and take the premium lot's localised UI
            // name and its icon.
            return new UI_OperationDetailsData(Language.Get("SHOP_OPERATION_NAME"),
                                          Language.Get(UI_Model.BattleResults.PremiumLot.UiData.UiName),
                                          UI_Model.BattleResults.PremiumLot.UiData.UiIcon);
        }
    }
}
