/*
 * Builds the divisions tops page: for each division, a league header followed by one row per
 * player and a closing total row, all spawned from the shared UI pool. The page reacts to ladder
 * and rating events by calling Prepare. Only OnTopsChangedEvent sets the rebuild flag. The other
 * events just refresh the layers, the widths and the scroll position. Spawned rows are kept in two
 * lists so the next rebuild can despawn them.
 */
using System;
using System.Collections.Generic;
using UI.Model;
using UI.Model.Ladders;
using UI.Model.Social;
using UnityEngine;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Tops.Elements;
using Fish2.UI.Common.Utils;
using PathologicalGames;

namespace Fish2.UI.Lobby.Tops.Pages
{
    public class UI_DivisionsPage : UI_Page
    {
        /// <summary>
        /// Layer indices for contentLayers: 0 shows the list and 1 shows the not-ready state.
        /// </summary>
        private int cContentReady = 0;
        private int cContentNotReady = 1;

        /// <summary>
        /// Layer indices for optionLayers: 0 shows current-week stats and 1 shows previous-week
        /// results.
        /// </summary>
        private int cOptionCurrentWeekStats = 0;
        private int cOptionPreviousWeekResults = 1;

        [SerializeField] private UI_UtilsLinkPanel linker;
        [SerializeField] private UI_LayeredElement optionLayers;
        [SerializeField] private UI_LayeredElement contentLayers;
        [SerializeField] private UIWidgetFormator formator;
        [SerializeField] private UIWidget workspace;
        [SerializeField] private UIScrollView scroll;
		[SerializeField] private Texture[] defaultAvatars;

        /// <summary>
        /// Width used for the last layout. A change triggers a stretch instead of a full rebuild.
        /// </summary>
        private int previousWidth;

        private List<UI_LeagueRecord> poolLeagues = new List<UI_LeagueRecord>();
        private List<UI_TopRecord> poolPlayers = new List<UI_TopRecord>();

        /// <summary>
        /// Starts true so the first Prepare that reaches the list builds it.
        /// </summary>
        private bool rebuild = true;

        private void Awake()
        {
        }

        public override void Init()
        {
            base.Init();
            UI_Model.Ladders.OnTopsChangedEvent += TopsRebuild;
            UI_Model.Ladders.OnTopsChangingEvent += TopsPrepare;
            UI_Model.Account.Rating.OnRatingDataChangedEvent += TopsPrepare;
        }

        private void OnDestroy()
        {
            UI_Model.Ladders.OnTopsChangedEvent -= TopsRebuild;
            UI_Model.Ladders.OnTopsChangingEvent -= TopsPrepare;
            UI_Model.Account.Rating.OnRatingDataChangedEvent -= TopsPrepare;
        }

        private void TopsRebuild()
        {
            rebuild = true;
            Prepare();
        }

        private void TopsPrepare()
        {
            Prepare();
        }

        private void TopsPrepare(UI_ModelRating rating)
        {
            Prepare();
        }

        public override void Prepare()
        {
            base.Prepare();
            // Nothing happens while the element is in its default state.
            if (Element.State != default(UI_Element.eState))
            {
                optionLayers.TurnOnOnly(UI_Model.Account.Rating.IsLastWeekRewardReady ? cOptionPreviousWeekResults : cOptionCurrentWeekStats);
				// A true result from TryRequestLadderList shows the not-ready layer. Only a false
				// result goes on to show and build the list.
				if (!UI_Model.Ladders.TryRequestLadderList())
				{
					contentLayers.TurnOnOnly(cContentReady);
					if (rebuild)
					{
						rebuild = false;
						poolLeagues.ForEach(x => x.DespawnSelf());
						poolLeagues.Clear();
						poolPlayers.ForEach(x => x.DespawnSelf());
						poolPlayers.Clear();
						// Anchors are updated first so workspace.width is current before the rows
						// are sized.
						workspace.UpdateAnchors();
						var poolPrefab = PoolManager.Pools["UI DefaultPool"];
						var list = UI_Model.Ladders.DivisionsList;
						var divisionCount = list.Count;
						for (int i = 0; i < divisionCount; i++)
						{
							var kvp = list[i];
							kvp.Value.Refresh();
							var record = poolPrefab.Spawn(UI_LeagueRecord.PrefabName, formator.transform).GetComponent<UI_LeagueRecord>();
							record.AttachToScroll(scroll);
							record.GetComponent<UIWidget>().width = workspace.width;
							// Each header shows the previous division's BorderMinScore as the
							// score needed to enter. The first division gets 0, which hides that
							// label.
							var minScore = i >= 1 ? list[i-1].Value.BorderMinScore : 0;
							record.MountModel(kvp.Value, minScore);
							poolLeagues.Add(record);
							var thisDivision = new List<UI_TopRecord>();
							var divisionPlayersList = kvp.Value.Players;
							var divisionPlayersCount = divisionPlayersList.Count;
							// The loop runs one step more than the player count (j <= count). With
							// 3 players, j = 0..2 mounts player rows and j = 3 mounts the division
							// total row.
							for (int j = 0; j <= divisionPlayersCount; j++)
							{
								var recordPlayer = poolPrefab.Spawn(UI_TopRecord.PrefabName, formator.transform).GetComponent<UI_TopRecord>();
								recordPlayer.AttachToScroll(scroll);
								recordPlayer.StretchForWidth(workspace.width, false);
								if (j < divisionPlayersCount)
								{
									// Each player row gets a randomly chosen default avatar, and
									// position 0, so its rank comes from the division model.
									recordPlayer.MountPlayerModel(divisionPlayersList[j], kvp.Value, j, defaultAvatars[UnityEngine.Random.Range(0, defaultAvatars.Length)], 0);
								}
								else
								{
									recordPlayer.MountDivisionModel(kvp.Value);
								}
								poolPlayers.Add(recordPlayer);
								thisDivision.Add(recordPlayer);
							}
						}
						formator.Reposition();
						previousWidth = workspace.width;
					}
					else if (workspace.width != previousWidth)
					{
						// Without a rebuild, only the width of the existing rows is updated.
						poolPlayers.ForEach(x => x.StretchForWidth(workspace.width, true));
						poolLeagues.ForEach(x => x.StretchForWidth(workspace.width, true));
						previousWidth = workspace.width;
					}

					// This runs after both a rebuild and a plain refresh, so the link panel and
					// the scroll position are always reset while the list is shown.
					linker.UpdateLink();
					scroll.ResetPosition();
					scroll.UpdatePosition();
				}
				else
				{
					contentLayers.TurnOnOnly(cContentNotReady);
				}
            }
        }
        public void HandlePreviousWeekResultsClick()
        {
            UI_TagTree.Open(UI_Tag.ScreenWeekRankReward, true);
        }
    }
}
