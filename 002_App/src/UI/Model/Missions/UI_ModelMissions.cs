/*
 * Keeps every configured mission ordered by id and uses player data to decide which one is active.
 * OnStaticDataReady creates a UI_ModelMission for each entry in GameConfigurator.Instance.Missions
 * and raises the missions-change event. UpdateData sends progress to the player's current mission,
 * marks earlier missions as rewarded and later ones as not available, then sets ActiveMission. The
 * When events also call a new subscriber at once with the current state.
 */
using System.Collections.Generic;
using PData;
using System;
using ConfigMissionTypes;
using App.Game;
using UI.Model.Lots;
using UI.Model.Tasks;
using UI.Model.Rewards;
using System.Linq;

namespace UI.Model.Missions
{
  public class UI_ModelMissions : IUI_ModelUpdate
  {
    private UI_ModelMission activeMission;
    public UI_ModelMissions()
    {

    }
    #region Private members
    /// <summary>
    /// SortedList keeps missions in ascending id order, and UpdateData treats that order as the
    /// mission sequence.
    /// </summary>
    private SortedList<uint, UI_ModelMission> missionsContainer = new SortedList<uint, UI_ModelMission>();
    #endregion

    #region Properties
    public IList<UI_ModelMission> MissionsContainer
    {
      get { return missionsContainer.Values; }
    }

    public event Action<IList<UI_ModelMission>> OnMissionsChangeEvent;
    public event Action<IList<UI_ModelMission>> WhenMissionsChangeEvent
    {
      add
      {
        this.OnMissionsChangeEvent += value;
        // A subscriber added before static data is ready is not called until OnStaticDataReady
        // raises the event.
        if (missionsContainer.Count > 0)
        {
          value(this.MissionsContainer);
        }
      }
      remove
      {
        this.OnMissionsChangeEvent -= value;
      }
    }

    public UI_ModelMission ActiveMission
    {
      get
      {
        return this.activeMission;
      }

      private set
      {
        // The event fires only when a different mission becomes active.
        if (this.activeMission == value)
        {
          return;
        }

        this.activeMission = value;

        if (OnActiveMissionChangeEvent != null)
        {
          OnActiveMissionChangeEvent(value);
        }
      }
    }

    public event Action<UI_ModelMission> OnActiveMissionChangeEvent;
    public event Action<UI_ModelMission> WhenActiveMissionChangeEvent
    {
      add
      {
        this.OnActiveMissionChangeEvent += value;
        // Calls the new subscriber only if an active mission is already set.
        if (this.activeMission != null)
        {
          value(this.activeMission);
        }
      }
      remove
      {
        this.OnActiveMissionChangeEvent -= value;
      }
    }
    #endregion

    #region IUI_ModelUpdate
    public void OnStaticDataReady(params object[] args)
    {

      foreach (var item in GameConfigurator.Instance.Missions)
      {
        var mission = new UI_ModelMission(item.Key, item.Value);
        missionsContainer.Add(item.Key, mission);
      }

      if (OnMissionsChangeEvent != null)
      {
        OnMissionsChangeEvent(this.MissionsContainer);
      }

    }

    public void UpdateData(PData.PData pdata)
    {
      UI_ModelMission availableMission = null;

      if (pdata.Mission != null)
      {
        UI_ModelMission mission;
        // When the id is unknown, TryGetValue leaves mission null, so the player is treated as
        // having no active mission.
        if (missionsContainer.TryGetValue(pdata.Mission.MissionTypeID, out mission))
        {
          mission.UpdateData(pdata, pdata.Mission);
        }

        availableMission = mission;
      }

      // With no active mission, the index equals Count: every mission is marked rewarded and the
      // second loop does nothing.
      int availableMissionIdx = MissionsContainer.Count;

      if (availableMission != null)
      {
        availableMission.MarkAsActive();
        // Example: with five missions and the active one at index 2, indexes 0 and 1 are marked
        // rewarded and 3 and 4 not available.
        availableMissionIdx = MissionsContainer.IndexOf(availableMission);
      }

      //Update prev missions
      for (int i = 0; i < availableMissionIdx; i++)
      {
        MissionsContainer[i].MarkAsRewarded();
      }

      //Update next missions
      for (int i = availableMissionIdx + 1; i < MissionsContainer.Count; i++)
      {
        MissionsContainer[i].MarkAsNotAvailable();
      }

      if (availableMission != null)
      {
        this.ActiveMission = availableMission;
      }
      else
      {
        // Falls back to the mission with the highest id, the last one; Max throws
        // InvalidOperationException if there are no missions.
        this.ActiveMission = this.missionsContainer[this.missionsContainer.Max(x => x.Key)];
      }
    }
    #endregion

    public UI_ModelSubMission FindSubMission(uint id, uint subId)
    {
      // An unknown mission id throws KeyNotFoundException, and subId must be 0 to 2.
      var m = this.missionsContainer[id];
      return m.SubMissions[(int)subId];
    }
  }
}
