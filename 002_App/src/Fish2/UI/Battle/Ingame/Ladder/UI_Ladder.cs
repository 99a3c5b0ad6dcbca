/*
 * Keeps a vertical ladder of player rows in step with the model's leaderboard. Each update sorts
 * the entries by Position. Rows whose avatar has left are removed, then each entry is placed in
 * the slot matching its rank: an existing row for the avatar is moved, and a missing one is
 * created and made to appear there.
 */
using System;
using Fish2.UI.Common.Pools;
using System.Linq;
using System.Collections.Generic;
using UI.Model;
using UI.Model.Battle.Ladder;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Ladder
{
    public class UI_Ladder : MonoBehaviour
    {
        [SerializeField] private Transform root;
        [SerializeField] private int size = 5;
        /// <summary>
        /// Only the height is used, as the vertical spacing between rows.
        /// </summary>
        [SerializeField] private Vector2 cell = new Vector2(430, 55);

        List<UI_LadderItem> views = new List<UI_LadderItem>();

        /// <summary>
        /// Avatar ids in the latest update, rebuilt each time to test which rows should stay.
        /// </summary>
        HashSet<int> actual = new HashSet<int>();

        void Awake()
        {
            UI_Model.Battle.Leaderboard.OnLadderUpdate += HandleModelLadderUpdate;
        }

        void OnDestroy()
        {
            UI_Model.Battle.Leaderboard.OnLadderUpdate -= HandleModelLadderUpdate;
        }

        Vector3 GetCellPosition(int index)
        {
            // Rows stack downward from the root. Example: index 2 with a cell height of 55 gives y
            // = -110.
            return Vector3.down * (index * cell.y);
        }
        
        void HandleModelLadderUpdate(IEnumerable<UI_ModelLadderItem> d)
        {
            var da = d.ToList();

            // Sorting by Position means the slot index follows rank, whatever order the model
            // sends.
            da.Sort((x, y) => x.Position.CompareTo(y.Position));

            actual.Clear();
            da.ForEach(x => actual.Add(x.Avatar));

            // The index moves forward only when nothing is removed, because RemoveAt shifts the
            // next row into the current slot. Null entries are left in the list.
            for(int i = 0; i < views.Count;)
            {
                var view = views[i];
                if(view != null)
                {
                    if(!actual.Contains(view.GetAvatarId()))
                    {
                        view.Disappear();
                        views.RemoveAt(i);
                        continue;
                    }
                }
                
                i++;
            }

            for(int i = 0; i < da.Count; i++)
            {
                var data = da[i];

                var cellPosition = GetCellPosition(i);

                UI_LadderItem view = null;
                // Rows are matched by avatar id, so a player who changes rank keeps the same row
                // and slides to the new slot.
                view = views.Find(x => x.GetAvatarId() == data.Avatar);

                if(view == null)
                {
                    view = UI_LadderItem.Create(root, data);
                    view.Appear(cellPosition);
                    this.views.Add(view);
                }
                else
                {
                    view.Move(cellPosition);
                }
            }
        }
    }
}
