using UnityEngine;
using UI.Model.Achievements;

namespace Fish2.UI.Common.Notifications
{
    /// <summary>
    /// Popup for a completed achievement rank: the stars run up to the ranks completed before,
    /// then the base progress tween lights this rank's star.
    /// </summary>
    public class UI_NotificationAchievement : Base.UI_NotificationWithProgress<Helpers.UI_ProgressStar>
    {
        public new const string PrefabName = "UI.Notification.Achievement";

        [SerializeField]
        private Helpers.UI_ProgressStar[] stars;

        private int ranksBefore;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            AttachElements(stars);
        }

        public void MountModel(UI_ModelAchievementRank rank)
        {
            ranksBefore = rank.RankIdx;
            UI_ModelAchievement achievement = rank.ParentAchievement;
            caption.text = Language.Get(achievement != null ? achievement.Name : "ACHIEVEMENT");
            description.text = Language.Get(rank.Description);
        }

        public override AbstractGoTweenCollection GetTweensShowProgress()
        {
            return new GoTweenChain()
                .append(new GoTween(this, step * ranksBefore, new GoTweenConfig().intProp(cTweenPropertyName, ranksBefore)))
                .append(base.GetTweensShowProgress());
        }

        public static UI_NotificationAchievement Create(Transform targetDestination, UI_ModelAchievementRank rank)
        {
            UI_NotificationAchievement notification = Spawn<UI_NotificationAchievement>(PrefabName, targetDestination);
            notification.MountModel(rank);
            return notification;
        }
    }
}
