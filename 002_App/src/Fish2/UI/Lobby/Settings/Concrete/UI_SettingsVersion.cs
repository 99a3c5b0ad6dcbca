/*
 * Settings row for the version entry; it adds no behaviour to the base.
 */
using Fish2.UI.Lobby.Settings.Base;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsVersion : UI_SettingsItem
    {
    }
}
