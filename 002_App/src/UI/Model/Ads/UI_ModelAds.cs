/*
 * Models how many shows each configured ad type has left in its period and its cooldown, refreshed
 * from player data. OnStaticDataReady creates one UI_ModelAd per config entry in a container keyed
 * by AdsTypeID. UpdateData reads the no-ads flag and blob rent info, then finds each known ad's
 * entry in the player list by type and applies it, resetting the ad to a full count when no entry
 * exists. Afterwards it asks every blob in UI_Model.Blobs to recompute its availability flag. The
 * "When" events call a new subscriber at once with the current value.
 */
using UnityEngine;
using System.Collections.Generic;
using UI.Model.Common;
using PData;
using System;

namespace UI.Model.Ads
{
	public class UI_ModelAd
	{
		public ConfigAdsTypes.AdsTypeID AdsTypeID { get { return StaticData.AdsTypeID; } }
		public ConfigAdsTypes.AdsType StaticData { get; private set; }
		/// <summary>
		/// A cooldown is computed from the last show time and the config CooldownPeriod only once
		/// no shows remain; otherwise it is zero.
		/// </summary>
		public TimeSpan CooldownRemaining { get { return ShowRemaining < 1 ? lastShowTime.GetCooldownTime((int)StaticData.CooldownPeriod) : TimeSpan.Zero; } }
		/// <summary>
		/// Example: with CountPerPeriod 3, the ad is charged only when ShowRemaining is 3.
		/// </summary>
		public bool IsCharged { get { return ShowRemaining == StaticData.CountPerPeriod; } }
		public int showRemaining;
		/// <summary>
		/// The event is raised only when the count actually changes.
		/// </summary>
		public int ShowRemaining { get { return showRemaining; } private set { if (value == showRemaining) return; showRemaining = value; if (OnShowRemainingChangedEvent != null) OnShowRemainingChangedEvent(this); } }
		public event Action<UI_ModelAd> OnShowRemainingChangedEvent;
		public event Action<UI_ModelAd> WhenShowRemainingChangedEvent { add { OnShowRemainingChangedEvent += value; value(this); } remove { OnShowRemainingChangedEvent -= value; } }
		public bool IsAvailable { get { return ShowRemaining > 0 && CooldownRemaining >= TimeSpan.Zero; } }

		UI.Model.Common.UI_ModelTime lastShowTime = new UI.Model.Common.UI_ModelTime();

		public UI_ModelAd(ConfigAdsTypes.AdsType staticData)
		{
			StaticData = staticData;
			// The constructor starts the ad at the full per-period count.
			Reset();
		}

		public void UpdateData(int availableCount)
		{
			// Passing zeros for every time component clears the last show time before the count is
			// set.
			lastShowTime.UpdateTime(0, 0, 0, 0);
			ShowRemaining = availableCount;
		}

		public void UpdateData(PData.PData pdata, PData.AdsEntry pdataElement)
		{
			if (pdataElement == null)
			{
				Reset();
				return;
			}
			lastShowTime.UpdateTime(0, 0, 0, (int)pdataElement.LastShowTime);
			// Remaining shows equal CountPerPeriod minus ShowCount. For example, 5 - 2 gives 3.
			ShowRemaining = (int)(StaticData.CountPerPeriod - pdataElement.ShowCount);
		}

		public void Reset()
		{
			UpdateData((int)StaticData.CountPerPeriod);
		}

		public override string ToString()
		{
			return string.Format("AdsTypeID {0} StaticData {1} ShowRemainin {2} CooldownRemaining {3}", AdsTypeID, StaticData, showRemaining, CooldownRemaining);
		}

		public static UI_ModelAdsUpdateStraregy AdsUpdateStrategy = new UI_ModelAdsUpdateStraregy();

	}

	public class UI_ModelAdsUpdateStraregy : UI.Model.Common.IModelContainerCheckModifyStrategy<ConfigAdsTypes.AdsTypeID, UI_ModelAd, PData.AdsEntry>, UI.Model.Common.IModelContainerUpdateStrategy<ConfigAdsTypes.AdsTypeID, UI_ModelAd, PData.AdsEntry>
	{
		public ConfigAdsTypes.AdsTypeID GetContainerKey(PData.AdsEntry pdataElement)
		{
			return pdataElement.AdsTypeID;
		}

		public void UpdateContainerElement(UI_ModelAd value, PData.PData pdata, PData.AdsEntry pdataElement)
		{
			value.UpdateData(pdata, pdataElement);
		}

		/// <summary>
		/// Ad entries are never reported as removable.
		/// </summary>
		public bool CanRemove(ConfigAdsTypes.AdsTypeID key, UI_ModelAd value)
		{
			return false;
		}
	}

	public class UI_ModelAds : IUI_ModelUpdate
	{
		UI.Model.Common.UI_ModelContainer<ConfigAdsTypes.AdsTypeID, UI_ModelAd> ads = new UI.Model.Common.UI_ModelContainer<ConfigAdsTypes.AdsTypeID, UI_ModelAd>();
		public IList<UI_ModelAd> Ads { get { return ads.Values; } }
		public UI_ModelAd this[ConfigAdsTypes.AdsTypeID key] { get { return ads.FindValue(key); } }
		bool isDisabled;
		event Action<bool> oDisabledChangedEvent;
		public event Action<bool> WhenDisabledChangedEvent { add { oDisabledChangedEvent += value; value(IsDisabled); } remove { oDisabledChangedEvent -= value; } }
		public bool IsDisabled { get { return isDisabled; } private set { var isModified = isDisabled == value; isDisabled = value; if (!isModified && oDisabledChangedEvent != null) oDisabledChangedEvent(value); } }
		event Action<IList<UI_ModelAd>> whenAdListChangedEvent;
		public event Action<IList<UI_ModelAd>> WhenAdListChangedEvent { add { whenAdListChangedEvent += value; value(Ads); } remove { whenAdListChangedEvent -= value; } }
		public PData.AdsBlobRent BlobRentInfo { get; private set; }

		public UI_ModelAds()
		{
		}

		public void OnStaticDataReady(params object[] args)
		{
			foreach (var type in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Ads)
			{
				var value = new UI_ModelAd(type);
				ads.Add(value.AdsTypeID, value);
			}
			if (whenAdListChangedEvent != null) whenAdListChangedEvent(Ads);
		}

		public void UpdateData(PData.PData pdata)
		{
			if (pdata == null) return;
			if (pdata.Ads != null)
			{
				IsDisabled = pdata.Ads.NoAds;
				BlobRentInfo = pdata.Ads.AdsBlobRent;
			}
			// Checking that the list exists keeps Find from being called on a missing or empty
			// list. Every ad then gets a null entry and is reset.
			var isExist = pdata.Ads != null && pdata.Ads.List != null && pdata.Ads.List.Count > 0;
			foreach (var value in ads.Values)
			{
				var type = value.AdsTypeID;
				var pdataElement = isExist ? pdata.Ads.List.Find(p => p.AdsTypeID == type) : null;
				// The pdata argument is null because UI_ModelAd's UpdateData does not read it.
				value.UpdateData(null, pdataElement);
			}
			// Blob availability is recomputed only after every ad has been updated.
			foreach(var b in UI_Model.Blobs.Blobs.Values)
			{
				b.UpdateAvailableFlag();
			}
		}
	}
}
