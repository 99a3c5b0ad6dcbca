using System;
using App.Game.Requesting.Requests;
using Fish2.UI.Lobby.Me.Fishes;
using UI.Model.Blobs;
using UI.Model.Skills;
using UnityEngine;

namespace Fish2.UI.Lobby.Common.Widgets
{
    /// <summary>
    /// The two skills of an ability or a bonus-skill pair, each with its upgrade button; the
    /// detailed info (descriptions) shows when the widget is set to show it or forced to.
    /// </summary>
    public class UI_TwinSkillsWidget : global::UI.Common.UI_Behaviour
    {
        [SerializeField]
        private UI_Skill[] skills = new UI_Skill[2];

        [SerializeField]
        private GameObject[] detailedInfo = new GameObject[0];

        [SerializeField]
        private bool showDetailedInfo;

        private bool? forceDetailedInfo;

        /// <summary>
        /// Skill i of the pair gets request i as its upgrade request.
        /// </summary>
        public void MountModel(UI_ModelBlob blob, UI_ModelSkillsCombination model, Func<RequestBase> requestFirst, Func<RequestBase> requestSecond)
        {
            Func<RequestBase>[] requests = { requestFirst, requestSecond };
            for (int i = 0; i < skills.Length && i < requests.Length; i++)
            {
                skills[i].MountModel(blob, model.Skills[i], requests[i]);
            }
            UpdateDetailedInfo();
        }

        public void SetForceDetailedInfo(bool show)
        {
            forceDetailedInfo = show;
            UpdateDetailedInfo();
        }

        public void ClearForceDetailInfo()
        {
            forceDetailedInfo = null;
            UpdateDetailedInfo();
        }

        private void UpdateDetailedInfo()
        {
            bool show = forceDetailedInfo ?? showDetailedInfo;
            foreach (GameObject info in detailedInfo)
            {
                if (info != null)
                {
                    info.SetActive(show);
                }
            }
        }
    }
}
