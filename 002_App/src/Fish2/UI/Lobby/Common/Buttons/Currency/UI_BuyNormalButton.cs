/*
 * A UI_BuyButton variant that adds only a public static prefab name string, and whose Validate
 * just defers to the base class.
 */
namespace Fish2.UI.Lobby.Common.Buttons.Currency
{
    public class UI_BuyNormalButton : UI_BuyButton
    {
        //============================================================================================================================ 
        // CALLBACKS AND EVENTS 
        //============================================================================================================================ 
        protected override void Validate()
        {
            base.Validate();
        }
        //--------------------------------------------------------------------------------------------------------------------

        public static string PrefabName = "UI.Currency.Normal.Button";
    }
}
