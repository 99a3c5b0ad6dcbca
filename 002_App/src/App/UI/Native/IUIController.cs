/*
 * Native UI registry: containers are added through a set-only property, and screens are fetched,
 * shown or closed by their UInterface type.
 */
namespace App.UI.Native
{
    public interface IUIController
    {
        UIContainer        Add  { set; }

        T                  Get<T>() where T : UInterface;

        T                  Show<T>(params object[] param) where T : UInterface;

        T                  Close<T>(params object[] param) where T : UInterface;

        void               Clear();
    }
}
