/*
 * Models one configured mission with exactly three sub-missions and a reward list. The constructor
 * builds the sub-missions from the config's M1, M2 and M3 conditions, with ids from
 * UI_Model.CalcSubId(missionID, index). The MarkAs methods set the mission's own state and push
 * the matching global state to each sub-mission. UpdateData sends each progress entry to the
 * sub-mission with the same id, along with that sub-mission's CompleteM flag.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ConfigUiTypes;
using ConfigMissionTypes;
using PData;
using UI.Model.Rewards;
using UI.Model.Tasks;
using System;

namespace UI.Model.Missions
{
  public class UI_ModelMission
  {
    /// <summary>
    /// Must match the three config fields M1 to M3 and the three list slots filled in the
    /// constructor.
    /// </summary>
    public const int cSubMissionsCount = 3;

    #region Private members
    /// <summary>
    /// The list starts with three null slots so that the constructor can assign sub-missions by
    /// index.
    /// </summary>
    private List<UI_ModelSubMission> subMissions = new[] { default(UI_ModelSubMission), default(UI_ModelSubMission), default(UI_ModelSubMission) }.ToList();
    private eProgressState progressState;
    #endregion

    #region Public properties
    public UI_ModelMission(uint missionID, ConfigMissionTypes.MissionType mission)
    {
      this.Name = mission.Name;

      this.subMissions[0] = new UI_ModelSubMission(this, UI_Model.CalcSubId(missionID, 0), mission.M1);
      this.subMissions[1] = new UI_ModelSubMission(this, UI_Model.CalcSubId(missionID, 1), mission.M2);
      this.subMissions[2] = new UI_ModelSubMission(this, UI_Model.CalcSubId(missionID, 2), mission.M3);

      Rewards = new UI_ModelRewardList(mission.Reward);
    }

    /// <summary>
    /// Mission name for presentation in UI (will be formatted with localization subsystem).
    /// </summary>
    public string Name
    {
      get; 
      private set;
    }  

    /// <summary>
    /// List of all sub-missions (condition config and player progress). 
    /// </summary>
    public ReadOnlyCollection<UI_ModelSubMission> SubMissions
    {
      get
      {
        return subMissions.AsReadOnly();
      }
    }
    public UI_ModelRewardList Rewards
    {
      get; 
      private set;
    }
    /// <summary>
    /// Event - fired when progress state changes
    /// </summary>
    public event Action<UI_ModelMission, eProgressState> OnProgressStateChangedEvent;
    /// <summary>
    /// Property indicating whether the mission is in progress. A mission is not started if all of the sub mission are not started.
    /// </summary>
    public eProgressState ProgressState
    {
      get
      {
        return progressState;
      }

      // The event fires only when the state changes.
      private set
      {
        if (progressState == value)
        {
          return;
        }

        progressState = value;
        if (OnProgressStateChangedEvent != null)
        {
          OnProgressStateChangedEvent(this, value);
        }

      }
    }


    #endregion


    #region Public methods
    public void MarkAsRewarded()
    {
      // The mission state is set before the sub-missions, so a handler of
      // OnProgressStateChangedEvent still sees the sub-missions' previous states.
      this.ProgressState = eProgressState.Rewarded;
      this.subMissions.ForEach(x => x.MarkAsRewarded());
    }

    public void MarkAsActive()
    {
      this.ProgressState = eProgressState.InProgress;
      this.subMissions.ForEach(x => x.MarkAsActive());
    }

    public void MarkAsNotAvailable()
    {
      this.ProgressState = eProgressState.NotStarted;
      this.subMissions.ForEach(x => x.MarkAsNotAvailable());
    }

    #endregion

    public void UpdateData(PData.PData pdata, MissionProgress progress)
    {
      uint missionId, subMissionId;
      for (int i = 0; i < progress.Progress.Count; ++i)
      {
        // Splits the combined progress id into its mission id and sub-mission index; the index, 0
        // to 2, selects the completion flag.
        UI_Model.CalcId(progress.Progress[i].MissionTypeID, out missionId, out subMissionId);
        bool forceComplete = GetCompleteByIdx(progress, subMissionId);
        // First throws InvalidOperationException if no sub-mission has this combined id.
        var subMission = this.subMissions.First(x => x.SubMissionID == progress.Progress[i].MissionTypeID);
        subMission.UpdateData(pdata, progress.Progress[i], forceComplete);
      }
    }

    /// <summary>
    /// Maps index 0, 1 or 2 to CompleteM1, CompleteM2 or CompleteM3; any other index throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static bool GetCompleteByIdx(MissionProgress progress, uint idx)
    {
      switch (idx)
      {
        case 0: return progress.CompleteM1;
        case 1: return progress.CompleteM2;
        case 2: return progress.CompleteM3;
        default:
          throw new ArgumentOutOfRangeException("idx");
      }
    }
  }
}
