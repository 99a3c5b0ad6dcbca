/*
 * Screen that adds nothing to UIAbstract; its Show only calls the base no-op.
 */
namespace App.UI.Native
{
    public class UIFallback : UIAbstract
    {
        public override void Show(params object[] param)
        {
            base.Show(param);
        }
    }
}
