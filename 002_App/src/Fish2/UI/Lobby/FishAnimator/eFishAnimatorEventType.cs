/*
 * Enum of lobby fish animator event types, numbered in declaration order from Idle 0 to GOOD_JOB
 * 12.
 */
namespace Fish2.UI.Lobby.FishAnimator
{
  #region Enums

  public enum eFishAnimatorEventType
  {
    Idle,
    Tap,
    Upgrade,
    Buy,
    ArenaEnter,
    ScreenMeTransition,
    ScreenMainTransition,
    SwipeHorizonal,
    MoodWin,
    MoodLoose,
    MoodUpgraded,
    TALKING,
    GOOD_JOB
  }

  #endregion
}
