/*
 * Tracks whether the player has yet to see the current active mission, as a dirty flag that
 * survives restarts through PlayerPrefs. OnStaticDataReady loads the last seen sub-mission ID and
 * subscribes to active-mission changes. Each change records the new ID and notifies listeners, and
 * ResetDirty stores the current ID as seen.
 */
using System;
using UI.Model.Missions;
using UnityEngine;

namespace UI.Model.Mediators.Common
{
    public class UI_MissionsMediator : IDisposable
    {
        public UI_MissionsMediator()
        {
            
        }

        public event Action<bool> OnDirtyFlagChangedEvent;

        public event Action<bool> WhenDirtyFlagChangedEvent
        {
            // New subscribers receive the current flag immediately.
            add { OnDirtyFlagChangedEvent += value; value(IsDirty); }
            remove { OnDirtyFlagChangedEvent -= value;}
        }

        private const string cMissionDirtyFlagName = "missions_dirty";

        private uint activeMissionId;
        private uint lastSawMissionId;

        public bool IsDirty { get { return lastSawMissionId != activeMissionId; } }

        public void OnStaticDataReady()
        {
            // PlayerPrefs.GetInt returns 0 when the key was never saved, which the change handler
            // treats as nothing seen yet.
            lastSawMissionId = (uint)PlayerPrefs.GetInt(UI_MissionsMediator.cMissionDirtyFlagName);
            UI_Model.Missions.WhenActiveMissionChangeEvent += OnActiveMissionChange;
        }

        private void OnActiveMissionChange(UI_ModelMission activeMission)
        {
            if (activeMission != null)
            {
                // The first sub-mission's ID identifies the mission, so the list must not be
                // empty.
                activeMissionId = activeMission.SubMissions[0].SubMissionID;
            }
            else
            {
                activeMissionId = 0;
            }

            // With nothing seen yet, the first active mission is adopted as seen so it does not
            // show as new; listeners are then notified twice.
            if (lastSawMissionId == 0)
            {
                ResetDirty();
            }

            if (OnDirtyFlagChangedEvent != null) OnDirtyFlagChangedEvent.Invoke(this.IsDirty);
        }

        public void ResetDirty()
        {
            lastSawMissionId = activeMissionId;
            PlayerPrefs.SetInt(cMissionDirtyFlagName, (int)lastSawMissionId);
            PlayerPrefs.Save();

            if (OnDirtyFlagChangedEvent != null) OnDirtyFlagChangedEvent.Invoke(this.IsDirty);
        }

        public void Dispose()
        {
            UI_Model.Missions.WhenActiveMissionChangeEvent -= OnActiveMissionChange;
        }
    }
}
