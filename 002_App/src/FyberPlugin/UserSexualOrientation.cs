/*
 * Enum of user sexual orientation values, with unknown last at 3.
 */
namespace FyberPlugin
{
  public enum UserSexualOrientation
  {
    straight,
    bisexual,
    gay,
    unknown
  }
}
