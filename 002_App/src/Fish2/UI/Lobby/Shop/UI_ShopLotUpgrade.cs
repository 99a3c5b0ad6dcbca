/*
 * Backs one upgrade lot in the shop that shows a pair of bonus skills. InitialPrepare gets the
 * twin-skills widget from its holder, and MountModel then fills that widget and the lot icon from
 * a bonus-skill combination model.
 */
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Common.Widgets;
using UI.Common;
using UI.Model;

namespace Fish2.UI.Lobby.Shop
{
	using global::UI.Model.Skills;
	using UnityEngine;

	public class UI_ShopLotUpgrade : UI_Behaviour, IUI_ShopLotSortable
	{
		[SerializeField]
		private UISprite lotIcon;
		[SerializeField]
		private UI_Holder twinSkillsHolder;

		/// <summary>
		/// Always 0, so with the shop's descending sort, lots with a higher priority come before
		/// this one.
		/// </summary>
		public int SortPriority
		{
			get{ return 0; }
		}
		public UI_TwinSkillsWidget TwinSkillsWidget
		{
			get;
			private set;
		}

		public UI_ModelBonusSkillsCombination CurrentModel 
		{ 
			get; 
			private set;
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
			// This must run before MountModel, because MountModel calls straight into
			// TwinSkillsWidget.
			TwinSkillsWidget = twinSkillsHolder.GetSpawnedComponent<UI_TwinSkillsWidget>();
		}

		public void MountModel(UI_ModelBonusSkillsCombination model)
		{
			CurrentModel = model;
			// Each lambda reads model.Skills at click time and queues an R_OpenBonusSkill request
			// for skill 0 or skill 1, so the combination needs at least two skills.
			TwinSkillsWidget.MountModel(null, 
				model, 
				() => Requester.Add<R_OpenBonusSkill>(model.Skills[0].SkillID),
				() => Requester.Add<R_OpenBonusSkill>(model.Skills[1].SkillID)
				);

			lotIcon.spriteName = model.UiData.UiIcon;
		}
	}
}
