/*
 * A UI_BuyButton variant that adds only a public static prefab name string; its Validate simply
 * calls the base class.
 */
namespace Fish2.UI.Lobby.Common.Buttons.Currency 
{   public class UI_BuyTallButton : UI_BuyButton
    {
    //============================================================================================================================ 
    // CALLBACKS AND EVENTS 
    //============================================================================================================================ 
        protected override void Validate()
        {
            base.Validate();
        }
        //--------------------------------------------------------------------------------------------------------------------

        public static string PrefabName = "UI.Currency.Tall.Button";
    }
}
