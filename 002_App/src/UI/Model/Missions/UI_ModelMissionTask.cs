using System;
using PData;
using UI.Model.Tasks;
using ConfigMissionTypes;

namespace UI.Model.Missions
{
  /// <summary>
  /// Model wrapper for a mission task. All information about mission progress is stored in Progress property.
  /// </summary>
  public class UI_ModelMissionTask
  {
    #region Public properties
    public UI_ModelMissionTask(MissionCondition condition)
    {
      // The threshold is truncated to int.
      this.Progress = new UI_ModelProgressMission((int)condition.Threshold);
    }

    /// <summary>
    /// Progress of the mission
    /// </summary>
    public UI_ModelProgressMission Progress
    {
      get; 
      private set;
    }
    #endregion

    #region Public methods

    /// <summary>
    /// forceComplete comes from the mission-level CompleteM flag of this sub-mission.
    /// </summary>
    public void UpdateData(PData.PData pdata, PData.SubMissionProgress progress, bool forceComplete)
    {
      this.Progress.UpdateData(pdata, progress, forceComplete);
    }

    #endregion


  }
}
