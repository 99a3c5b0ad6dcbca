/*
 * Enum separating the two kinds of UI flight, ScatterMoney and SeaFood.
 */
namespace Fish2.UI.Common.Flights
{
  public enum eFlyType
  {
    ScatterMoney,
    SeaFood
  }
}
