/*
 * Native UI screen contract: initialize, show and close with untyped parameters, clear, dispose,
 * and a don't-destroy flag.
 */
namespace App.UI.Native
{
    public interface UInterface
    {
        void Init(params object[] param);

        void Show(params object[] param);

        void Close(params object[] param);

        void Clear();
        
        bool IsDontDestroy { get; }
        
        void Dispose();
    }
}
