/*
 * Sound id strings for buttons, the lobby chest and wheel, and arena events. Because they are
 * const, each value is compiled into every call site, so changing one requires rebuilding the code
 * that uses it.
 */
namespace AudioToolkitHelpers
{
    public static class AudioSoundsData
    {
        // buttons
        public const string cBtnSoundId_Default = "c_btn_click";
        public const string cBtnSoundId_Back    = "c_btn_back";
        public const string cBtnSoundId_BuyDefault = "c_btn_buy_default";
        public const string cBtnSoundId_BuyGold = "c_btn_buy_gold";
        public const string cBtnSoundId_BuyFish = "c_btn_buy_fish";
        public const string cBtnSoundId_BuyUpgrade = "c_btn_upgrade";
        /// <summary>
        /// Listed with the buttons, but it uses the l_ prefix like the lobby ids.
        /// </summary>
        public const string cBtnSoundId_GetVipReward = "l_get_vip_reward";

        public const string cLobby_MonyeDin = "l_money_din";

        // chest
        public const string cLobby_ChestShowUp = "l_chest_show_up";
        public const string cLobby_ChestOpen = "l_chest_open";
        public const string cLobby_ChestIdle = "l_chest_idle";
        public const string cLobby_ChestDropItem = "l_chest_drop_item";
        public const string cLobby_ChestShowAll = "l_chest_show_all";

        // wheel
        public const string cLobby_WheelStart = "l_chest_show_up";
        /// <summary>
        /// The wheel ids reuse chest id strings: WheelStart matches ChestShowUp, WheelEnd matches
        /// ChestShowAll and WheelIdle matches ChestIdle, so both groups resolve to the same ids.
        /// Because they are separate literals, editing one group leaves the other unchanged.
        /// </summary>
        public const string cLobby_WheelEnd = "l_chest_show_all";
        public const string cLobby_WheelIdle = "l_chest_idle";
        public const string cLobby_Swipe = "l_swipe";
        /// <summary>
        /// Arena ids with the a_ prefix begin here, still under the wheel heading.
        /// </summary>
        public const string cArena_WasKilled = "a_was_killed";

        public const string cArena_UseConsumableDefault = "a_sfx_use_consumable_default";
        public const string cArena_EatPlankton = "a_sfx_eat_plankton";
        public const string cArena_EatPlanktonBoost = "a_sfx_eat_plankton_boost";
        public const string cArena_GetBonus = "a_sfx_get_bonus";
        public const string cArena_EatMass = "a_sfx_eat_bubble";
        public const string cArena_BonusMassSoak = "a_sfx_bonus_mass_soak";
        public const string cArena_GetTimeFromKill = "a_get_time_from_kill";

    }
}
