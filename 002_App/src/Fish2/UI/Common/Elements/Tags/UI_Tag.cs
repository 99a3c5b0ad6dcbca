/*
 * Tags identifying UI screens, modals and containers, each fixed to an explicit number from 0 to
 * 36, so reordering the list leaves every value unchanged.
 */
namespace Fish2.UI.Common.Elements.Tags
{
  public enum UI_Tag
  {
    /// <summary>
    /// Unknown is 0, the value a default UI_Tag takes, so an unassigned tag field reads as Unknown.
    /// </summary>
    Unknown                   = 0,
    ScreenMain                = 1,
    ScreenMe                  = 2,
    ScreenShop                = 3,
    ScreenMissions            = 4,
    ScreenTops                = 5,
    ScreenCongratulations     = 6,
    ScreenBattleResults       = 7,
    ScreenAchievments         = 8,
    ScreenSettings            = 9,
    ScreenWheel               = 10,
    ScreenOpenChest           = 11,
    ScreenWeekRankReward      = 12,
    Modal_ChestInfo           = 13,
    Unused_ScreenShopUpgrades = 14,
    ScreenReward              = 15,
    ScreenDailyChallenge      = 16,
    ContainerScreens          = 17,
    ContainerModals           = 18,
    ModalExchange             = 19,
    ModalChangeName           = 20,
    ModalServerAddress        = 21,
    ModalHelpTops             = 22,
    ModalBuyMoreGold          = 23,
    ModalMessageBoxOK         = 24,
    ModalAdsTest              = 25,
    ScreenInventory           = 26,
    ModalWheelReceive         = 27,
    ScreenViral               = 28,
    ModalFriendViral          = 29,
    ModalRatePlease           = 30,
    BattleContainer           = 31,
    BattleExitArena           = 32,
    ModalMessageBoxYesNo      = 33,
    ModalChangeRegion         = 34,
    ModalLotDetails           = 35,
    ModalRentFishSpecialOffer = 36,
    /// <summary>
    /// Count takes the implicit value 37, one past ModalRentFishSpecialOffer 36, which equals the
    /// number of tags 0 to 36 declared above it.
    /// </summary>
    Count
  }
}
