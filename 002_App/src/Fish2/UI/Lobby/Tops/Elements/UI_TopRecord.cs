/*
 * Shows one row in a tops list, either a player with position, name, score, region and avatar, or
 * a division summary with its total player count. Each Mount call first calls Dispose, which
 * removes the event handlers of the previous player, so reusing a pooled row never leaves stale
 * subscriptions. While a player is mounted, the row follows that player's social data and
 * last-week division events. ClearBeforeDespawn also calls Dispose before the row goes back to the
 * pool.
 */
using System;
using App;
using App.Game.Requesting;
using ConfigUiTypes;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using PathologicalGames;
using Requests = App.Game.Requesting.Requests;
using UI.Model.Social;
using UnityEngine;
using UI.Model;
using UI.Model.Ladders;
using Fish2.UI.Common.Style;

namespace Fish2.UI.Lobby.Tops.Elements
{
	public class UI_TopRecord : UI_StretchableObject, IDisposable
	{
		public static string PrefabName = "UI.TopRecord";

		[SerializeField] private GameObject contentPlayer;
		[SerializeField] private GameObject contentDivision;
		[SerializeField] private UISprite background;
		[SerializeField] private UILabel divisionPlayers;
		[SerializeField] private UILabel position;
		[SerializeField] private UILabel nickname;
		[SerializeField] private UILabel score;
		[SerializeField] private UITexture avatar;
		[SerializeField] private UITexture region;
        [SerializeField] private UITable table;
        [SerializeField] private UISprite lastWeekLeague;

		/// <summary>
		/// Remembered so SocialDataUpdate can fall back to it when social data is missing or
		/// invalid.
		/// </summary>
		private UnityEngine.Texture DefaultAvatar { get; set; }

		private UI_ModelPlayer ModelPlayer { get; set; }

		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			Dispose();
		}

		public void Dispose()
		{
			// The handlers are removed and the reference is cleared, so calling this twice in a
			// row does nothing the second time.
			if (ModelPlayer != null)
			{
                ModelPlayer.WhenDivisionLastWeekChangedEvent -= DivisionLastWeekUpdate;
				ModelPlayer.WhenSocialDataChangeEvent -= SocialDataUpdate;
                ModelPlayer = null;
            }
		}

		public void SetBackground(bool show)
		{
			background.gameObject.SetActive(show);
		}

		public void MountDivisionModel(UI_ModelDivision division)
		{
			Dispose();
			contentPlayer.SetActive(false);
			contentDivision.SetActive(true);
			divisionPlayers.text = string.Format(Language.Get("LADDERS_DIVISION_TOTAL_PLAYERS"), division.AllPlayersCount);
			// 999 in the position slot puts the total row after that division's player rows when
			// names are compared as strings. For example, "005_999_total" sorts after
			// "005_012_Name".
			name = string.Format("{0:D3}_{1:D3}_{2}", division.Rank, 999, "total");
		}

		public void MountPlayerModel(UI_ModelPlayer modelPlayer, UI_ModelDivision modelDivision, int index, UnityEngine.Texture defaultAvatar, int pos = 0)
		{
			Dispose();
			ModelPlayer = modelPlayer;
			contentPlayer.SetActive(ModelPlayer != null);
			contentDivision.SetActive(false);
			// Even indices (0, 2, 4, ...) show the background, which gives alternating row
			// shading.
			SetBackground(index % 2 == 0);
			if (ModelPlayer != null)
			{
				DefaultAvatar = defaultAvatar;
				var posString = pos.ToString();
				// A pos below 1 means the caller gave no position. Players in the tops group get
				// their real rank as plain digits; the others get a calculated rank shown through
				// the TOPS_CALCULATED_RANK template.
				if (pos < 1)
				{
					if (modelDivision.IsFromTopsGroup(index))
					{
						pos = modelDivision.GetPlayerRank(index);
						posString = pos.ToString();
					}
					else
					{
						pos = modelDivision.GetCalculatedPlayerRank(index);
						posString = String.Format(Language.Get("TOPS_CALCULATED_RANK"),pos);
					}
				}
				position.text = posString;
				avatar.mainTexture = defaultAvatar;
				nickname.text = modelPlayer.Name;
				var StyleName = UI_Singleton<UI_Styles>.Instance.Helper.FontArenaOrange;
				var StyleDefault = UI_Singleton<UI_Styles>.Instance.Helper.FontAquaStyle;

				// The local player's name uses the orange arena font style and everyone else uses
				// the aqua style.
				UI_Singleton<UI_Styles>.Instance.SetupLabelWithStyle(nickname,
					modelPlayer.IsMe ? StyleName : StyleDefault);
				score.text = modelDivision.Score(modelPlayer).ToString();
				// The name is the division rank and position, both padded to three digits,
				// followed by the player name. Rank 2 and position 7 give "002_007_Name".
				name = string.Format("{0:D3}_{1:D3}_{2}", modelDivision.Rank, pos, modelPlayer.Name);
				region.mainTexture = ModelPlayer.Region.ToTexture();
				region.MakePixelPerfect();
                // These handlers are added only for a non-null player, and Dispose removes them.
                modelPlayer.WhenDivisionLastWeekChangedEvent += DivisionLastWeekUpdate;
                modelPlayer.WhenSocialDataChangeEvent += SocialDataUpdate;
			}
			else
			{
				// With no player, index + 1 stands in for the position in the name, and the region
				// texture is cleared.
				name = string.Format("{0:D3}_{1:D3}_{2}", modelDivision.Rank, index + 1, "unknown");
				region.mainTexture = null;
			}
		}

		private void SocialDataUpdate(UI_ModelPlayerSocialData socialData)
		{
			// Valid social data replaces both name and avatar. Otherwise both go back to the model
			// name and the default avatar.
			if (socialData != null && socialData.IsCorrect)
			{
				nickname.text = socialData.Name;
				avatar.mainTexture = socialData.Avatar;
			}
			else
			{
				avatar.mainTexture = DefaultAvatar;
				nickname.text = ModelPlayer.Name;
			}
		}
        private void DivisionLastWeekUpdate(ConfigLadderDivisions.Divisions divisionLastWeek)
        {
            UI_Singleton<UI_Styles>.Instance.SetupDivisionSprite(lastWeekLeague, divisionLastWeek);
        }
	}
}
