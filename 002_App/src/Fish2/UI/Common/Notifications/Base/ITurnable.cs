/*
 * Contract for objects that can be switched on and off.
 */
namespace Fish2.UI.Common.Notifications.Base
{
  public interface ITurnable
  {
    void TurnOn();
    void TurnOff();
  }
}
