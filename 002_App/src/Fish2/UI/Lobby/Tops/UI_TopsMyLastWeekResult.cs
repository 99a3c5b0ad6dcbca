/*
 * Shows the player's ladder result for last week by turning on one of three layers, chosen from
 * the rating model: a reward waiting to be claimed, an existing result, or no result. The view is
 * rebuilt each time the component is enabled and each time rating data changes. That event is
 * subscribed in InitialPrepare and removed in ClearBeforeDestroy. The click callback opens the
 * weekly rank reward screen.
 */
using UI.Common;

using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Style;
using Fish2.UI.Common;
using UI.Model.Ladders;
using UI.Model;

namespace Fish2.UI.Lobby.Tops {
	public class UI_TopsMyLastWeekResult : UI_Behaviour {
		#region Inspector variables
		[UnityEngine.SerializeField]
		private UILabel                previousWeekCaption       = default( UILabel );
		[UnityEngine.SerializeField]
		private UILabel                previousDivisionPlace     = default( UILabel );
		[UnityEngine.SerializeField]
		private UI_StylizedRibbon      previousDivisionRibbon    = default( UI_StylizedRibbon );
		[UnityEngine.SerializeField]
		private UI_LayeredElement      layers                    = default( UI_LayeredElement );
		[UnityEngine.SerializeField]
		private UnityEngine.GameObject nonePlaceholder           = default( UnityEngine.GameObject );
		#endregion

		/// <summary>
		/// These are indices into layers, so they must match the order of its layers.
		/// </summary>
		private const int cResultsExists = 0;
		private const int cNoResults     = 1;
		private const int cGetWeekResult = 2;

		protected override void InitialPrepare() {
			base.InitialPrepare();
			UI_Model.Account.Rating.WhenRatingDataChangedEvent += WhenRatingChanged;
		}

		protected override void ClearBeforeDestroy() {
			base.ClearBeforeDestroy();
			UI_Model.Account.Rating.WhenRatingDataChangedEvent -= WhenRatingChanged;
		}

		private void OnEnable() {
			UpdateView();
		}

		private void UpdateView() {
			// We has some rewards to opens
			if( UI_Model.Account.Rating.IsLastWeekRewardReady ) {
				layers.TurnOnOnly( cGetWeekResult );
			} else if( UI_Model.Account.Rating.IsHavePrevWeekResult ) {
				layers.TurnOnOnly( cResultsExists );
				// The caption shows the previous week, which is the current week number minus one.
				// For example, week 12 gives 11.
				previousWeekCaption.text    = string.Format( Language.Get( "TOPS_PREV_WEEK_NAME" ), UI_Model.Account.Rating.RatingData.WeekNumber - 1u );
				UI_ModelDivision division   = UI_Model.Account.Rating.PrevWeekDivision;
				previousDivisionRibbon.VisualizeDivision( division, eStyleSize.Big );
				// Converts the numeric rank to the division enum so it can be compared with None
				// and Wood1.
				var divisionType            = (ConfigLadderDivisions.Divisions)division.Rank;
				// A None division means the player took no part in a league, so skip text is shown
				// instead of a position.
				if( divisionType == ConfigLadderDivisions.Divisions.None ) {
					previousDivisionPlace.text  = Language.Get( "M_TOPS_WEEK_PREVIOUS_LEAGUE_SKIP" );
				} else {
					previousDivisionPlace.text  = string.Format( Language.Get( "M_TOPS_WEEK_PREVIOUS_LEAGUE_RECORD" ), UI_Model.Account.Rating.PrevWeekDivisionPosition );
				}
				// The placeholder appears for both None and Wood1 divisions.
				nonePlaceholder.SetActive( divisionType == ConfigLadderDivisions.Divisions.None || divisionType == ConfigLadderDivisions.Divisions.Wood1 );
			} else {
				layers.TurnOnOnly( cNoResults );
			}
		}

		private void WhenRatingChanged( UI_ModelRating model ) {
			UpdateView();
		}

		#region UI callbacks
		public void HandlePreviousWeekResultsClick() {
			UI_TagTree.Open( UI_Tag.ScreenWeekRankReward, true );
		}
		#endregion
	}

}
