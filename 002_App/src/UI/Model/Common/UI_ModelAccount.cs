/*
 * Holds the client-side view of the player account: a nested Statistic with profile values, plus
 * the wallet, inventory, rating and account bonus skill combinations. OnStaticDataReady must run
 * once config is loaded to build the bonus skills and mark the account inited. UpdateData then
 * pushes each PData snapshot into the wallet, stats, inventory and rating, in that order. Most
 * values raise an On... event only when they actually change. Each When... event also calls the
 * new handler at once with the current value, so a view that subscribes late still gets the
 * present state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UI.Model.Commercy;
using UI.Model.Inventory;
using UI.Model.Ladders;
using UI.Model.Lots;
using UI.Model.Skills;
using UnityEngine;

namespace UI.Model.Common
{
    public class UI_ModelAccount : IDisposable, IUI_ModelUpdate
    {
        /// <summary>
        /// Mirrors PData.Stats. Every public value has a private setter, so it changes only through
        /// UpdateData, and each setter compares the old and new value before raising its event.
        /// </summary>
        public class Statistic
        {
            public event Action<Statistic> OnMoneyBoxChangedEvent;

            /// <summary>
            /// Defaults seen before the first UpdateData with stats: not linked, zero silver, empty
            /// name, region and previous region App.Region.N, and both multipliers 1.
            /// </summary>
            private bool isSocialLinked = false;
            private int moneyBoxSilver = 0;
            private string userName = String.Empty;
            private App.Region region = App.Region.N;
            private App.Region regionPrevious = App.Region.N;
            /// <summary>
            /// Stores the last region change as seconds from the Unix epoch;
            /// RegionCooldownRemaining measures the cooldown from it.
            /// </summary>
            private UI_ModelTime regionUpdateTime = new UI_ModelTime();
            private float silverMultiplier = 1.0f;
            private float scoreMultiplier = 1.0f;

            public Statistic()
            {
            }

            /// <summary>
            /// Latest raw stats; this stays null until UpdateData receives a PData with Stats.
            /// </summary>
            public PData.Stats StaticData { get; private set; }
            public uint MaxMass { get; private set; }
            public uint BlobMassMax { get; private set; }
            public bool BlobMassMaxRecord { get; private set; }

            /// <summary>
            /// Private, so handlers can be added only through WhenUserNameChangedEvent, which also
            /// calls them with the current name.
            /// </summary>
            private event Action<string> onUserNameChangeEvent;

            public UI_ModelTime RegionUpdateTime
            {
                get { return regionUpdateTime; }
            }

            public App.Region Region
            {
                get { return region; }
                private set
                {
                    if (value == region)
                        return;

                    // The old value is saved first so that handlers receive (new, previous).
                    // Setting the same region changes neither value and raises nothing.
                    regionPrevious = region;
                    region = value;

                    if (OnRegionChangedEvent != null)
                        OnRegionChangedEvent.Invoke(region, regionPrevious);
                }
            }

            public event Action<App.Region, App.Region> OnRegionChangedEvent;

            /// <summary>
            /// The cooldown from config is in seconds. Example: last change at epoch+1000 s,
            /// cooldown 3600, server now epoch+1600 s gives 3000 s. Once server time passes
            /// epoch+4600 s, it stays at zero.
            /// </summary>
            public TimeSpan RegionCooldownRemaining
            {
                get
                {
                    int cooldown_changedRegion = (int)ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.AccountProfile.ChangeRegionCooldown;
                    return regionUpdateTime.GetCooldownTime(cooldown_changedRegion);
                }
            }

            public bool IsSocialLinked
            {
                get { return isSocialLinked; }
                private set
                {
                    if (value == isSocialLinked)
                        return;
                    isSocialLinked = value;
                    if (OnSocialLinkedChangedEvent != null)
                        OnSocialLinkedChangedEvent.Invoke(value);
                }
            }

            public string UserName
            {
                get { return userName; }
                private set
                {
                    if (userName != value)
                    {
                        userName = value;
                        if (this.onUserNameChangeEvent != null)
                            this.onUserNameChangeEvent(this.userName);
                    }
                }
            }

            public float SilverMultiplier
            {
                get { return silverMultiplier; }
                private set
                {
                    // Approximately keeps tiny float differences, such as 1.0 versus 1.0000001,
                    // from firing a change event.
                    if (Mathf.Approximately(value, silverMultiplier))
                        return;
                    silverMultiplier = value;
                    if (OnSilverMultiplierChangedEvent != null)
                        OnSilverMultiplierChangedEvent.Invoke(silverMultiplier);
                }
            }

            public float ScoreMultiplier
            {
                get { return scoreMultiplier; }
                private set
                {
                    if (Mathf.Approximately(value, scoreMultiplier))
                        return;
                    scoreMultiplier = value;
                    if (OnScoreMultiplierChangedEvent != null)
                        OnScoreMultiplierChangedEvent.Invoke(scoreMultiplier);
                }
            }


            public int MoneyBoxSilver
            {
                get { return moneyBoxSilver; }
                private set
                {
                    if (value == moneyBoxSilver)
                        return;
                    moneyBoxSilver = value;
                    // Handlers get the whole Statistic rather than the new amount.
                    if (OnMoneyBoxChangedEvent != null)
                        OnMoneyBoxChangedEvent.Invoke(this);
                }
            }

            public event Action<bool> OnSocialLinkedChangedEvent;

            public event Action<float> OnSilverMultiplierChangedEvent;

            public event Action<float> OnScoreMultiplierChangedEvent;

            public event Action<string> WhenUserNameChangedEvent
            {
                add
                {
                    this.onUserNameChangeEvent += value;
                    // The handler receives String.Empty if no stats have arrived yet.
                    value(UserName);
                }
                remove { this.onUserNameChangeEvent -= value; }
            }

            public event Action<App.Region, App.Region> WhenRegionChangedEvent
            {
                add
                {
                    OnRegionChangedEvent += value;
                    // There is no replay while the region still has its initial App.Region.N
                    // value, so such subscribers first hear from the UpdateData that sets another
                    // region.
                    if (region != App.Region.N)
                        value.Invoke(this.region, this.regionPrevious);
                }
                remove { OnRegionChangedEvent -= value; }
            }

            public event Action<bool> WhenSocialLinkedChangedEvent
            {
                add
                {
                    OnSocialLinkedChangedEvent += value;
                    value(this.isSocialLinked);
                }
                remove { OnSocialLinkedChangedEvent -= value; }
            }

            public event Action<float> WhenSilverMultiplierChangedEvent
            {
                add
                {
                    OnSilverMultiplierChangedEvent += value;
                    value(this.silverMultiplier);
                }
                remove { OnSilverMultiplierChangedEvent -= value; }
            }

            public event Action<float> WhenScoreMultiplierChangedEvent
            {
                add
                {
                    OnScoreMultiplierChangedEvent += value;
                    value(this.scoreMultiplier);
                }
                remove { OnScoreMultiplierChangedEvent -= value; }
            }

            public event Action<Statistic> WhenMoneyBoxChangedEvent
            {
                add
                {
                    OnMoneyBoxChangedEvent += value;
                    value.Invoke(this);
                }
                remove { OnMoneyBoxChangedEvent -= value; }
            }

            /// <summary>
            /// Returns without touching anything when Stats is missing, so a snapshot without stats
            /// keeps the previous values. Otherwise each setter below raises its own event if its
            /// value changed, in the order written.
            /// </summary>
            public void UpdateData(PData.PData pdata)
            {
                if (pdata.Stats == null)
                    return;

                StaticData = pdata.Stats;
                // Updated before Region so that region-change handlers reading
                // RegionCooldownRemaining already see the new change time.
                regionUpdateTime.UpdateTime(0, 0, 0, (int)StaticData.LastChangeRegionTime);
                Region = App.AppEnumEx.ToRegion(App.AppEnumEx.GetCustomEx(StaticData.Region));
                BlobMassMax = StaticData.MaxMass;
                // This is false whenever the snapshot has no BattleResults, even if an earlier
                // snapshot set it.
                BlobMassMaxRecord = pdata.BattleResults != null && pdata.BattleResults.IsBestMass;
                UserName = StaticData.Name;
                IsSocialLinked = StaticData.IsLinkedToSocialNetwork;
                SilverMultiplier = StaticData.SilverMultiplier;
                ScoreMultiplier = StaticData.ScoreMultiplier;
                MoneyBoxSilver = (int)StaticData.TotalSilverInBattle;
                // MaxMass and BlobMassMax both take StaticData.MaxMass.
                MaxMass = StaticData.MaxMass;
            }
        }

        /// <summary>
        /// Calls the handler at once if OnStaticDataReady has already run; otherwise the handler is
        /// called when that method finishes.
        /// </summary>
        public event Action<UI_ModelAccount> WhenAvatarInitedEvent
        {
            add
            {
                this.whenAvatarInitedEvent += value;
                if (IsInited)
                    value(this);
            }
            remove { this.whenAvatarInitedEvent -= value; }
        }

        private event Action<UI_ModelAccount> whenAvatarInitedEvent;
        private Statistic stats = new Statistic();
        private UI_ModelWallet wallet = new UI_ModelWallet();
        private List<UI_ModelBonusSkillsCombination> bonusSkills = new List<UI_ModelBonusSkillsCombination>();
        private UI_ModelInventory inventory = new UI_ModelInventory();
        private UI_ModelRating rating = new UI_ModelRating();

        public bool IsInited { get; private set; }

        /// <summary>
        /// Read-only wrapper over the live list; it is empty until OnStaticDataReady runs.
        /// </summary>
        public ReadOnlyCollection<UI_ModelBonusSkillsCombination> BonusSkills
        {
            get { return bonusSkills.AsReadOnly(); }
        }

        /// <summary>
        /// Order matters. The wallet is set up first, then one bonus combination per config entry
        /// with a grade handler on each skill. IsInited is set before inventory setup and the
        /// inited event, so handlers and late subscribers find the bonus skills already in place.
        /// </summary>
        public void OnStaticDataReady(params object[] args)
        {
            wallet.OnStaticDataReady();

            foreach (var entry in ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.AccountRpg.AccountBonuses)
            {
                bonusSkills.Add(new UI_ModelBonusSkillsCombination(entry));
            }

            foreach (var c in bonusSkills)
            {
                foreach (var s in c.Skills)
                {
                    // Each subscription made here is removed in Dispose. A grade change in any
                    // skill is forwarded as OnCommonSkillsGradeChangedEvent.
                    s.OnCurrentGradeChangedEvent += OnSkillGradeChanged;
                }
            }

            IsInited = true;
            inventory.OnStaticDataReady();

            if (whenAvatarInitedEvent != null)
                whenAvatarInitedEvent(this);
        }

        public UI_ModelInventory Inventory
        {
            get { return inventory; }
        }

        public UI_ModelRating Rating
        {
            get { return rating; }
        }

        public UI_ModelWallet Wallet
        {
            get { return wallet; }
        }

        public Statistic Stats
        {
            get { return stats; }
        }

        public string UserName
        {
            get { return Stats.UserName; }
        }

        public event Action OnCommonSkillsGradeChangedEvent;

        /// <summary>
        /// Drops which skill and grade changed; listeners learn only that some bonus skill grade
        /// moved.
        /// </summary>
        private void OnSkillGradeChanged(UI_ModelSkill model, int grade)
        {
            if (OnCommonSkillsGradeChangedEvent != null)
                OnCommonSkillsGradeChangedEvent();
        }

        /// <summary>
        /// Rating receives only pdata.Rating, while the others take the whole snapshot.
        /// </summary>
        public void UpdateData(PData.PData pdata)
        {
            wallet.UpdateData(pdata);
            stats.UpdateData(pdata);
            inventory.UpdateData(pdata);
            rating.UpdateData(pdata.Rating);
        }

        /// <summary>
        /// Only detaches the skill grade handlers; the contained models are not disposed here.
        /// </summary>
        public void Dispose()
        {
            foreach (var c in bonusSkills)
            {
                foreach (var s in c.Skills)
                {
                    s.OnCurrentGradeChangedEvent -= OnSkillGradeChanged;
                }
            }
        }
    }
}
