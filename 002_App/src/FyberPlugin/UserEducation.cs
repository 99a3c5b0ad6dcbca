/*
 * Enum of user education levels, with other as 0.
 */
namespace FyberPlugin
{
  public enum UserEducation
  {
    other,
    none,
    high_school,
    in_college,
    some_college,
    associates,
    bachelors,
    masters,
    doctorate
  }
}
