namespace GooglePlayGames.BasicApi
{
  /// Video capture overlay state.
  public enum VideoCaptureOverlayState
  {
    /// Undetermined overlay state.
    Unknown = -1,

    /// The overlay is shown.
    Shown = 1,

    /// The overlay is dismissed due to starting of capture.
    Started = 2,

    /// The overlay is dismissed due to stopping of capture.
    Stopped = 3,

    /// The overlay is dismissed explicitly by user.
    Dismissed = 4,
  };
}
