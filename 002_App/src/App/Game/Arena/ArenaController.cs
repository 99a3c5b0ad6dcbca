/*
 * Runs one arena session for the local avatar. Configurate stores the protocol and builds mobile
 * input, and Prepare resets per-session state. The IsReady getter is then polled until the server
 * avatar and its in-world blob exist, and it calls Init once to build the model and view and to
 * wire abilities, battle UI, viewport and camera. ClientEnter sets IsActive, which lets
 * FrameUpdate and LateUpdate drive input, model, view, camera and the adding of entities the model
 * has prepared. ClientLeave and Dispose unhook the events and drop the model and view. The class
 * shares state with the static Factory, with UI_Model.Battle and with
 * Protocol.ArenaEntityCreator.Model.
 */
using UnityEngine;
using System;
using AppModel;
using UI.Model;
using System.Collections.Generic;
using Common;
using BW;
using BW.Types;
using App.Net;
using App.Game.Arena.Model;
using App.Game.Arena.View;
using SeedSpot = App.Game.Arena.Model.SeedSpot;
using ConfigExtras;
using ConfigBlobTypes;
using Fish2.UI.Arena.Joystick;

namespace App.Game.Arena
{
	public class ArenaController : IArenaController
	{
		/// <summary>
		/// Null means readiness is still undecided, true means Init succeeded, and false means Init
		/// threw. Once it is non-null, IsReady returns it without retrying, so a failed Init stays
		/// failed until Prepare clears it.
		/// </summary>
		Boolean? wasReady = null;
		Boolean debugMode = false;

		static private Action<AppModel.Avatar> _onAvatarPropertyClanName;
		static private Action<AppModel.Avatar> _onAvatarPropertyPlayerName;

		public ArenaController()
		{
		}

		private Boolean IsReconnect { get; set;}
		/// <summary>
		/// Gates FrameUpdate, FixedUpdate and LateUpdate. ClientEnter sets it, and Prepare and
		/// ClientLeave clear it.
		/// </summary>
		public Boolean IsActive { get; private set;}
		public ArenaModel Model { get; private set;}
		public ArenaView View { get; private set;}
		public IInputController Input { get; private set;}

		private GameProtocol Protocol { get; set;}

		/// <summary>
		/// Returns null while the server avatar or its in-world blob is missing, so callers can
		/// poll every frame. For example, a poll before the server entity is ready returns null; a
		/// later poll that finds the blob runs Init and returns true, or false if Init threw.
		/// </summary>
		public Boolean? IsReady
		{
			get
			{
				if(wasReady != null)
				{
					return wasReady;
				}

				if(!Protocol.Avatar.IsServerEntityReady)
				{
					return wasReady;
				}
				// Checks for the local avatar's own blob that is already in the world, because
				// Init places the viewport on that blob.
				var hasBlob = Protocol.ArenaEntityCreator.Entities
					.ContainsEntity((BlobModel blob) => blob != null && blob.AvatarID ==  Protocol.Avatar.ID && blob.State.WorldIn);

				if(!hasBlob)
				{
					return wasReady;
				}
				Boolean wasInit = false;
				// The finally block records the outcome even when Init throws, so later polls
				// return the stored false instead of running Init again.
				try
				{
					Init();
					wasInit = true;
				}
				catch(Exception e)
				{
					Debug.LogError("[ArenaController] cant set ready state .. " + e);
				}
				finally
				{
					wasReady = wasInit;
				}
				return wasReady;
			}
		}


		public void Configurate(GameProtocol protocol)
		{
			Protocol = protocol;

			// Input is created once per Configurate and reused across sessions. Init ties it to
			// each new model and view.
			Input = new InputMobileController();
			Input.Configurate();
		}

		public void Prepare(Boolean isReconnect, Boolean debugMode = false)
		{
			IsReconnect = isReconnect;
			wasReady = null;
			this.debugMode = debugMode;
			// The shared factory is initialized for every session, and ClientLeave disposes it.
			Factory.Init();
			UI_Model.Battle.Reset();
			IsActive = false;
		}

		/// <summary>
		/// When player version with avatar, client can work 
		/// </summary>
		public void Init()
		{
			Debug.LogFormat("[ArenaController] : Init AvatarID {0} BlobTypeID {1}",
				Protocol.Avatar.ID, Protocol.Avatar.ServerAvatar.blobTypeID);

			var avatar = Protocol.Avatar;
			var type = ScriptableSingleton<GameConfigurator>.Instance.Arenas[avatar.ServerAvatar.arenaTypeID];

			Model = new ArenaModel();
			Model.Configurate(avatar, type);

			// Assigning a new dictionary replaces any earlier handlers. Each handler is keyed by a
			// property name and forwards the avatar's current value to the model or the battle UI.
			avatar.OnPropertyChangedEvent = new Dictionary<string, Action<AppModel.Avatar>>()
			{
				{"activeExtras", (AppModel.Avatar player) =>
						{
							Model.PlayerExtrasUpdate(player.activeExtras);
						}},
				{"consumables", (AppModel.Avatar player) =>
							{
								UI_Model.Battle.Boosters.UpdateWithConsumables(player.consumables);
							}},
				{"killerMarkers", (AppModel.Avatar player) =>
							{
								UI_Model.Battle.Killers.Update(player.killerMarkers);
							}},
			};
			// Initial values are pushed directly here, and below for consumables and killer
			// markers, so the model and UI start from the avatar's current state.
			Model.PlayerExtrasUpdate(avatar.ServerAvatar.activeExtras);

			View = new ArenaView();
			View.Init(Model);

			// The view becomes the factory's frame updater, so every view the factory creates from
			// now on is added to it.
			Factory.FrameUpdater = View;
			Input.Init(Model, View);

			// New entities from the protocol are routed into this model until Dispose sets this
			// back to null.
			Protocol.ArenaEntityCreator.Model = Model;

			// Needs View to exist already, because it reads View.UI.ActiveAbilityButton, and it
			// also sets Input.ActiveAbility.
			BlobAbilityConfigurate(avatar.ServerAvatar.blobTypeID);

			UI_Model.Battle.Init(Model.PlayerExtras, Protocol.ServerTime, IsReconnect);
			UI_Model.Battle.Boosters.UpdateWithConsumables(Model.PlayerAvatar.ServerAvatar.consumables);

			UI_Model.Battle.Killers.Update(Model.PlayerAvatar.ServerAvatar.killerMarkers);
			UI_Model.Battle.Leaderboard.UpdateAvatar(Model.PlayerAvatar.ID, Model.PlayerAvatar.ServerAvatar.blobTypeID);
			UI_Model.Tutorial.UpdateArenaIncompleteSteps(avatar.ServerAvatar.incompleteTutorial);


			var playerBlob = Model.EntitiesPrepared.GetEntity(
				(BlobModel blob) => blob.AvatarID ==  Model.PlayerAvatar.ID && blob.State.WorldIn);
			// The viewport starts at the player blob's size and position, and the camera is then
			// initialized from the viewport.
			Model.ViewPort.Init(playerBlob.ServerEntity<AppModel.Blob>().size, playerBlob.ServerEntity<AppModel.Blob>().position2);
			View.Camera.Init(Model.ViewPort.Size, Model.ViewPort.Position);

			RegisterEvents();
		}

		/// <summary>
		/// The button is reset first. Each passive ability is then created with active false and
		/// added through the AbilityAdd setter, one assignment per ability, followed by the active
		/// ability. The as-cast yields null when the created model is not an IAbilityActiveModel;
		/// in that case the button is not initialized and Input keeps its previous ability.
		/// </summary>
		private void BlobAbilityConfigurate(UInt32 blobTypeId)
		{
			var abilityButton = View.UI.ActiveAbilityButton;
			abilityButton.ResetState();
			var blobType = ScriptableSingleton<GameConfigurator>.Instance.Blobs[blobTypeId];
			for(Int32 i = 0;i < blobType.PassiveAbility.Count; i++)
			{
				String abilityId = blobType.PassiveAbility[i];
				Model.AbilityAdd = Factory.CreateAbilityModel(abilityId, false);
			}

			Model.ActiveAbility = Factory.CreateAbilityModel(blobType.ActiveAbility, true) as IAbilityActiveModel;
			Model.AbilityAdd = Model.ActiveAbility;
			if(Model.ActiveAbility != null)
			{
				abilityButton.Init(Model.ActiveAbility.Config.UiData.UiIcon, Model.ActiveAbility.IsActivationButton);
				Input.ActiveAbility = Model.ActiveAbility;
			}


			BlobAbilityRegisterEvents();
		}

		/// <summary>
		/// Routes each lifecycle event of the active ability to the button.
		/// BlobAbilityUnRegisterEvents removes the same handlers, so both lists must be kept in
		/// step.
		/// </summary>
		private void BlobAbilityRegisterEvents()
		{
			var activeAbility = Model.ActiveAbility;
			if(activeAbility != null)
			{
				var abilityButton = View.UI.ActiveAbilityButton;
				activeAbility.onStart += abilityButton.OnStart;
				activeAbility.onRemove += abilityButton.OnRemove;
				activeAbility.onInteractable += abilityButton.OnInteractable;
				activeAbility.onDurationStart += abilityButton.OnDurationStart;
				activeAbility.onDurationUpdate += abilityButton.OnDurationUpdate;
				activeAbility.onCooldownStart += abilityButton.OnCooldownStart;
				activeAbility.onCooldownUpdate += abilityButton.OnCooldownUpdate;
				activeAbility.onCooldownFinish += abilityButton.OnCooldownFinish;

				activeAbility.onActivate += OnPlayerActivateAbility;
			}
		}

		private void BlobAbilityUnRegisterEvents()
		{
			var activeAbility = Model.ActiveAbility;
			if(activeAbility != null)
			{
				var abilityButton = View.UI.ActiveAbilityButton;
				activeAbility.onStart -= abilityButton.OnStart;
				activeAbility.onRemove -= abilityButton.OnRemove;
				activeAbility.onInteractable -= abilityButton.OnInteractable;
				activeAbility.onDurationStart -= abilityButton.OnDurationStart;
				activeAbility.onDurationUpdate -= abilityButton.OnDurationUpdate;
				activeAbility.onCooldownStart -= abilityButton.OnCooldownStart;
				activeAbility.onCooldownUpdate -= abilityButton.OnCooldownUpdate;
				activeAbility.onCooldownFinish -= abilityButton.OnCooldownFinish;

				activeAbility.onActivate -= OnPlayerActivateAbility;
			}
		}


		private void RegisterEvents()
		{
			Model.onSeedsEaten += OnSeedsEaten;
		}

		/// <summary>
		/// Queues an activate-ability request carrying the ability id and its stream of positions.
		/// </summary>
		void OnPlayerActivateAbility(Byte id, StreamList<BW.Types.Vector3> streamList)
		{
			Requesting.Requester.Add<Requesting.Requests.R_ArenaActivateAbility>(id, streamList);
		}

		/// <summary>
		/// Beyond unhooking events, this clears the model's abilities and drops every queued
		/// request tagged "Arena".
		/// </summary>
		private void UnRegisteEvents()
		{
			Model.onSeedsEaten -= OnSeedsEaten;
			Model.AbilitiesClear();
			BlobAbilityUnRegisterEvents();	
			Requesting.Requester.ClearAllByTag("Arena");
		}

		/// <summary>
		/// A second call while active does nothing. The pinger is reset before the model, input and
		/// view enter.
		/// </summary>
		public void ClientEnter()
		{
			if(IsActive)
			{
				return;
			}
			Pinger.Reset();
			Model.ClientEnter();

			Input.ClientEnter();
			View.ClientEnter();

			IsActive = true;
		}

		public void ClientLeave()
		{
			// The factory is disposed even when the session never became active. The rest of the
			// teardown runs only for an active session.
			Factory.Dispose();
			if(!IsActive)
			{
				return;
			}
			IsActive = false;

			View.ClientLeave();
			Model.CleantLeave();
			Input.ClientLeave();

			UI_Model.Battle.OnClientLeave();
			Dispose();
		}

		/// <summary>
		/// Runs only while both Model and View exist. Because both are then set to null, a repeated
		/// call does nothing.
		/// </summary>
		public void Dispose()
		{
			if(Model != null && View != null)
			{
				UnRegisteEvents();
				Model.Dispose();
				View.Dispose();
				this.Model = null;
				this.View = null;
				Protocol.ArenaEntityCreator.Model = null;
			}
		}

		/// <summary>
		/// Per frame: UI time, input, queued knocked bubbles, model, view and FPS are updated. The
		/// statistics task is then checked, and finally entities the model has prepared are added.
		/// </summary>
		public void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			if(!IsActive)
			{
				return;
			}

			UI_Model.Battle.UpdateTime(serverTime, clientTime, deltaTime);
			Input.FrameUpdate(deltaTime);

			// Pops the queue until it is empty, so each queued knock is handled exactly once.
			while(Model.BlobKnockedBubblesData.Count > 0)
			{
				var data = Model.BlobKnockedBubblesData.Pop();
				BlobKnockedBubbles(data.Item1, data.Item2);
			}

			Model.FrameUpdate(serverTime, clientTime, deltaTime);
			View.FrameUpdate(serverTime, clientTime, deltaTime);

			View.UI.OnFpsUpdate(Model.Statistic.CurrentFps);

			// A finished statistics task is disposed every time, but the debug text is built only
			// in debug mode.
			if(Model.TaskStatisticUpdate.IsComplete)
			{
				Model.TaskStatisticUpdate.Dispose();
				if(debugMode)
				{
					String textDebug = this.Model.StatisticInfo;
					textDebug += this.View.Statistic;
					View.UI.OnStatisticUpdate(textDebug);
				}
			}

			// StartForEach begins a pass, and each ReadyCurrent is handed to EntityAdd while
			// HasReadyEntity holds.
			Model.EntitiesPrepared.StartForEach();
			while(Model.EntitiesPrepared.HasReadyEntity)
			{
				EntityAdd(Model.EntitiesPrepared.ReadyCurrent);
			}
		}

		/// <summary>
		/// Each Int64 in the list is decoded into a SeedData that names its seed spot. Seeds are
		/// skipped when the blob's view is inactive, when the spot is missing, or when the spot is
		/// not arena-active. Added seeds animate from the blob's position.
		/// </summary>
		public void BlobKnockedBubbles(BlobModel blob, StreamList<Int64> bubbles)
		{
			if(!blob.View.Active)
			{
				return;
			}
			for(Int32 i = 0; i < bubbles.Count; i++)
			{
				Int64 seedData = bubbles[i];
				SeedSpot.SeedData seed = new SeedSpot.SeedData(seedData);
				IEntityModel model = Model.Entities[seed.seedSpotId];
				if(model != null)
				{
					if(!model.State.ArenaActive)
					{
						continue;
					}
					(model as SeedSpotModel).SeedAdd(seed, new FxTweenAppearKnockedBubbleView(){StartPosition = blob.View.Position});
				}
			}
		}

		/// <summary>
		/// The view is created inactive, with no init arguments, at the entity's position. The
		/// model is initialized with it, added to the arena and entered, and only then does the
		/// view get the model as its init argument and enter.
		/// </summary>
		private void EntityAdd(IEntityModel model)
		{
			if(model.entity == null)
			{
				throw new NullReferenceException("model.entity is null!!!");
			}
			IEntityView view = (model.HasView) ?
				Factory.CreateView(model.Type, model.TypeID, model.entity.position, String.Empty, false) :
				null;

			model.Init(view);
			Model.EntityAdd = model;
			model.ArenaEnter();
			if(view != null)
			{
				view.Init(new object[] { model });
				view.ArenaEnter();
			}
		}

		public void FixedUpdate(float deltaTime)
		{
			if(!IsActive)
			{
				return;
			}
		}


		public void LateUpdate(float deltaTime)
		{
			if(!IsActive)
			{
				return;
			}
			// Camera targets follow the viewport only when it has a target, but the camera
			// advances every late update.
			if(Model.ViewPort.IsTarget)
			{
				View.Camera.SizeTarget = Model.ViewPort.Size;
				View.Camera.PositionTarget = Model.ViewPort.Position;
			}
			View.Camera.FrameUpdate(deltaTime);
		}

		/// <summary>
		/// Sounds play only when the eater is a blob; the plankton sound also needs the owner
		/// player to have BonusPlanktonSoak active. When the eater is arena-active and the seed
		/// still active, the seed flies toward the eater; otherwise it is removed at once.
		/// </summary>
		public void OnSeedsEaten(IEntityModel entity, LightList<IEntityView> seeds)
		{
			Boolean isActive = entity != null && entity.State.ArenaActive;
			BlobModel blob = entity as BlobModel;
			foreach(var seed in seeds)
			{
				if(blob != null)
				{
					if(seed is PlanktonViewBase)
					{
						if( blob.OwnerPlayer && 
							blob.IsExtraActive(ExtraObjectName.BonusPlanktonSoak))
						{
							AudioController.Play("a_sfx_eat_plankton_boost", entity.View.Position, null);
						}
					}
					else if(seed is BoosterView)
					{
						AudioController.Play("a_sfx_get_bonus", entity.View.Position, null);
					}
					else if(seed is BubbleView)
					{
						AudioController.Play("a_sfx_eat_bubble", entity.View.Position, null);
					}
				}
				if(isActive && seed.Active)
				{
					ITask fx = new FxTweenGravitySeedView(){target = entity.View, view = seed}.Init(2f);
					View.Tasks.Add(fx);
				}
				else
				{
					seed.ArenaRemove();
				}
			}
		}
	}
}
