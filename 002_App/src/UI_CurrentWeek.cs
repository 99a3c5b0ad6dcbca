/*
 * Each time it is enabled, shows the current ladder week number and the days left in that week.
 * Days are counted from the ladder start date in the config, given in seconds, to the current UTC
 * span since start.
 */
using UI.Model;
using UI.Model.Common;
using UnityEngine;

public class UI_CurrentWeek : MonoBehaviour
{
    [SerializeField] private UILabel currentWeek;
    [SerializeField] private UILabel daysLeft;

    private void Awake()
    {
    }

    private void OnEnable()
    {
        var limitDate = new System.TimeSpan(0, 0, (int)ScriptableSingleton<App.Game.GameConfigurator>.Instance.GlobalConfigGame.LadderConfig.StartDate);
        var timePassed = UI_ModelTime.UtcSpanFromStart;
        var currentDayOfWeek = timePassed.Days - limitDate.Days;
        // Days left are 7 minus the day within the week, clamped to 0..7. Day 9 gives 9 % 7 = 2,
        // so 5 days left. Day 0 gives 7. A negative day, such as -3, gives 10, which is clamped to
        // 7.
        var daysLeftNumber = Mathf.Clamp(7 - currentDayOfWeek % 7, 0, 7);
        currentWeek.text = string.Format(Language.Get("M_TOPS_WEEK"), UI_Model.Account.Rating.RatingData.WeekNumber);
        daysLeft.text = string.Format(Language.Get("M_TOPS_DAYS_LEFT"), daysLeftNumber);
    }
}
