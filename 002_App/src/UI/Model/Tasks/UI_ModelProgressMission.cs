namespace UI.Model.Tasks
{
    public class UI_ModelProgressMission : UI_ModelProgress
    {
        public UI_ModelProgressMission(int progressGoal) : base(true, progressGoal)
        {
        }

        /// <summary>
        /// A sub-mission the server marks complete shows the full goal.
        /// </summary>
        public bool UpdateData(PData.PData pdata, PData.SubMissionProgress progressData, bool forceComplete)
        {
            return UpdateDataImpl(forceComplete ? ProgressGoal : (int)progressData.Value);
        }
    }
}
