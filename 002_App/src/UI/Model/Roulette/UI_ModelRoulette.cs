using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UI.Model.Lots;

namespace UI.Model.Roulette
{
	/// <summary>
	/// The player's wheel: the roulette type of the current level, its sectors and how the next
	/// spin is paid (a free spin first, then an ad, else the level's price).
	/// </summary>
	public class UI_ModelRoulette : IUI_ModelUpdate
	{
		/// <summary>
		/// The spin types under the names older callers use; the values are eRouletteSpinType.
		/// </summary>
		public static class eSpinType
		{
			public const eRouletteSpinType free = eRouletteSpinType.Free;
		}

		private List<UI_ModelRouletteLot> lots = new List<UI_ModelRouletteLot>();
		private ConfigRouletteTypes.RouletteType staticData;
		private uint priceLevel;
		private event Action<UI_ModelRoulette> onUpdate;

		/// <summary>
		/// A new handler is called at once with the current state.
		/// </summary>
		public event Action<UI_ModelRoulette> WhenUpdate
		{
			add { onUpdate += value; value(this); }
			remove { onUpdate -= value; }
		}

		/// <summary>
		/// True once player data names a level that has a roulette type with sectors.
		/// </summary>
		public bool IsAvailable { get { return staticData != null && lots.Count > 0; } }
		public int Level { get; private set; }
		public eRouletteSpinType SpinType { get; private set; } = eRouletteSpinType.Undefined;
		public ReadOnlyCollection<UI_ModelRouletteLot> Lots { get { return lots.AsReadOnly(); } }

		/// <summary>
		/// The lot that pays a spin at the current price level; null when the type has no prices.
		/// </summary>
		public UI_ModelLot SpinBuyLot { get; private set; }

		public void OnStaticDataReady(params object[] args)
		{
		}

		public void UpdateData(PData.PData pdata)
		{
			if (pdata.Roulette == null)
				return;

			var roulettes = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Roulettes;
			ConfigRouletteTypes.RouletteType type = null;
			if (roulettes != null)
				roulettes.TryGetValue(pdata.Roulette.Level, out type);

			if (type != staticData)
			{
				staticData = type;
				lots.Clear();
				if (type != null)
				{
					foreach (var lot in type.Lots)
						lots.Add(new UI_ModelRouletteLot(lot));
				}
				SpinBuyLot = null;
			}
			Level = (int)pdata.Roulette.Level;

			if (staticData != null && staticData.LevelPrices.Count > 0 && (SpinBuyLot == null || priceLevel != pdata.Roulette.PriceLevel))
			{
				priceLevel = pdata.Roulette.PriceLevel;
				int index = (int)Math.Min(priceLevel, (uint)staticData.LevelPrices.Count - 1);
				SpinBuyLot = UI_Model.Lots.InternalLots.CreateDynamic(staticData.LevelPrices[index]);
			}

			var ad = UI_Model.Ads[ConfigAdsTypes.AdsTypeID.AdsRoulette];
			if (pdata.Stats != null && pdata.Stats.FreeRouletteRoll > 0)
				SpinType = eRouletteSpinType.Free;
			else if (ad != null && ad.IsAvailable)
				SpinType = eRouletteSpinType.Ads;
			else
				SpinType = eRouletteSpinType.Price;

			if (onUpdate != null)
				onUpdate(this);
		}
	}
}
