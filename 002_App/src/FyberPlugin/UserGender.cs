/*
 * Enum of user gender values, numbered from male 0 to other 2.
 */
namespace FyberPlugin
{
  public enum UserGender
  {
    male,
    female,
    other
  }
}
