/*
 * Builds the invite levels from the invites config when static data is ready, and mirrors the
 * player's invite state into observable value containers. Each level gets a cumulative friends
 * threshold and three localization keys taken in turn from a flat table. The indexer clamps
 * lookups so that any index returns a level.
 */
using System.Collections.Generic;
using Common;
using ConfigInvites;
using PData;
using UnityEngine;
using TelteVio;

namespace UI.Model.Viral
{
    public class UI_ModelViral : IUI_ModelUpdate
    {
        /// <summary>
        /// Three keys per config level, in config order: the short description, then two reward
        /// description keys, some of them empty.
        /// </summary>
        private static string[] localizedTemp = new[]
        {
            "VIRAL_F_REWARD_FISH",     "VIRAL_REWARD_PREMIUM_FISH", string.Empty,
            "VIRAL_F_REWARD_CROWN",    "VIRAL_REWARD_PRESTIGE_CROWN", "VIRAL_REWARD_PRESTIGE_MODIFIER",
            "VIRAL_F_REWARD_PLUME",    "VIRAL_REWARD_PLUME", "VIRAL_REWARD_BATTLE_GOLD",
            "VIRAL_F_NO_ADS",               "VIRAL_REWARD_NOADS", string.Empty,
            "VIRAL_F_CHESTS",           "VIRAL_F_ROYAL_CHESTS", string.Empty
        };
        private const bool USE_PData_PData = true;
        private List<UI_ModelLevelViral> levels = new List<UI_ModelLevelViral>();

        public UI_ModelViral()
        {
            this.IsReferral = new ValueChangedContainer<bool>();
            this.InviteCode = new ValueChangedContainer<string>();
            this.InviteCodeActivationsCount = new ValueChangedContainer<uint>();
            this.ReferrerGradeID = new ValueChangedContainer<uint>();
        }

        /// <summary>
        /// Out-of-range indices clamp to the nearest level: with three levels, i = 7 returns
        /// levels[2].
        /// </summary>
        public UI_ModelLevelViral this[uint i]
        {
            get { return this.levels[(int) Mathf.Clamp(i, 0, this.levels.Count - 1)]; }
        }

        public ValueChangedContainer<uint> ReferrerGradeID { get; private set; }

        public ValueChangedContainer<uint> InviteCodeActivationsCount { get; private set; }

        public ValueChangedContainer<bool> IsReferral { get; private set; }

        public ValueChangedContainer<string> InviteCode { get; private set; }

        /// <summary>
        /// Largest cumulative threshold seen so far; it is not reset when the levels are rebuilt.
        /// </summary>
        public int MaxFriendsLimit { get; private set; }

        public void OnStaticDataReady(params object[] args)
        {
            var config = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Invites;
            // The level list is rebuilt on each call, so a repeated static data pass does not
            // append duplicate levels.
            this.levels = new List<UI_ModelLevelViral>();
            uint lastFriendslimit = 0;
            uint levelIndex = 0;
            uint tempIndex = 0;
            foreach (var iterator in config)
            {
                // Thresholds accumulate: relative values 5, 10 and 20 give limits 5, 15 and 35,
                // with MaxFriendsLimit 35.
                lastFriendslimit += iterator.Value.RelativeThreshold;
                this.MaxFriendsLimit = Mathf.Max(this.MaxFriendsLimit, (int) lastFriendslimit);
                this.levels.Add(new UI_ModelLevelViral()
                {
                    level = levelIndex,
                    friendsLimit = lastFriendslimit,
                    smallDescription = localizedTemp[tempIndex],
                    rewardsDescription = new[]
                    {
                        localizedTemp[tempIndex + 1],
                        localizedTemp[tempIndex + 2]
                    }
                });
                levelIndex++;
                // Move on to the next level's group of three keys.
                tempIndex += 3;
            }
            
        }

        public void UpdateData(PData.PData pdata)
        {
            // Without an invites module in the data, the current values stay as they are.
            if (pdata.Invites == null)
                return;
            this.InviteCode.Value = pdata.Invites.InviteCode;
            this.InviteCodeActivationsCount.Value = pdata.Invites.InviteCodeActivationsCount;
            this.ReferrerGradeID.Value = pdata.Invites.ReferrerGradeID;
            this.IsReferral.Value = pdata.Invites.IsReferral;
        }

        public void UpdateData(TelteVio.PData pdata)
        {
        }

        /// <summary>
        /// Sets the flag locally; the next UpdateData that carries invites data overwrites it with
        /// the server value.
        /// </summary>
        public void SetReferalSuccess()
        {
            this.IsReferral.Value = true;
        }
    }
}
