/*
 * Common base for every settings row; it adds nothing to the stretchable object.
 */
using Fish2.UI.Common.Elements;

namespace Fish2.UI.Lobby.Settings.Base
{
    public class UI_SettingsItem : UI_StretchableObject
    {
    }
}
