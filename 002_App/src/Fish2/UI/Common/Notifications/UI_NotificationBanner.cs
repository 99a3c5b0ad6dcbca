using App.Game;
using ConfigBannerTypes;
using UnityEngine;

namespace Fish2.UI.Common.Notifications
{
    /// <summary>
    /// Popup for a battle banner: its config (GameConfigurator.Banners) gives the picture, the
    /// background colour (0xRRGGBBAA) and the localised texts, one per label.
    /// </summary>
    public class UI_NotificationBanner : Base.UI_Notification
    {
        public new const string PrefabName = "UI.Notification.Banner";

        [SerializeField]
        private UISprite picture;

        [SerializeField]
        private UIWidget background;

        [SerializeField]
        private UILabel[] texts;

        public void MountModel(ushort bannerTypeID)
        {
            BannerType banner;
            if (!ScriptableSingleton<GameConfigurator>.Instance.Banners.TryGetValue(bannerTypeID, out banner))
            {
                Debug.LogWarningFormat("[UI_NotificationBanner] no banner {0}", bannerTypeID);
                return;
            }
            if (picture != null)
            {
                picture.spriteName = banner.RESOURCE;
            }
            if (background != null)
            {
                uint c = banner.BGCOLOR;
                background.color = new Color((c >> 24 & 0xff) / 255f, (c >> 16 & 0xff) / 255f, (c >> 8 & 0xff) / 255f, (c & 0xff) / 255f);
            }
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i].text = i < banner.UITEXTS.Count ? Language.Get(banner.UITEXTS[i]) : string.Empty;
            }
        }

        public static UI_NotificationBanner Create(Transform targetDestination, ushort bannerTypeID)
        {
            UI_NotificationBanner notification = Spawn<UI_NotificationBanner>(PrefabName, targetDestination);
            notification.MountModel(bannerTypeID);
            return notification;
        }
    }
}
