using System;

using ConfigMissionTypes;
using PData;
using UI.Model.Rewards;
using UI.Model.Tasks;
using UI.Model.Lots;

namespace UI.Model.Missions
{
  /// <summary>
  /// Model class for sub-missions. It extends Mission logic with possibility to skip the sub-mission.
  /// </summary>
  public class UI_ModelSubMission
  {
    #region Private members
    private eProgressState globalProgressState;
    private eProgressState progressState;
    /// <summary>
    /// The parent is held weakly, so ParentMission returns null once the mission is collected.
    /// </summary>
    private WeakReference parentMission;
    #endregion

    /// <summary>
    /// Create a sub-mission.
    /// </summary>
    /// <param name="parent">Parent mission</param>
    /// <param name="subMissionID">Sub-mission id</param>
    /// <param name="subMissionCondition">Sub-mission condition</param>
    public UI_ModelSubMission(UI_ModelMission parent, uint subMissionID, MissionCondition subMissionCondition)
    {
      this.parentMission = new WeakReference(parent);
      this.SubMissionID = subMissionID;
      this.Description = subMissionCondition.Name;
      this.Task = new UI_ModelMissionTask(subMissionCondition);
      // Each sub-mission gets its own dynamic lot priced for skipping it.
      SkipLot = UI_Model.Lots.InternalLots.CreateDynamic(subMissionCondition.Price);
    }

    #region Public properties
    /// <summary>
    /// SubMission Id - from global mission Id ang SubMissionId together.
    /// </summary>
    public uint SubMissionID
    {
      get; 
      private set;
    }
    /// <summary>
    /// Sub-mission description (for presentation in UI)
    /// </summary>
    public string Description 
    { 
      get; 
      private set;
    }
    /// <summary>
    /// Sub-mission condition - containing a threshold value for mission completion.
    /// </summary>
    public UI_ModelMissionTask Task
    {
      get; 
      private set;
    }

    /// <summary>
    /// Lot for skipping sub-missions
    /// </summary>
    public UI_ModelLot SkipLot
    {
      get;
      private set;
    }

    /// <summary>
    /// Current progress state of the sub-mission.
    /// </summary>
    public eProgressState ProgressState
    {
      get
      {
        return progressState;
      }

      private set
      {
        if (progressState == value)
        {
          return;
        }

        progressState = value;
        if (OnProgressStateChangeEvent != null)
        {
          OnProgressStateChangeEvent(this, value);
        }

      }
    }

    public event Action<UI_ModelSubMission, eProgressState> OnProgressStateChangeEvent;

    public UI_ModelMission ParentMission
    {
      get { return this.parentMission != null ? this.parentMission.Target as UI_ModelMission : null; }
    }

    #endregion

    #region Public methods
    public void MarkAsActive()
    {
      this.globalProgressState = eProgressState.InProgress;
      this.UpdateProgressState();
    }

    public void MarkAsRewarded()
    {
      this.globalProgressState = eProgressState.Rewarded;
      this.UpdateProgressState();
    }

    public void MarkAsNotAvailable()
    {
      this.globalProgressState = eProgressState.NotStarted;
      this.UpdateProgressState();
    }

    #endregion

    public void UpdateData(PData.PData pdata, PData.SubMissionProgress progress, bool forceComplete)
    {
      this.Task.UpdateData(pdata, progress, forceComplete);
      this.UpdateProgressState();

    }

    /// <summary>
    /// The mission-level state wins; only an active mission shows the task's own progress.
    /// </summary>
    private void UpdateProgressState()
    {
      if (globalProgressState == eProgressState.Rewarded)
      {
        ProgressState = eProgressState.Rewarded;
        return;
      }

      if (globalProgressState == eProgressState.NotStarted)
      {
        ProgressState = eProgressState.NotStarted;
        return;
      }

      ProgressState = this.Task.Progress.ProgressState;
    }
  }
}
