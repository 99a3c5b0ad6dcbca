namespace GooglePlayGames.BasicApi
{
  /// Video capture mode.
  public enum VideoCaptureMode
  {
    /// Undetermined capture mode.
    Unknown = -1,

    /// Video written to file.
    File = 0,

    /// Video streamed.
    Stream = 1
  };
}
