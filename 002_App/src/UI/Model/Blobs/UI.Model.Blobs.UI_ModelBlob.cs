/*
 * Models one blob type for the UI: its static config, price lot, active and passive abilities,
 * common skills and the account's ownership of it. The constructor registers the abilities and
 * skills in the shared UI_Model registries, subscribes to each skill's grade change and computes
 * Level; Dispose removes those subscriptions. Ownership is reset by PreUpdateData, filled by
 * UpdateData (reached through UI_ModelBlobUpdateStraregy, keyed by blob type) and turned into
 * IsAvailable by PostUpdateData. In that order, a blob with no entry in the data ends up
 * unavailable unless it is the current ad rental.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System;

namespace UI.Model.Blobs
{
    using Abilities;
	using Ads;
	using Common;
    using Lots;
	using PData;
    using Skills;

	public class UI_ModelBlob :
		IDisposable
	{
		/// <summary>
		/// One static strategy instance is shared by all blob containers.
		/// </summary>
		public static UI_ModelBlobUpdateStraregy BlobsUpdateStrategy = new UI_ModelBlobUpdateStraregy();

		public event Action<UI_ModelBlob, bool> OnAvailableChangedEvent;

		private bool? wasAvailable = null;
		private bool isAvailable;

		public UI_ModelBlob(uint blobTypeID, ConfigBlobTypes.BlobType staticData)
		{
			BlobTypeID = blobTypeID;
			StaticData = staticData;
			Lot = UI_Model.Lots[staticData.PriceLotID];
			// The config must hold at least four BlobExtrasAttributes (0–1 for the active ability,
			// 2–3 for the passive) and one PassiveAbility, or indexing fails.
			ActiveAbility = UI_Model.Abilities.AddAbility (staticData.ActiveAbility, staticData.BlobExtrasAttributes[0], staticData.BlobExtrasAttributes[1]);
			PassiveAbility = UI_Model.Abilities.AddAbility (staticData.PassiveAbility[0], staticData.BlobExtrasAttributes[2], staticData.BlobExtrasAttributes[3]);

			foreach (var skillSubType in staticData.BlobCommonAttributes)
			{
				this.skillsCommon.Add (UI_Model.Skills.FindOrAdd(skillSubType));
			}

			foreach (var skill in ActiveAbility.Skills)
			{
				skill.OnCurrentGradeChangedEvent += OnSkillGradeChanged;
			}
			
			foreach (var skill in PassiveAbility.Skills)
			{
				skill.OnCurrentGradeChangedEvent += OnSkillGradeChanged;
			}

			foreach (var skill in skillsCommon)
			{
				skill.OnCurrentGradeChangedEvent += OnSkillGradeChanged;
			}

			// Run after the subscriptions so Level starts from the grades present at construction.
			this.UpdateLevel ();
		}

		public event Action OnBlobSkillsGradeChangedEvent;

		#region public members
		public bool BuyedAvailable { get; private set; }
		public uint BlobTypeID { get; private set; }
		public uint BlobInvID { get; private set; }

		public ConfigBlobTypes.BlobType StaticData { get; private set; }
		public ConfigUiTypes.CommonUiData UiData
		{
			get { return StaticData.UiData; }
		}
		public UI_ModelLot Lot { get; private set; }
		public UI_ModelAbility ActiveAbility { get; private set; }
		public UI_ModelAbility PassiveAbility { get; private set; }
		public int Level { get; private set; }
		public ReadOnlyCollection<UI_ModelSkill> SkillsCommon
		{
			get
			{
				return this.skillsCommon.AsReadOnly();
			}
		}
		public bool IsAvailable
		{
			get
			{
				return this.isAvailable;
			}

			set
			{
				// Same-value assignments return early, so OnAvailableChangedEvent fires only on a
				// real change.
				if (value == this.isAvailable)
				{
					return;
				}

				this.isAvailable = value;
				if (this.OnAvailableChangedEvent != null)
				{
					this.OnAvailableChangedEvent (this, this.IsAvailable);
				}
			}
		}
		#endregion

		public void UpdateData(PData pdata, BlobEntry pdataElement)
		{
			// A rented entry leaves BuyedAvailable false; availability for it then comes only from
			// the ad rent check.
			this.BuyedAvailable = (pdataElement.IsRent == false);
			this.BlobInvID = pdataElement.BlobInvID;
			// The entry's skills go to the shared skills model; any grade changes return here
			// through OnSkillGradeChanged.
			UI_Model.Skills.UpdateData(pdata, pdataElement.Skills);
		}

		public void PreUpdateData()
		{
			BuyedAvailable = false;
			BlobInvID = 0;
		}

		public void PostUpdateData()
		{
			UpdateAvailableFlag ();
			wasAvailable = isAvailable;
		}

		public void UpdateAvailableFlag()
		{
			// Available if bought, or if this type is the current ad-rented blob and the blob-rent
			// ad is not currently available. Short-circuiting means First runs only when
			// BlobRentInfo is set and its id matches, and an AdsBlobRent ad must exist then.
			IsAvailable =
				(
					BuyedAvailable ||
					(
						UI_Model.Ads.BlobRentInfo != null &&
						BlobTypeID == UI_Model.Ads.BlobRentInfo.CurrentBlobID &&
						!UI_Model.Ads.Ads.First(x => x.AdsTypeID == ConfigAdsTypes.AdsTypeID.AdsBlobRent).IsAvailable
					)
				)
			;
		}

		private void OnSkillGradeChanged(UI_ModelSkill model, int grade)
		{
			// Level is recomputed before the event so handlers read the new value.
			UpdateLevel ();

			if (this.OnBlobSkillsGradeChangedEvent != null)
			{
				this.OnBlobSkillsGradeChangedEvent ();
			}
		}

		private void UpdateLevel()
		{
			// Level is 1 plus the sum of all grades; for example, active grades 2 and 1, passive 0
			// and common 3 give 7.
			this.Level = 1;
			foreach (var skill in ActiveAbility.Skills)
			{
				this.Level += skill.CurrentGradeLevel;
			}
			
			foreach (var skill in PassiveAbility.Skills)
			{
				this.Level += skill.CurrentGradeLevel;
			}

			foreach (var skill in SkillsCommon)
			{
				this.Level += skill.CurrentGradeLevel;
			}
		}

		private List<UI_ModelSkill> skillsCommon = new List<UI_ModelSkill>();
        public void Dispose()
        {
			// Unsubscribes the same three skill groups as the constructor, so a disposed blob
			// stops recomputing Level and raising OnBlobSkillsGradeChangedEvent.
			foreach (var skill in ActiveAbility.Skills)
			{
				skill.OnCurrentGradeChangedEvent -= OnSkillGradeChanged;
			}
			
			foreach (var skill in PassiveAbility.Skills)
			{
				skill.OnCurrentGradeChangedEvent -= OnSkillGradeChanged;
			}
			
			foreach (var skill in skillsCommon)
			{
				skill.OnCurrentGradeChangedEvent -= OnSkillGradeChanged;
			}
        }
	}

	public class UI_ModelBlobUpdateStraregy :
		IModelContainerUpdateStrategy<
			uint, // key type (BlobTypeID)
			UI_ModelBlob, // container value type
			global::PData.BlobEntry> // container data entry type
	{
		#region IModelContainerUpdateStrategy implementation
		/// <summary>
		/// The key is the entry's Type, the blob type id matching BlobTypeID.
		/// </summary>
		public uint GetContainerKey(BlobEntry pdataElement)
		{
			return pdataElement.Type;
		}

		public void UpdateContainerElement(UI_ModelBlob value, PData pdata, BlobEntry pdataElement)
		{
			value.UpdateData (pdata, pdataElement);
		}
		#endregion
	}
}
