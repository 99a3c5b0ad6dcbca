/*
 * Shows one marker per player killer, built from the model's killer container. The first non-empty
 * add batch creates a view for each killer, keyed by nickname. Later add batches are ignored while
 * any marker exists. Removal batches despawn and forget the matching views, and once the
 * dictionary is empty again the next add batch rebuilds it.
 */
using System.Collections.Generic;
using Fish2.UI.Battle.Ingame;
using UI.Model;
using UI.Model.Battle;
using UI.Model.Common;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Ladder
{
    public class UI_PlayerKillers : MonoBehaviour
    {
        private Transform container;
        /// <summary>
        /// Keyed by nickname; a batch holding the same nickname twice would make Dictionary.Add
        /// throw.
        /// </summary>
        private Dictionary<string, UI_IngamePlayerKiller> killers = new Dictionary<string, UI_IngamePlayerKiller>(10);
        
        void Awake()
        {
            // The markers are created as children of this object.
            container = base.transform;

            RegisterEvents();
        }

        void OnDestroy()
        {
            UnRegisterEvents();
        }

        private void RegisterEvents()
        {
            UI_Model.Battle.Killers.OnAdded += KillersAdded;
            UI_Model.Battle.Killers.OnRemoved += KillersRemoved;
        }

        private void UnRegisterEvents()
        {
            UI_Model.Battle.Killers.OnAdded -= KillersAdded;
            UI_Model.Battle.Killers.OnRemoved -= KillersRemoved;
        }

        private void KillersAdded(IUI_ModelContainer<string, UI_ModelPlayerKiller> uiModelContainer, IList<UI_ModelPlayerKiller> uiModelPlayerKillers)
        {
            //Подгружаме только один раз
            if(killers.Count > 0) {return;}

            foreach(var killer in uiModelPlayerKillers)
            {
                var view = UI_IngamePlayerKiller.Create(container, killer);
                killers.Add(killer.Nickname, view);
            }
        }

        /// <summary>
        /// Nicknames with no view are skipped, so removing an unknown killer does nothing.
        /// </summary>
        private void KillersRemoved(IUI_ModelContainer<string, UI_ModelPlayerKiller> uiModelContainer, IList<UI_ModelPlayerKiller> uiModelPlayerKillers)
        {
            foreach(var killer in uiModelPlayerKillers)
            {
                if(killers.ContainsKey(killer.Nickname))
                {
                    killers[killer.Nickname].DespawnSelf();
                    killers.Remove(killer.Nickname);
                }
            }
        }
    }
}
