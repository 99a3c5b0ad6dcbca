/*
 * Keeps the battle ladder as a container of UI_ModelLadderItem keyed by avatar id, built from
 * protobuf ItemInLadder entries. UpdateWithLadder hands the entries to the container and passes
 * this object as the strategy argument, whose methods give each entry's key and create or refresh
 * its item, then raises OnLadderUpdate with all current items. IsPlayer is computed against
 * currentAvatarId only when an item is created or refreshed, so UpdateAvatar has to run before the
 * ladder data arrives for the flag to be right.
 */
using System.Collections.Generic;
using System;

namespace UI.Model.Battle.Ladder
{
	using Common;
	using PData;
	
	/// <summary>
	/// Model contains with ladders instances
	/// </summary>
	public class UI_ModelLadder :
		IModelContainerModifyStrategy<
			uint, // key type (avatar id)
			UI_ModelLadderItem, // container value type
			AccountCommands.ItemInLadder> // container data entry type
	{
		public Action<IEnumerable<UI_ModelLadderItem>> OnLadderUpdate;

		public UI_ModelLadder ()
		{
			this.leaderContainer.OnContainerUpdatedEvent += HandleContainerUpdatedEvent;
		}

		#region public members
		public IUI_ModelContainer<uint, UI_ModelLadderItem> LeaderContainer {
			get {
				return this.leaderContainer;
			}
		}

		public UI.Model.Blobs.UI_ModelBlob CurrentBlob { get; private set; }

		public int CurrentAvatarId {
			get {
				return this.currentAvatarId;
			}
		}
		#endregion

		~UI_ModelLadder()
		{
			this.leaderContainer.OnContainerUpdatedEvent -= HandleContainerUpdatedEvent;
		}

		void HandleContainerUpdatedEvent (IUI_ModelContainer<uint, UI_ModelLadderItem> items)
		{
		}

		public IEnumerator<UI_ModelLadderItem> GetEnumerator()
		{
			return this.leaderContainer.GetEnumerator();
		}

		public void UpdateAvatar(int avatarId, int blobId)
		{
			this.currentAvatarId = avatarId;
			// The blob id is cast to uint for the lookup in the shared blob container; a negative
			// id wraps to a large unsigned value.
			this.CurrentBlob	= UI_Model.Blobs.Blobs.FindValue((uint)blobId);
		}
		public void UpdateWithLadder (Google.Protobuf.Collections.RepeatedField<AccountCommands.ItemInLadder> input)
		{
			// Null or empty input returns at once, so the previous items stay and no
			// OnLadderUpdate is raised.
			if (input == null || input.Count <= 0)
			{
				return;
			}

			// No PData is passed; UpdateContainerElement here reads only the ladder entry.
			this.leaderContainer.UpdateData (null, input, this);

			if (this.OnLadderUpdate != null)
			{
				this.OnLadderUpdate (this.leaderContainer.Values);
			}
		}

		#region IModelContainerStrategy implementation
		public uint GetContainerKey(AccountCommands.ItemInLadder pdataElement)
		{
			// The signed AvatarID becomes the unsigned container key, the same value
			// CreateContainerValue stores in Avatar.
			return (uint)pdataElement.AvatarID;
		}

		public void UpdateContainerElement(UI_ModelLadderItem value, PData pdata, AccountCommands.ItemInLadder pdataElement)
		{
			value.Avatar		= pdataElement.AvatarID;
			value.Score			= pdataElement.Value;
			value.Nickname		= pdataElement.Name;
			value.Position		= pdataElement.Position;
			value.DivisionRank	= pdataElement.Division;
			// Recomputed on every refresh, so a new currentAvatarId affects only entries refreshed
			// after UpdateAvatar.
			value.IsPlayer		= value.Avatar == this.currentAvatarId;
			// Raised after all fields are set, so subscribers see a fully updated item.
			value.RaiseUpdateEvents();
		}

		public UI_ModelLadderItem CreateContainerValue(AccountCommands.ItemInLadder pdataElement)
		{
			return new UI_ModelLadderItem()
				{
					Avatar				= pdataElement.AvatarID,
					Score				= pdataElement.Value,
					Nickname			= pdataElement.Name,
					Position			= pdataElement.Position,
					DivisionRank		= pdataElement.Division,
					IsPlayer			= pdataElement.AvatarID == this.currentAvatarId,
				};
		}

		public bool CanRemove(uint key, UI_ModelLadderItem value)
		{
			// Returns true for every entry, so this strategy protects no item from removal.
			return true;
		}
		#endregion

		#region private members
		/// <summary>
		/// Stays -1 until UpdateAvatar runs, so before then only an entry with avatar id -1 could
		/// be marked as the player.
		/// </summary>
		private int currentAvatarId		= -1;
		private UI_ModelContainer<uint, UI_ModelLadderItem> leaderContainer = new UI_ModelContainer<uint, UI_ModelLadderItem>();
		#endregion
	}

	public class UI_ModelLadderItem
	{
		public event Action<UI_ModelLadderItem> OnChange;

		#region public member
		public string Nickname {
			get;
			internal set;
		}

		public int Avatar {
			get;
			internal set;
		}

		public int Score {
			get;
			internal set;
		}

		public uint Position {
			get;
			internal set;
		}

		public bool IsPlayer {
			get;
			internal set;
		}

		public ConfigLadderDivisions.Divisions DivisionRank {
			get;
			internal set;
		}
		#endregion

		/// <summary>
		/// UpdateContainerElement calls this after refreshing an item; CreateContainerValue does
		/// not, so a newly built item raises no OnChange.
		/// </summary>
		internal void RaiseUpdateEvents()
		{
			if (this.OnChange != null)
			{
				this.OnChange(this);
			}
		}
	}
}
