/*
 * Contract for UI elements that are notified when opened and closed.
 */
namespace Fish2.UI.Common.Elements
{
  public interface IUI_BehaviourEvented
  {
    void OnElementOpened();
    void OnElementClosed();
  }
}
