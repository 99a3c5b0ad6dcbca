/*
 * Converts an achievement's progress record into a progress value for the base progress model,
 * counting gotten or rewarded achievements as complete.
 */
using PData;

namespace UI.Model.Tasks {

    public class UI_ModelProgressAchievement : UI_ModelProgress {
        public UI_ModelProgressAchievement(
            bool isHaveProgress,
            int progressGoal      ): base(
                    isHaveProgress,
                    progressGoal
            ) { }

        public bool UpdateData(
            PData.PData pdata,
            PData.AchievementProgress progressData
        ) {
            int currentProgressTemp = (int)progressData.Value;
            // A finished achievement shows the full goal whatever its stored value, e.g. goal 10
            // and value 3 with Gotten set gives 10.
            if (progressData.Gotten || progressData.Rewarded) {
                currentProgressTemp = ProgressGoal;
            }
            // Returns the base update's result.
            return UpdateDataImpl(currentProgressTemp);
        }
    
    }
}
