/*
 * Builds the friends tops page. It shows a connect option until a social account is linked, a
 * not-ready layer while friend data is loading, and otherwise a pooled list of friend rows.
 * Social-link and friends events call Prepare. Only the friends-changed event marks the list for a
 * rebuild. Prepare picks one of three content layers and, when data is ready, rebuilds or
 * stretches the rows and then resets the scroll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Tops.Elements;
using PathologicalGames;
using Requests = App.Game.Requesting.Requests;
using UI.Model;

namespace Fish2.UI.Lobby.Tops.Pages
{
    public class UI_FriendsPage : UI_Page
    {
        /// <summary>
        /// Layer indices for contentLayers: 0 is the list, 1 is loading and 2 is not linked.
        /// </summary>
        private int cContentNotReady = 1;
		private int cContentNotAvailible = 2;
        private int cContentReady = 0;

        /// <summary>
        /// Layer indices for optionLayers: 0 shows the connect option and 1 shows the invite
        /// option.
        /// </summary>
        private int cOptionSocialConnect = 0;
        private int cOptionSocialInvite = 1;

		[UnityEngine.SerializeField] private UI_UtilsLinkPanel linker;
        [UnityEngine.SerializeField] private UI_LayeredElement optionLayers;
        [UnityEngine.SerializeField] private UI_LayeredElement contentLayers;
        [UnityEngine.SerializeField] private UIWidgetFormator formator;
        [UnityEngine.SerializeField] private UIWidget workspace;
        [UnityEngine.SerializeField] private UIScrollView scroll;
		[UnityEngine.SerializeField] private UnityEngine.Texture[] defaultAvatars;

        private int previousWidth;

        private List<UI_TopRecord> poolFriends = new List<UI_TopRecord>();

        private bool rebuild = true;

        private void Awake()
        {
        }

        public override void Init()
        {
            base.Init();
            UI_Model.Account.Stats.OnSocialLinkedChangedEvent += OnSocialLinRefreshedEvent;
            UI_Model.Ladders.OnFriendsChangedEvent += OnFriendsDivisionChanged;
        }

        private void OnDestroy()
        {
            UI_Model.Account.Stats.OnSocialLinkedChangedEvent -= OnSocialLinRefreshedEvent;
            UI_Model.Ladders.OnFriendsChangedEvent -= OnFriendsDivisionChanged;
        }

        private void OnSocialLinRefreshedEvent(bool link)
        {
            if (link)
            {
                UI_Model.Players.TryFriendsUpdate();
            }
            Prepare();
        }

        private void OnFriendsDivisionChanged()
        {
            rebuild = true;
            Prepare();
        }

        private void OnEnable()
        {
            // Rows that already exist are resized to the current workspace width whenever the page
            // becomes active.
            for (int i = 0; i < poolFriends.Count; i++)
            {
                var record = poolFriends[i];
                record.GetComponent<UIWidget>().width = workspace.width;
            }
            scroll.ResetPosition();
        }

        public override void Prepare()
        {
            base.Prepare();

            if (Element.State != default(UI_Element.eState))
            {
				var linked = UI_Model.Account.Stats.IsSocialLinked;
				optionLayers.TurnOnOnly(linked ? cOptionSocialInvite : cOptionSocialConnect);
				// The order of checks matters: no link shows the not-available layer before friend
				// readiness is even checked.
				if (!linked)
				{
					contentLayers.TurnOnOnly(cContentNotAvailible);
				}
                else if (UI_Model.Players.HasReadyFriends)
                {
                    contentLayers.TurnOnOnly(cContentReady);
                    if (rebuild)
                    {
                        poolFriends.ForEach(x => x.DespawnSelf());
                        poolFriends.Clear();
                        workspace.UpdateAnchors();
                        // The number of rows is capped at the rows that fit the workspace height.
                        // For example, a height of 500 with a cell height of 80 gives ceil(6.25) =
                        // 7, so with 20 friends only 7 rows are spawned.
                        var heightInCells = UnityEngine.Mathf.CeilToInt(workspace.height / formator.Cell.y);

                        var model = UI_Model.Ladders.Friends;
                        model.Refresh();
                        var list = model.Players;
                        var listCount = list.Count;
                        var poolPrefab = PoolManager.Pools["UI DefaultPool"];
                        for (int i = 0, len = UnityEngine.Mathf.Min(heightInCells, listCount); i < len; i++)
                        {
                            var record = poolPrefab.Spawn(UI_TopRecord.PrefabName, formator.transform).GetComponent<UI_TopRecord>();
                            record.AttachToScroll(scroll);
                            record.GetComponent<UIWidget>().width = workspace.width;
							// Position i + 1 is passed, so rows are ranked by list order and never
							// use the division rank lookup.
							record.MountPlayerModel(list[i], model, i, defaultAvatars[UnityEngine.Random.Range(0, defaultAvatars.Length)], i + 1);
                            poolFriends.Add(record);
                        }
                        formator.Reposition();
                        previousWidth = workspace.width;
                        rebuild = false;
                    }
                    else if (previousWidth != workspace.width)
                    {
                        poolFriends.ForEach(x => x.StretchForWidth(workspace.width, true));
                        previousWidth = workspace.width;
                    }
                    linker.UpdateLink();
                    scroll.ResetPosition();
                    scroll.UpdatePosition();
                }
                else
                {
                    // Friend data is not ready yet, so an update is requested and the loading
                    // layer is shown. The friends-changed event later marks the list for a
                    // rebuild.
                    UI_Model.Players.TryFriendsUpdate();
                    contentLayers.TurnOnOnly(cContentNotReady);
                }
            }
        }

        public void HandleFriendsInvite()
        {
            App.Game.Requesting.Requester.Add<Requests.R_SocialNetworkFriendsInvite>();
        }
    }
}
