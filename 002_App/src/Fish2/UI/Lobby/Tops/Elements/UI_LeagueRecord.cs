/*
 * Shows a league division header row in the tops list. It draws the division ribbon, sets a
 * sortable object name from the rank, and shows the minimum score only when that score is above
 * zero.
 */
using UI.Model.Ladders;
using UnityEngine;
using Requests = App.Game.Requesting.Requests;
using App.Game.Requesting;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style;


namespace Fish2.UI.Lobby.Tops.Elements
{
    using PathologicalGames;

    public class UI_LeagueRecord : UI_StretchableObject
    {
        public static string PrefabName = "UI.LeagueRecord";

        [SerializeField] private UILabel minScore;
        [SerializeField] private UI_StylizedRibbon ribbon;

        public UI_ModelDivision CurrentModel
        {
            get; private set;
        }

        public void MountModel(UI_ModelDivision model, int score)
        {
            CurrentModel = model;
            ribbon.VisualizeDivision(CurrentModel, eStyleSize.Small);
            // The name is the rank padded to three digits, followed by "_000". For rank 5 this
            // gives "005_000", which comes before that division's player rows such as
            // "005_001_Name".
            name = string.Format("{0:D3}_{1:D3}", model.Rank, 0);
            // A score of zero or less hides the label. The top division always gets 0 from the
            // divisions page.
            if (score > 0)
            {
                minScore.text = string.Format(Language.Get("LADDERS_DIVISION_SCORE_FROM"), score.ToString());
                minScore.enabled = true;
            }
            else
            {
                minScore.enabled = false;
            }
        }
    }
}
