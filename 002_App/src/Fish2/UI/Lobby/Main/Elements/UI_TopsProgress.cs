/*
 * Shows the local player's ladder panel on the main screen: best weekly score, region flag, social
 * avatar, a week-and-day label, and a link button that is visible only while no social account is
 * linked. All subscriptions, and the ladder list request, depend on `Players.Me` existing when
 * `InitialPrepare` runs. `ClearBeforeDestroy` removes the account-stat handlers unconditionally
 * and the player handlers only when `Me` exists then. The public handlers are for buttons: one
 * opens the tops screen, the other queues a Facebook link request.
 */
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using UI.Model;
using UI.Model.Common;
using UI.Model.Inventory;
using UI.Model.Missions;
using UI.Model.Social;
using UI.Model.Tasks;
using App;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using BelteDex;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
    public class UI_TopsProgress : UI_ElementDepended
    {
        [SerializeField]
        private UILabel currentScore;
        [SerializeField]
        private UITexture currentRegion;

        [SerializeField]
        private UITexture socialAvatar;
        [SerializeField]
        private GameObject buttonSocialLink;

        [SerializeField]
        private UILabel divisionPlace;
        [SerializeField]
        private UISprite divisionIcon;
        [SerializeField]
        private UISprite divisionRibbon;

        //Event Handlers
        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            // Returning here also skips the account-stat subscriptions and the ladder request
            // below, so without a player this panel never updates.
            if (UI_Model.Players.Me == null)
                return;

            UI_Model.Players.Me.WhenMaxWeekScoreChangeEvent += OnScoreMaxWeekChanged;
            UI_Model.Players.Me.WhenSocialDataChangeEvent += OnSocialDataChanged;
            UI_Model.Players.Me.WhenDivisionChangedEvent += OnDivisionChanged;

            UI_Model.Account.Stats.WhenSocialLinkedChangedEvent += OnSocialNetworkLinkChanged;
            UI_Model.Account.Stats.WhenRegionChangedEvent += WhenRegionChanged;

            // Asks the ladders model for the ladder list once the handlers above are in place.
            UI_Model.Ladders.TryRequestLadderList();
        }
        
        private void OnDivisionChanged(UI_ModelPlayer player, ConfigLadderDivisions.Divisions division, ConfigLadderDivisions.Divisions divisionPrev)
        {
            // The division arguments are not used. The icon is hidden, and the label is rebuilt
            // from the rating's week number and the current day of the week.
            divisionIcon.gameObject.SetActive(false);

            // The config's `StartDate` is read as a count of seconds and truncated to int to build
            // the span.
            var weekStartSpan = new System.TimeSpan(0, 0, (int)ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.LadderConfig.StartDate);
            // The day number is the days since the start date, taken mod 7, clamped to 0..7, plus
            // 1. For example, 19 − 3 = 16, 16 mod 7 = 2, so day 3. A negative difference gives a
            // negative remainder in C#, which the clamp turns into day 1.
            var debugDay = Mathf.Clamp((UI_ModelTime.UtcSpanFromStart.Days - weekStartSpan.Days) % 7, 0, 7) + 1;
            divisionPlace.text = string.Format(Language.Get("M_TOPS_WEEK_DAY"), UI_Model.Account.Rating.RatingData.WeekNumber, debugDay);
        }

        private void OnSocialDataChanged(UI_ModelPlayerSocialData socialData)
        {
            // A missing avatar leaves whatever texture is already shown.
            if (socialData.Avatar != null)
            {
                socialAvatar.mainTexture = socialData.Avatar;
            }
        }

        private void WhenRegionChanged(App.Region region, App.Region regionPrevious)
        {
            currentRegion.mainTexture = region.ToTexture();
            // Resizes the widget to the new flag texture's native size.
            currentRegion.MakePixelPerfect();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UI_Model.Account.Stats.WhenSocialLinkedChangedEvent -= OnSocialNetworkLinkChanged;
            UI_Model.Account.Stats.WhenRegionChangedEvent -= WhenRegionChanged;

            if (UI_Model.Players.Me == null)
                return;

            UI_Model.Players.Me.WhenSocialDataChangeEvent -= OnSocialDataChanged;
            UI_Model.Players.Me.WhenDivisionChangedEvent -= OnDivisionChanged;
            UI_Model.Players.Me.WhenMaxWeekScoreChangeEvent -= OnScoreMaxWeekChanged;
        }

        private void OnScoreMaxWeekChanged(uint score)
        {
            currentScore.text = score.ToString();
        }

        private void OnSocialNetworkLinkChanged(bool link)
        {
            // The button is visible only while no social account is linked.
            buttonSocialLink.gameObject.SetActive(!link);
        }

        //Event EXTERNAL Handlers
        public void HandleButtonLeague()
        {
            UI_TagTree.Open(UI_Tag.ScreenTops);
        }

        public void HandleButtonSocialFacebookLink()
        {
            // When `Gizmo` has not started, the click does nothing.
            if (Gizmo.IsStarted)
            {
                Requester.Add<R_FacebookLink>();
            }
        }
    }
}
