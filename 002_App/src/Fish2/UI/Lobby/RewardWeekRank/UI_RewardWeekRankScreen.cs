/*
 * Shows the player's previous-week division with an animated badge. Opening hides the content,
 * subscribes to the previous-division event and queues a last-week reward request. When the event
 * delivers a division, labels and sprites are filled in and an appear flow plays, which on
 * completion starts an endless hovering loop. Both flows are built once and reused on later
 * openings. Closing rewinds them and unsubscribes; destroying also tears them down.
 */
using App;
using App.Game.Requesting;

using UI.Common;
using UI.Model;
using UI.Model.Ladders;

using UnityEngine;

using Fish2.UI.Lobby.Common.Screens;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style;

namespace Fish2.UI.Lobby.RewardWeekRank
{
    public class UI_RewardWeekRankScreen : UI_Screen
    {
        [SerializeField]
        private UIWidget sun;

        [SerializeField]
        private UISprite rankSprite;

        [SerializeField]
        private UIWidget rankLine;

        [SerializeField]
        private UI_StylizedRibbon divisionLineBack;

        [SerializeField]
        private UILabel weekName;

        [SerializeField]
        private UILabel score;

        [SerializeField]
        private GameObject content;

        private AbstractGoTweenCollection rankAppear;
		
		private AbstractGoTweenCollection rankFly;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
			
			if(rankFly!=null)
			{
				rankFly.destroy();
				rankFly = null;
			}

            if (rankAppear != null)
            {
                rankAppear.destroy();
                rankAppear.setOnCompleteHandler(null);
                rankAppear = null;
            }

            UI_Model.Account.Rating.WhenPrevDivisionChangedEvent -= OnPrevDivisionChanged;
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);

            content.gameObject.SetActive(false);

            UI_Model.Account.Rating.WhenPrevDivisionChangedEvent += OnPrevDivisionChanged;
            Requester.Add<App.Game.Requesting.Requests.R_GetLastWeekReward>();
        }

        private void OnPrevDivisionChanged(UI_ModelDivision division)
        {
            // A null division is logged and the content stays hidden.
            if (division == null)
            {
                Debug.LogError("Prev division is null!");
                return;
            }

            content.gameObject.SetActive(true);

            divisionLineBack.VisualizeDivision(UI_Model.Account.Rating.PrevWeekDivision, eStyleSize.Small);

            // The displayed week is one before the current RatingData week number; week 12 shows
            // as 11.
            weekName.text = string.Format(
                Language.Get("M_TOPS_WEEK"),
                (UI_Model.Account.Rating.RatingData.WeekNumber - 1)
            );

            score.text = UI_Model.Account.Rating.RatingData.PrevWeeklyScore.ToString();

            // Division Wood1 gets a fixed icon instead of its configured one.
            if (UI_Model.Account.Rating.PrevWeekDivision.StaticData.Division == ConfigLadderDivisions.Divisions.Wood1)
            {
                rankSprite.spriteName = "_icon_division_none";
            }
            else
            {
                rankSprite.spriteName = UI_GlobalData.SpriteName(
                    UI_Model.Account.Rating.PrevWeekDivision.UiData.UiIcon,
                    eStyleSize.Big
                );
            }
            rankSprite.MakePixelPerfect();

            // Sets the starting pose for the appear flow: invisible, quarter size and centered,
            // with sun and rank line hidden, so each opening replays from the same state.
            rankSprite.alpha = 0f;
            rankSprite.transform.localScale = Vector3.one * 0.25f;
            rankSprite.transform.localPosition = Vector3.zero;

            sun.alpha = 0f;
            rankLine.alpha = 0f;

            const float FLY_DURATION = 4f;

            if (rankFly == null)
            {
                // Loops forever in ping-pong: over 4 seconds the badge shrinks to 0.93 and moves
                // 10 units down relative to its position, then returns.
                rankFly = new GoTweenFlow(new GoTweenCollectionConfig().setIterations(-1, GoLoopType.PingPong)).
                    insert(0f, new GoTween(rankSprite.transform, FLY_DURATION, new GoTweenConfig().scale(Vector3.one * .93f).setEaseType(GoEaseType.SineIn))).
                    insert(0f, new GoTween(rankSprite.transform, FLY_DURATION, new GoTweenConfig().localPosition(Vector3.down * 10, true).setEaseType(GoEaseType.SineIn)));
            }

            if (rankAppear == null)
            {
                const float DELAY = 1.2f;

                // All three badge tweens start at 1.2 s: elastic scale to full size over 1.5 s,
                // alpha to 1 over 0.75 s, and the sun fading in over 1 s. The rank line fades in
                // at 2 s over 0.2 s, so the flow ends at 2.7 s.
                rankAppear = new GoTweenFlow()
                        .insert(DELAY, new GoTween(rankSprite.transform, 1.5f, new GoTweenConfig().scale(Vector3.one).setEaseType(GoEaseType.ElasticOut)))
                        .insert(DELAY, new GoTween(rankSprite, .75f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.BackOut)))
                        .insert(DELAY, new GoTween(sun, 1f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)))
                        .insert(2f, new GoTween(rankLine, .2f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)));

                // The hover loop starts only after the appear flow completes, so the two do not
                // move the badge at the same time.
                rankAppear.setOnCompleteHandler((x) =>
                {
                    rankFly.restart(true);
                });
            }

            rankAppear.restart(true);
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            // Sun alpha stays at 1 while closed; OnPrevDivisionChanged sets it back to 0 before
            // the next appear.
            sun.alpha = 1f;

            if (rankFly != null)
            {
                rankFly.rewind(true);
            }

            if (rankAppear != null)
            {
                rankAppear.rewind(true);
            }

            // Unsubscribing stops a late event from filling in a closed screen; OnOpen subscribes
            // again.
            UI_Model.Account.Rating.WhenPrevDivisionChangedEvent -= OnPrevDivisionChanged;
        }
    }
}
