/*
 * Static hub that holds one instance of each UI model area and drives their setup and data
 * refresh. Static config reaches the models in modelStaticDataReady order, then reward links
 * resolve, then the mediators initialise, and only after that are the init events raised. Player
 * data goes to the modelUpdatePData models and is dropped until that init has happened. Refresh
 * rebuilds most models and both lists, then replays both steps. Each per-model call is wrapped so
 * a throwing model is logged and the rest still run.
 */
using System;
using UI.Model.Common;
using UI.Model.Tutorial;
using UnityEngine;

namespace UI.Model
{
    public static class UI_Model
    {
        private static UI.Model.Alerts.UI_ModelAlerts alerts = new UI.Model.Alerts.UI_ModelAlerts();
        private static UI.Model.Viral.UI_ModelViral viral = new UI.Model.Viral.UI_ModelViral();
        private static UI.Model.Rewards.UI_ModelRewards rewards = new UI.Model.Rewards.UI_ModelRewards();
        private static UI.Model.Battle.UI_ModelBattle battle = new UI.Model.Battle.UI_ModelBattle();
        private static UI.Model.Common.UI_ModelAccount account = new UI.Model.Common.UI_ModelAccount();
        private static UI.Model.Achievements.UI_ModelAchievements achievements = new UI.Model.Achievements.UI_ModelAchievements();
        private static UI.Model.Missions.UI_ModelMissions missions = new UI.Model.Missions.UI_ModelMissions();
        private static UI.Model.Roulette.UI_ModelRoulette roulette = new UI.Model.Roulette.UI_ModelRoulette();
        private static UI.Model.Lots.UI_ModelLots lots = new UI.Model.Lots.UI_ModelLots();
        private static UI.Model.Commercy.Offers.UI_ModelOffers offers = new UI.Model.Commercy.Offers.UI_ModelOffers();
        private static UI.Model.Blobs.UI_ModelBlobs blobs = new UI.Model.Blobs.UI_ModelBlobs();
        private static UI.Model.Skills.UI_ModelSkills skills = new UI.Model.Skills.UI_ModelSkills();
        private static UI.Model.Abilities.UI_ModelAbilities abilities = new UI.Model.Abilities.UI_ModelAbilities();
        private static UI.Model.GameShop.UI_ModelGameShop gameShop = new UI.Model.GameShop.UI_ModelGameShop();
        private static UI.Model.Ads.UI_ModelAds ads = new UI.Model.Ads.UI_ModelAds();
        private static UI.Model.Quests.UI_ModelQuests quests = new UI.Model.Quests.UI_ModelQuests();
        private static UI.Model.Ladders.UI_ModelLadders ladders = new UI.Model.Ladders.UI_ModelLadders();
        private static UI.Model.Social.UI_ModelPlayers players = new UI.Model.Social.UI_ModelPlayers();
        private static UI.Model.BattleResults.UI_ModelBattleResults battleResults = new UI.Model.BattleResults.UI_ModelBattleResults();
        private static UI.Model.Mediators.UI_ModelMediators mediators = new UI.Model.Mediators.UI_ModelMediators();
        private static UI_ModelTutorial tutorial = new UI_ModelTutorial();
        /// <summary>
        /// Models that receive player data in UpdateData, in this order; models absent here, such
        /// as rewards, lots or ladders, get only static data.
        /// </summary>
        private static IUI_ModelUpdate[] modelUpdatePData = new IUI_ModelUpdate[]
        {
            account,
            offers,
            blobs,
            achievements, 
            missions,
            skills,
            ads,
            roulette,
            quests,
            players,
            tutorial,
            viral
        };
        /// <summary>
        /// Models that receive static config, in this order; alerts, battle, roulette, skills,
        /// abilities and mediators are absent, and mediators is called separately afterwards.
        /// </summary>
        private static IUI_ModelUpdate[] modelStaticDataReady = new IUI_ModelUpdate[]
        {
            rewards,
            account,
            lots,
            blobs,
            offers,
            achievements,
            missions,
            gameShop,
            ads,
            quests,
            players,
            ladders,
            battleResults,
            tutorial,
            viral
        };

        private static event Action whenModelInitedEvent = null;
        private static event Action whenModelPostInitedEvent = null;

        public static UI.Model.Alerts.UI_ModelAlerts Alerts { get { return alerts; } }

        public static UI.Model.Viral.UI_ModelViral Viral { get { return viral; } }

        public static UI.Model.Rewards.UI_ModelRewards Rewards { get { return rewards; } }

        public static UI.Model.Battle.UI_ModelBattle Battle { get { return battle; } }

        public static UI.Model.Common.UI_ModelAccount Account { get { return account; } }

        public static UI.Model.Achievements.UI_ModelAchievements Achievements { get { return achievements; } }

        public static UI.Model.Missions.UI_ModelMissions Missions { get { return missions; } }

        public static UI.Model.Roulette.UI_ModelRoulette Roulette { get { return roulette; } }

        public static UI.Model.Lots.UI_ModelLots Lots { get { return lots; } }

        public static UI.Model.Commercy.Offers.UI_ModelOffers Offers { get { return offers; } }

        public static UI.Model.Blobs.UI_ModelBlobs Blobs { get { return blobs; } }

        public static UI.Model.Skills.UI_ModelSkills Skills { get { return skills; } }

        public static UI.Model.Abilities.UI_ModelAbilities Abilities { get { return abilities; } }

        public static UI.Model.GameShop.UI_ModelGameShop GameShop { get { return gameShop; } }

        public static UI.Model.Ads.UI_ModelAds Ads { get { return ads; } }

        public static UI.Model.Quests.UI_ModelQuests Quests { get { return quests; } }

        public static UI.Model.Ladders.UI_ModelLadders Ladders { get { return ladders; } }

        public static UI.Model.Social.UI_ModelPlayers Players { get { return players; } }

        public static UI.Model.BattleResults.UI_ModelBattleResults BattleResults { get { return battleResults; } }

        public static UI.Model.Mediators.UI_ModelMediators Mediators { get { return mediators; } }

        public static UI.Model.Tutorial.UI_ModelTutorial Tutorial { get { return tutorial; } }

        public static bool IsInited { get; private set; }
        public static bool IsPdataInited { get; private set; }

        /// <summary>
        /// A handler added after init has finished runs immediately as well as staying subscribed,
        /// so late subscribers still see the initialised model.
        /// </summary>
        public static event Action WhenModelInitedEvent
        {
            add
            {
                whenModelInitedEvent += value;
                if (IsInited)
                    value();
            }
            remove { whenModelInitedEvent -= value; }
        }

        /// <summary>
        /// Also keyed on IsInited, so a late subscriber to the post-init event runs at once too.
        /// </summary>
        public static event Action WhenModelPostInitedEvent
        {
            add
            {
                whenModelPostInitedEvent += value;
                if (IsInited)
                    value();
            }
            remove { whenModelPostInitedEvent -= value; }
        }

        public static bool IsUpdating { get; private set; }
        public static bool IsReset { get; set; }

        /// <summary>
        /// Alerts is not recreated here and keeps its state across a refresh. The event subscriber
        /// lists are kept, so existing init handlers fire again once OnStaticDataReady completes.
        /// </summary>
        public static void Refresh(PData.PData pdata)
        {
            Debug.LogWarning("!!!!!Ui Model was refreshed");
            // IsInited is cleared first so handlers subscribing during the rebuild wait for the
            // new init instead of running against half-built models.
            IsInited = false;
            IsUpdating = false;
            IsPdataInited = false;
            IsReset = false;

            rewards = new UI.Model.Rewards.UI_ModelRewards();
            battle = new UI.Model.Battle.UI_ModelBattle();
            account = new UI.Model.Common.UI_ModelAccount();
            achievements = new UI.Model.Achievements.UI_ModelAchievements();
            missions = new UI.Model.Missions.UI_ModelMissions();
            roulette = new UI.Model.Roulette.UI_ModelRoulette();
            lots = new UI.Model.Lots.UI_ModelLots();
            offers = new UI.Model.Commercy.Offers.UI_ModelOffers();
            blobs = new UI.Model.Blobs.UI_ModelBlobs();
            skills = new UI.Model.Skills.UI_ModelSkills();
            abilities = new UI.Model.Abilities.UI_ModelAbilities();
            gameShop = new UI.Model.GameShop.UI_ModelGameShop();
            ads = new UI.Model.Ads.UI_ModelAds();
            quests = new UI.Model.Quests.UI_ModelQuests();
            ladders = new UI.Model.Ladders.UI_ModelLadders();
            players = new UI.Model.Social.UI_ModelPlayers();
            battleResults = new UI.Model.BattleResults.UI_ModelBattleResults();
            mediators = new UI.Model.Mediators.UI_ModelMediators();
            tutorial = new UI_ModelTutorial();
            viral = new UI.Model.Viral.UI_ModelViral();
            // Both lists hold references to model instances and must be rebuilt; otherwise the
            // replaced models would keep receiving data.
            modelUpdatePData = new IUI_ModelUpdate[]{account, offers, blobs, achievements, missions, skills, ads, roulette, quests, players, tutorial, viral};
            modelStaticDataReady = new IUI_ModelUpdate[] {
                rewards,
                account,
                lots,
                blobs,
                offers,
                achievements,
                missions,
                gameShop,
                ads,
                quests,
                players,
                ladders,
                battleResults,
                tutorial,
                viral };

            // The player's database id from the given data is passed as the userId.
            OnStaticDataReady(pdata.Stats.DatabaseID);
            UpdateData(pdata);
        }

        public static void OnStaticDataReady(uint userId)
        {
            foreach (var model in modelStaticDataReady)
            {
                try
                {
                    model.OnStaticDataReady(userId);
                }
                catch (Exception ex)
                {
                    Debug.LogError("[UI_Model] cant on static data ready ui model data " + model.GetType()+ "\n " + ex);
                }
            }

            // Reward links are resolved only after every listed model has loaded its static data,
            // and before the mediators.
            OnStaticDataLinkResolve();

            try
            {
                mediators.OnStaticDataReady();
            }
            catch (Exception ex)
            {
                Debug.LogError("[UI_Model] cant on static data ready ui model data " + mediators.GetType() + "\n " + ex);
            }

            // IsInited is set before the events fire, so handlers can call UpdateData, which
            // returns early until this flag is true.
            UI_Model.IsInited = true;
            if (whenModelInitedEvent != null)
                whenModelInitedEvent();
            if (whenModelPostInitedEvent != null)
                whenModelPostInitedEvent();
        }

        private static void OnStaticDataLinkResolve()
        {
            rewards.OnStaticDataLinkResolve();
        }

        public static void UpdateData(PData.PData pdata)
        {
            // Data arriving before static init is dropped, not queued, so it must be sent again
            // after init; Refresh does this itself.
            if (pdata == null || !UI_Model.IsInited)
                return;

            // IsUpdating is true only for the span of this loop; because each model call catches
            // its exceptions, the flag is not left set by a throwing model.
            IsUpdating = true;
            // Server time is taken from the data's stats and set before any model processes the
            // data.
            UI_ModelTime.UpdateServerTime(pdata.Stats);
            foreach (var model in modelUpdatePData)
            {
                try
                {
                    model.UpdateData(pdata);
                }
                catch(Exception ex)
                {
                    Debug.LogError("[UI_Model] cant update ui model data " + model.GetType()+ "\n " + ex);
                }
            }
            IsUpdating = false;

            // Runs once per init cycle: the first data pass selects a blob through the mediator,
            // and Refresh clears the flag so it runs again.
            if (!IsPdataInited)
            {
                IsPdataInited = true;
                Mediators.BlobsMediator.UpdateSelectedBlob();
            }
        }


        /// <summary>
        /// Both overloads build loans for one reward list on both the wallet and the inventory; the
        /// second overload takes the static list behind a reward model.
        /// </summary>
        public static void CreateLoanList(UI.Model.Commercy.Loans.UI_ModelLoanList loanList, ConfigRewards.RewardList rewardList, bool isSubLoan = false)
        {
            Account.Wallet.CreateLoanList(loanList, rewardList, isSubLoan);
            Account.Inventory.CreateLoanList(loanList, rewardList, isSubLoan);
        }

        public static void CreateLoanList(UI.Model.Commercy.Loans.UI_ModelLoanList loanList, UI.Model.Rewards.UI_ModelRewardList rewardList, bool isSubLoan = false)
        {
            Account.Wallet.CreateLoanList(loanList, rewardList.StaticData, isSubLoan);
            Account.Inventory.CreateLoanList(loanList, rewardList.StaticData, isSubLoan);
        }

        public static void ChargeOffAllLoans()
        {
            Account.Wallet.ChargeOffAllLoans();
            Account.Inventory.ChargeOffAllLoans();
        }

        /// <summary>
        /// Packs an id and a sub id into one number in base ten: id 12 and subId 3 give 123. subId
        /// must be below 10 to round-trip through CalcId.
        /// </summary>
        public static uint CalcSubId(uint id, uint subId)
        {
            return id * 10u + subId;
        }

        /// <summary>
        /// Reverses CalcSubId with integer division: 123 gives id 12 and subId 3.
        /// </summary>
        public static void CalcId(uint unuqueId, out uint id, out uint subId)
        {
            id = unuqueId / 10u;
            subId = unuqueId - id * 10u;
        }

        /// <summary>
        /// Clears the last decimal digit: 123 gives 120, the packed value of the same id with sub
        /// id zero.
        /// </summary>
        public static uint CalcBaseId(uint unuqueId)
        {
            uint id = unuqueId / 10u;
            return id * 10u;
        }
    }
}
