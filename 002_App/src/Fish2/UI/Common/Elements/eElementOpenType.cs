/*
 * Enum of the modes for opening a UI element, numbered 0 to 3.
 */
namespace Fish2.UI.Common.Elements
{
  public enum eElementOpenType
  {
    Normal = 0,
    SaveState = 1,
    RestoreState = 2,
    OpenContainer = 3
  }
}
