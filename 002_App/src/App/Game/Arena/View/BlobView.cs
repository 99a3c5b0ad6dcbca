using System.Collections.Generic;
using App.Game.Arena.Animation;
using App.Game.Arena.Model;
using ConfigExtras;
using UnityEngine;

namespace App.Game.Arena.View
{
	/// <summary>
	/// View of a fish blob: follows its BlobModel's smoothed position and size, shows the model's
	/// name, region and league to the name tags, and runs one extra view per ability the server
	/// marks active in the blob's extras mask.
	/// </summary>
	public sealed class BlobView : EntityViewAbstract
	{
		[SerializeField] private BlobAnimation anim = null;

		private readonly Dictionary<ExtraObjectName, IBlobExtraView> extras = new Dictionary<ExtraObjectName, IBlobExtraView>();
		private readonly List<ExtraObjectName> extrasStopped = new List<ExtraObjectName>();
		private long extrasMask;

		private BlobModel Model { get; set; }

		public override IAnimation Animation { get { return anim; } }

		public override bool? IsVisible { get { return anim != null ? anim.IsVisible : null; } }

		public int ConfigID { get; private set; }
		public string Nick { get { return Model.Nick; } }
		public Region Region { get { return Model.Region; } }
		public ConfigLadderDivisions.Divisions Division { get { return Model.Division; } }
		public bool OwnerPlayer { get { return Model.OwnerPlayer; } }
		public bool HasViralSpinnerActive { get { return Model.IsViralSpinnerActive(); } }

		public override void StatePrepare()
		{
			base.StatePrepare();
			if (anim != null) anim.StatePrepare();
		}

		public override void StateReset()
		{
			base.StateReset();
			ExtrasStop();
			if (anim != null) anim.StateReset();
			Model = null;
		}

		public override void Init(params object[] param)
		{
			base.Init(param);
			Model = param[0] as BlobModel;
			ConfigID = Model.TypeID ?? 0;
			Radius = Model.Radius;
			Position = Model.Position;
		}

		public override void ArenaEnter()
		{
			base.ArenaEnter();
			if (anim != null) anim.Play("idle");
		}

		public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			base.FrameUpdate(serverTime, clientTime, deltaTime);
			Position = Model.Position;
			Radius = Model.Radius;

			if (extrasMask != Model.ActiveExtras)
			{
				extrasMask = Model.ActiveExtras;
				ExtrasUpdate();
			}
			foreach (var extra in extras.Values)
			{
				extra.FrameUpdate(serverTime, clientTime, deltaTime);
			}
		}

		public override void ClientArenaLeave()
		{
			base.ClientArenaLeave();
			ExtrasStop();
		}

		/// <summary>
		/// Bit n of the mask is the extra whose ExtraObjectName is n; an extra the configs don't
		/// list gets no view.
		/// </summary>
		private void ExtrasUpdate()
		{
			var configurator = ScriptableSingleton<GameConfigurator>.Instance;
			extrasStopped.Clear();
			foreach (var name in extras.Keys)
			{
				if (!Model.IsExtraActive(name)) extrasStopped.Add(name);
			}
			foreach (var name in extrasStopped)
			{
				extras[name].Stop();
				extras.Remove(name);
			}
			for (int bit = 0; bit < (int)ExtraObjectName.Number; bit++)
			{
				var name = (ExtraObjectName)bit;
				uint id;
				string key = name.ToString();
				key = char.ToLower(key[0]) + key.Substring(1);
				if (!Model.IsExtraActive(name) || extras.ContainsKey(name) ||
					configurator.ExtrasIdByName == null || !configurator.ExtrasIdByName.TryGetValue(key, out id))
				{
					continue;
				}
				var extra = Factory.CreateBlobExtraView((uint)name);
				if (extra != null) extras.Add(name, extra.Start(id, this));
			}
		}

		private void ExtrasStop()
		{
			foreach (var extra in extras.Values) extra.Stop();
			extras.Clear();
			extrasMask = 0;
		}
	}
}
