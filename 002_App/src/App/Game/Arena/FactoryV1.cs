/*
 * Implements IFactoryView on top of a Pool. Prepare builds a persistent "Factory" root and loads
 * each configured prefab from Resources. It makes one inactive template per prefab under
 * "Prepared" and validates it, dropping invalid configs from the pool. Init runs Prepare and then
 * adds a "FactoryTemporary" container and initializes the pool with the configured scale. Created
 * views come from the pool, are placed and optionally initialized and activated, and are then
 * registered with FrameUpdater; RemoveView returns them to the pool. Ability models and blob extra
 * views come from lookup tables with default fallbacks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using App.Game.Arena.Model;
using App.Game.Arena.View;
using ConfigExtras;

namespace App.Game.Arena
{
	public class  FactoryV1 : IFactoryView, IDisposable
	{
		/// <summary>
		/// Shared scratch vectors reused by every call. Only x and z are ever written, so y keeps
		/// its initial zero.
		/// </summary>
		static private Vector3 POSITION = Vector3.zero;
		static private BW.Types.Vector3 POSITION_BW = new BW.Types.Vector3();

		/// <summary>
		/// Local views are placed at the parent's origin with unit scale, rotated 90 degrees about
		/// x.
		/// </summary>
		static private Vector3 LOCAL_EULER_ANGLES = new Vector3(90,0,0);
		static private Vector3 LOCAL_POSITION = new Vector3(0f,0f,0f);
		static private Vector3 LOCAL_SCALE = Vector3.one;

		/// <summary>
		/// Maps an extra id to its view constructor. Ids not listed get BlobExtraDefaultView.
		/// </summary>
		static private readonly Dictionary<UInt32, Func<IBlobExtraView>> CreatorBlobExtra =
			new Dictionary<UInt32, Func<IBlobExtraView>>
			{
				{(UInt32)ExtraObjectName.Accelerator, () => new BlobExtraAcceleratorView()},
				{(UInt32)ExtraObjectName.BonusScoreBoost, () => new BlobExtraBonusScoreBoostView()},
				{(UInt32)ExtraObjectName.BonusSpeedBoost, () => new BlobExtraBonusSpeedBoostView()},
				{(UInt32)ExtraObjectName.Invulnerability, () => new BlobExtraInvulnerabilityView()},
				{(UInt32)ExtraObjectName.ConsumableLaserBubble, () => new BlobExtraLaserBubbleView()},
				{(UInt32)ExtraObjectName.ConsumableKineticBubble, () => new BlobExtraKineticBubbleView()},
				{(UInt32)ExtraObjectName.ConsumablePermanentAcceleration, () => new BlobExtraPermanentAccelerationView()},
				{(UInt32)ExtraObjectName.TeleportVortex, () => new BlobExtraTeleportVortexView()},
				{(UInt32)ExtraObjectName.SplitByTailSpeedSlowdown, () => new BlobExtraSplitByTailSpeedSlowdownView()},
				{(UInt32)ExtraObjectName.Hedgehog, () => new BlobExtraHedgehogView()},
				{(UInt32)ExtraObjectName.Jerk, () => new BlobExtraJerkView()},
				{(UInt32)ExtraObjectName.InvulnerabilityBerserk, () => new BlobExtraInvulnerabilityBerserkView()},
				{(UInt32)ExtraObjectName.MagnetField, () => new BlobExtraMagnetFieldView()},
				{(UInt32)ExtraObjectName.Chameleon, () => new BlobExtraBonusSpeedBoostView()},
				{(UInt32)ExtraObjectName.Split, () => new BlobExtraSplitView()},
				{(UInt32)ExtraObjectName.JoinBlobs, () => new BlobExtraJoinBlobsView()},
			};

		/// <summary>
		/// Maps an extra id to a specialized ability model. Other ids fall back to
		/// AbilityActiveModel or AbilityDefaultModel depending on the active flag.
		/// </summary>
		static private readonly Dictionary<UInt32, Func<IAbilityModel>> CreatorAbility =
			new Dictionary<UInt32, Func<IAbilityModel>>
			{
				{(UInt32)ExtraObjectName.Split, () => new AbilitySplitModel()},
				{(UInt32)ExtraObjectName.MagnetSector, () => new AbilityMagnetSectorModel()},
				{(UInt32)ExtraObjectName.Wave, () => new AbilityWaveModel()},
				{(UInt32)ExtraObjectName.Vortex, () => new AbilityVortexModel()},
				{(UInt32)ExtraObjectName.VortexOut, () => new AbilityVortexOutModel()},
				{(UInt32)ExtraObjectName.PlasmaBurst, () => new AbilityPlasmaBurstModel()},
			};

		public FactoryV1()
		{
		}

		public Transform Container
		{
			get;
			private set;
		}
			
		public Transform Parent
		{
			get;
			private set;
		}

		public Transform ContainerPrepared
		{
			get;
			private set;
		}
			
		public Pool Pool
		{
			get;
			private set;
		}
			
		public IFrameUpdater FrameUpdater
		{
			get;
			set;
		}

		public void Configurate()
		{
			// Sets a default updater, which ArenaController later replaces through
			// Factory.FrameUpdater.
			FrameUpdater = new FrameUpdaterDefault();
		}



		public void Init()
		{
			// Prepare must run first, because it creates the Parent and the Pool that the next
			// lines use.
			Prepare();

			Container = new GameObject("FactoryTemporary").transform;
			Container.SetParent(Parent);
			this.Pool.Init(Container, ScriptableSingleton<FactoryConfigurator>.Instance.Scale);
		}


		public void Prepare()
		{
			Parent = new GameObject("Factory").transform;
			// Keeps the root across scene loads until Dispose destroys it together with its child
			// containers.
			UnityEngine.Object.DontDestroyOnLoad(Parent);
			ContainerPrepared = new GameObject("Prepared").transform;
			ContainerPrepared.SetParent(Parent);
			FactoryConfigurator factoryConfigurator = ScriptableSingleton<FactoryConfigurator>.Instance;
			List<FactoryEntityViewConfig> configs = factoryConfigurator.Configs;

			this.Pool = new Pool();
			this.Pool.Configurate(configs);
			foreach(var config in configs)
			{
				Prepare(config.entityId, config, factoryConfigurator.ResourcePath);
			}
		}

		public void Dispose()
		{
			if(Pool != null)
			{
				Pool.Dispose();
				Pool = null;
			}

			if(Parent != null)
			{
				GameObject.DestroyObject(Parent.gameObject);
				Parent = null;
			}
		}

		private void Prepare(string typeId, FactoryEntityViewConfig config, string path)
		{
			var prefab = Resources.Load<GameObject>(path + config.prefabPath);
			config.isValid = prefab != null;
			if(!config.isValid)
			{
				Debug.LogWarning("Cant get prefab by path " + (path + config.prefabPath) + " entityid " + config.entityId);
				return;
			}
			// The pool-made instance becomes the config's template and is kept inactive under the
			// Prepared container.
			var view = Pool.Instantiate(typeId, prefab);

			config.prefab = ((MonoBehaviour) view).gameObject;
			config.prefab.gameObject.SetActive(false);
			config.prefab.transform.SetParent(ContainerPrepared);

			// An existing ComponentCacher is reused, and one is added only when it is missing.
			var cacher = config.prefab.GetComponent<ComponentCacher>();
			if(cacher == null)
			{
				cacher = config.prefab.AddComponent<ComponentCacher>();
			}
			cacher.Init(config.prefab);
			view.Components = cacher;

			view.StatePrepare();
			// An invalid template is destroyed and its config removed from the pool, so later
			// lookups don't offer that entity id.
			if(!view.StateValidate())
			{
				Debug.LogError("[FactoryV1] entity view is not valid " + view.GetType() + " stateValidation is false ; obj " + config.prefab.gameObject.name);
				GameObject.DestroyObject(config.prefab.gameObject);
				Pool.ConfigRemove(config.entityId);
				return;
			}
			view.StateReset();
			config.prefab.name = config.entityId;
		}

		public Boolean HasView(String entityId)
		{
			return Pool != null && Pool.Has(entityId);
		}

		public IAbilityModel CreateAbilityModel(String abilityId, Boolean active)
		{
			var extraInfo = ScriptableSingleton<GameConfigurator>.Instance.ExtrasByName(abilityId);
			Func<IAbilityModel> creator;
			// A missing key leaves creator null, which selects the fallback model below.
			CreatorAbility.TryGetValue((UInt32) extraInfo.ObjectName, out creator);
			IAbilityModel model = creator != null ?
				creator() : (active ? (IAbilityModel) new AbilityActiveModel() : new AbilityDefaultModel());
			model.Configurate(extraInfo);
			// The active flag is set after Configurate, so it applies to the configured model.
			model.IsActive = active;
			return model;
		}

		public IBlobExtraView CreateBlobExtraView(UInt32 id)
		{
			Func<IBlobExtraView> creator;
			if(!CreatorBlobExtra.TryGetValue(id, out creator))
			{
				return new BlobExtraDefaultView();
			}
			return creator();
		}

		public IEntityView CreateView(String entityId, BW.Types.Vector2 position, 
			String name = "", Boolean active = true, Transform parent = null, params object[] init)
		{
			POSITION_BW.x = position.x;
			POSITION_BW.z = position.y;
			return CreateView(entityId, POSITION_BW, name, active, parent, init);
		}

		public IEntityView CreateView(String type, Int32? id, BW.Types.Vector3 position, 
			String name = "", Boolean active = true, Transform parent = null, params object[] init)
		{
			// The entity id combines type and id; for example, type "Bubble" with id 3 gives
			// "Bubble_3", and a null id gives "Bubble".
			String entityId = id != null ? type + "_" + id : type;
			return CreateView(entityId, position, name, active, parent, init);
		}

		public IEntityView CreateLocalView(String entityId, Transform parent,
			Boolean active = true, String name = "", params object[] init)
		{
			// The local transform is reset after parenting, so the view sits on the parent's
			// origin whatever it held in the pool.
			var view  = Pool.Get(entityId);
			view.Transform.SetParent(parent);
			view.Transform.localScale = LOCAL_SCALE;
			view.Transform.localEulerAngles = LOCAL_EULER_ANGLES;
			view.Transform.localPosition = LOCAL_POSITION;

			if(!String.IsNullOrEmpty(name))
			{
				view.Transform.name = name;
			}
			// Init runs only when arguments are passed, and a false active flag leaves Active as
			// the pool returned it.
			if(init != null && init.Length > 0)
			{
				view.Init(init);
			}
			if(active)
			{
				view.Active = true;
			}
			FrameUpdater.Add = view;
			return view;
		}

		public IEntityView CreateView(String entityId, BW.Types.Vector3 position, 
			String name = "", Boolean active = true, Transform parent = null, params object[] init)
		{
			var view  = Pool.Get(entityId);
			// Falls back to Container when no parent is given.
			view.Transform.SetParent(parent != null ? parent : Container);

			POSITION.x = position.x;
			POSITION.z = position.z;

			view.Position = POSITION;
			if(!String.IsNullOrEmpty(name))
			{
				view.Transform.name = name;
			}
			if(init != null && init.Length > 0)
			{
				view.Init(init);
			}
			if(active)
			{
				view.Active = true;
			}

			FrameUpdater.Add = view;
			return view;
		}

		/// <summary>
		/// Hands the view back to the pool for reuse.
		/// </summary>
		public void RemoveView(IEntityView view)
		{
			Pool.Set(view);
		}
	}
}
