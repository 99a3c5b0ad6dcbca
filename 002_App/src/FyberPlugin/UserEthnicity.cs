/*
 * Enum of user ethnicity values, with other last at 8.
 */
namespace FyberPlugin
{
  public enum UserEthnicity
  {
    asian,
    black,
    hispanic,
    indian,
    middle_eastern,
    native_american,
    pacific_islander,
    white,
    other
  }
}
