/*
 * Holds a serialized layered element reference and otherwise only passes validation to its base.
 */
using Fish2.UI.Common.Pools;
using Fish2.UI.Common;
using UI.Common;

namespace Fish2.UI.Lobby.Me.Elements
{
    public class UI_UpgradeSkillButton : UI_Behaviour
    {
        [UnityEngine.SerializeField]
        private UI_LayeredElement layers;

        protected override void Validate()
        {
            base.Validate();
        }
    }
}
