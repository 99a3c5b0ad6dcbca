/*
 * Holds the client-side arena state and updates it each frame. It keeps entities by id, seed
 * spots, abilities, the player avatar and its blobs, one extra state per extra id, a static task
 * list, the camera viewport and statistics. After construction, Configurate must set the avatar
 * and build the extra states, because adding abilities and blobs reads both. Entities then arrive
 * through EntityAdd and EntityUpdate. FrameUpdate ticks abilities, then tasks, then entities,
 * drops entities that have left the world, and aims the camera at the main player blob. Blob
 * events for eaten seeds, mass soak and eaten blobs are routed back here.
 */
namespace App.Game.Arena.Model
{
    using App.Game.Arena.View;
    using BW;
    using BW.Types;
    using Common;
    using ConfigArenaTypes;
    using ConfigGame;
    using global::UI.Model;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class ArenaModel : IDisposable
    {
        /// <summary>
        /// Sets up the containers with preset capacities. It also replaces the static task list
        /// shared by every ArenaModel and puts the statistic timer in slot 0.
        /// </summary>
        public ArenaModel()
        {
            this.Entities = new LightDict<int, IEntityModel>(300, 300);
            this.Abilities = new LightDict<uint, IAbilityModel>(10, 100);
            this.ActiveAbility = new AbilityActiveModel();
            this.FxMassSoaks = new Dictionary<int, StreamList<int>>(30);
            this.FxMassSoakViews = new Dictionary<long, IEntityView>(100);
            this.BlobKnockedBubblesData = new Stack<Tuple<BlobModel, StreamList<long>>>(50);
            this.PlayerAvatar = null;
            this.PlayerAvatarMainBlob = null;
            this.PlayerAvatarBlobs = new List<BlobModel>(20);
            this.Seeds = new LightDict<int, SeedSpotModel>(20, 100);
            // Tasks is static, so building a new ArenaModel discards the previous instance's task
            // list.
            ArenaModel.Tasks = new LightList<ITask>(30);
            // Slot 0 must hold this TaskTimerModel, because TaskStatisticUpdate casts slot 0 back
            // to that type.
            ArenaModel.Tasks[0] = new TaskTimerModel
            {
                tag = "Statistic",
                period = 2
            };
            this.Statistic = new StatisticModel();
            this.ViewPort = new CameraViewPortModel();
            // One ExtraState slot per extra id; ability ids and server extra ids are used directly
            // as indexes into this array.
            int maxcount = 63;
            this.PlayerExtras = new ExtraState[maxcount];
        }

        public global::ConfigArenaTypes.ArenaType Config { get; set; }

        public GameConfigurator Configurator { get { return GameConfigurator.Instance; } }

        // TASK ===================================================================================
        public static LightList<ITask> Tasks { get; private set; }
        // ENTITY
        public LightDict<int, IEntityModel> Entities { get; private set; }
        private LightDict<int, SeedSpotModel> Seeds { get; set; }
        // ABILITIES
        public LightDict<uint, IAbilityModel> Abilities { get; private set; }
        /// <summary>
        /// Links an ability to the extra state with the same id, so the ability's Start, Remove and
        /// Update run when that extra starts, ends or changes. Null is ignored. The id must be
        /// inside PlayerExtras, and Configurate must have filled the slot first.
        /// </summary>
        public IAbilityModel AbilityAdd
        {
            set
            {
                if (value != null)
                {
                    ExtraState extra = this.PlayerExtras[value.ID];
                    extra.onStart += value.Start;
                    extra.onRemove += value.Remove;
                    extra.onUpdate += value.Update;

                    this.Abilities.Add(value.ID, value);
                }
            }
        }
        public event Action<FXSkeletonFishView> OnPlayerEatBlobEvent;
        public Dictionary<int, StreamList<int>> FxMassSoaks { get; set; }
        public Dictionary<long, IEntityView> FxMassSoakViews { get; set; }
        public ExtraState[] PlayerExtras { get; set; }
        public EntitiesContainerModel EntitiesPrepared { get; set; }
        public CameraViewPortModel ViewPort { get; private set; }
        public AvatarModel PlayerAvatar { get; set; }
        public TaskTimerModel TaskStatisticUpdate { get { return (TaskTimerModel)ArenaModel.Tasks[0]; } }
        public IAbilityActiveModel ActiveAbility { get; set; }
        public List<BlobModel> PlayerAvatarBlobs { get; private set; }

        // UI_MODEL
        public StatisticModel Statistic { get; set; }


        public event Action<IEntityModel, LightList<IEntityView>> onSeedsEaten;

        public BlobModel PlayerAvatarMainBlob { get; private set; }


        public Stack<Tuple<BlobModel, StreamList<long>>> BlobKnockedBubblesData { get; private set; }
        /// <summary>
        /// The getter refreshes the statistic before formatting it. It copies the main blob's
        /// active extra flags, or 0 when there is no main blob, and recounts seeds over all seed
        /// spots, skipping empty entries.
        /// </summary>
        public string StatisticInfo
        {
            get
            {
                this.Statistic.FlagsActiveExtras = this.PlayerAvatarMainBlob != null ? this.PlayerAvatarMainBlob.ActiveExtras : 0;
                this.Statistic.SeedsCount = 0;
                foreach (SeedSpotModel seeds in Seeds)
                {
                    if (seeds != null) { this.Statistic.SeedsCount += seeds.SeedsCount; }
                }
                return this.Statistic.ToString() + ", Models :" + Entities.Count;
            }
        }

        /// <summary>
        /// Counts every added entity. A blob whose AvatarID matches the player avatar is marked as
        /// the player's, given the avatar's current movement direction and added to
        /// PlayerAvatarBlobs. Blobs of other players are only logged. Every blob gets event
        /// handlers; seed spots are also stored in Seeds; and every value goes into Entities.
        /// </summary>
        public IEntityModel EntityAdd
        {
            set
            {
                this.Statistic.EntitiesCount++;
                if (value is BlobModel)
                {
                    BlobModel blob = (BlobModel)value;
                    this.Statistic.BlobsCount++;

                    // PlayerAvatar must be set by Configurate before any blob is added, since its
                    // ID is read here.
                    if (blob.AvatarID == this.PlayerAvatar.ID)
                    {
                        blob.OwnerPlayer = true;
                        blob.Direction = this.PlayerAvatar.MovementDirection;
                        this.PlayerAvatarBlobs.Add(blob);
                    }
                    else
                    {
                        DebugX.Log("Streaming: Blob - другой игрок: " + blob.ID);
                    }
                    this.RegisterEventsBlob(blob);
                }
                else if (value is SeedSpotModel)
                {
                    this.Seeds.Add(value.ID, (SeedSpotModel)value);
                }
                this.Entities.Add(value.ID, value);
            }
        }

        /// <summary>
        /// Stores the avatar and arena config and builds one ExtraState for each id from 0 to the
        /// end of PlayerExtras.
        /// </summary>
        public void Configurate(AvatarModel avatar, ArenaType config)
        {
            this.PlayerAvatar = avatar;
            // Clears the movement direction so the first input after entering is compared with
            // zero in PlayerAvatarInputDirectionUpdate.
            this.PlayerAvatar.MovementDirection = BW.Types.Vector3.zero;
            this.Config = config;

            for (uint i = 0; i < this.PlayerExtras.Length; i++)
            {
                try
                {
                    // Each id is looked up on its own, so one failed id does not stop the rest.
                    ConfigExtras.Extra extra = ScriptableSingleton<GameConfigurator>.Instance.ExtrasById[i];
                    this.PlayerExtras[i] = new ExtraState(extra);
                }
                catch (Exception e)
                {
                    // On any exception the slot still gets an ExtraState built with null, so no
                    // slot is left null for AbilityAdd or PlayerExtrasUpdate.
                    Debug.LogError("[ArenaModel] Configurate, can't add player extra by id " + (ConfigExtras.ExtraObjectName)i + "\n" + e);
                    this.PlayerExtras[i] = new ExtraState(null);
                }
            }
        }

        /// <summary>
        /// Unsubscribes avatar property listeners, disposes or clears every container, disposes
        /// each task and the static task list, then nulls the references. The instance cannot be
        /// used after this.
        /// </summary>
        public void Dispose()
        {
            this.PlayerAvatar.OnPropertyChangedEvent.Clear();
            // Clear models
            Entities.Dispose();
            EntitiesPrepared.Dispose();
            Abilities.Dispose();

            FxMassSoaks.Clear();
            FxMassSoakViews.Clear();
            this.PlayerAvatarBlobs.Clear();
            this.Seeds.Dispose();

            // The task list is static, so this also ends the tasks for any code that reads
            // ArenaModel.Tasks until a new ArenaModel is built.
            foreach (ITask task in ArenaModel.Tasks)
            {
                if (task != null) { task.Dispose(); }
            }
            ArenaModel.Tasks.Dispose();

            this.BlobKnockedBubblesData.Clear();
            this.BlobKnockedBubblesData = null;
            this.PlayerExtras = null;
            this.Entities = null;
            this.Abilities = null;
            this.FxMassSoaks = null;
            this.PlayerAvatarBlobs = null;
            this.Seeds = null;
            this.ActiveAbility = null;
            this.PlayerAvatar = null;
            this.PlayerAvatarMainBlob = null;
            this.Statistic = null;
            this.ViewPort = null;
            this.EntitiesPrepared = null;
        }

        /// <summary>
        /// Runs abilities first, then tasks, then entities with camera tracking, then statistics.
        /// </summary>
        public void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            foreach (IAbilityModel ability in this.Abilities) { ability.FrameUpdate(serverTime, clientTime, deltaTime); }

            // A completed task whose Finish returns true is replaced in its slot by its Next task,
            // which chains tasks in one slot. An unfinished task is ticked with deltaTime.
            for (int i = 0; i < ArenaModel.Tasks.Count; i++)
            {
                ITask task = ArenaModel.Tasks[i];
                if (task == null) { continue; }

                if (task.IsComplete)
                {
                    if (task.Finish()) { ArenaModel.Tasks[i] = task.Next; }
                }
                else
                {
                    task.FrameUpdate(deltaTime);
                }
            }

            this.ViewPort.TrackStart();
            IEntityModel entity = null;
            float blobMassSums = 0;
            // Walks entities by index; each one is either removed or updated in a frame, never
            // both.
            for (int i = 0; i < this.Entities.Count; i++)
            {
                entity = this.Entities.GetByIndex(i);
                if (entity == null) { continue; }
                if (!entity.IsStatic)
                {
                    // A non-static entity with no server entity, or one marked WorldOut, is set to
                    // Finish and removed before it gets an update. Static entities skip this
                    // check.
                    if (entity.entity == null || entity.State.WorldOut)
                    {
                        entity.State = App.Game.Model.EntityStateModel.Finish;
                        this.EntityRemove(entity, i);
                        continue;
                    }
                }
                entity.FrameUpdate(serverTime, clientTime, deltaTime);

                if (entity.OwnerPlayer && entity is BlobModel)
                {
                    BlobModel blob = ((BlobModel)entity);
                    blobMassSums += blob.Radius * blob.Radius * 100.0f;
                    // Only the main player blob feeds the viewport, so the camera centres on it.
                    // PlayerAvatarMainBlob is refreshed here, so it stays null until the first
                    // frame that reaches a main blob.
                    if (blob.IsMain)
                    {
                        this.ViewPort.Track(entity.View.Radius, entity.View.Position);
                        this.PlayerAvatarMainBlob = blob;
                    }
                }
            }
            // If no main blob was tracked this frame, IsTarget becomes false and the viewport
            // keeps its last position and size.
            this.ViewPort.TrackStop();

            this.Statistic.Update();
        }

        /// <summary>
        /// Applies the server's list of active extras in two passes. The first starts any extra not
        /// yet started and then updates it. The second removes started extras whose IsModify is
        /// false and clears the flag on the rest for the next call. Each extraID must index inside
        /// PlayerExtras.
        /// </summary>
        public void PlayerExtrasUpdate(StreamList<AppModel.ActiveExtra> extras)
        {
            int extrasCount = extras.Count;
            for (int i = 0; i < extrasCount; i++)
            {
                AppModel.ActiveExtra extra = extras[i];
                ExtraState extraState = this.PlayerExtras[(int)extra.extraID];
                if (!extraState.IsStart) { extraState.Start(extra); }
                extraState.Update(extra);
            }

            // For example, if extras 3 and 5 were running and this update lists only 3, the first
            // pass updates 3 and the second pass removes 5.
            for (int id = 0; id < this.PlayerExtras.Length; id++)
            {
                ExtraState extraState = this.PlayerExtras[id];
                if (extraState.IsStart && !extraState.IsModify)
                {
                    extraState.Remove();
                }
                else
                {
                    extraState.IsModify = false;
                }
            }
        }

        /// <summary>
        /// Undoes EntityAdd. It lowers the counters and removes the entity from Entities by id and
        /// index. For a player blob it also drops the blob from PlayerAvatarBlobs and clears
        /// PlayerAvatarMainBlob if that blob was the main one. It unsubscribes blob events, then
        /// calls ArenaRemove.
        /// </summary>
        private void EntityRemove(IEntityModel entity, int index)
        {
            this.Statistic.EntitiesCount--;
            this.Entities.Remove(entity.ID, index);
            if (entity is BlobModel)
            {
                BlobModel blob = (BlobModel)entity;
                this.Statistic.BlobsCount--;

                if (blob.OwnerPlayer)
                {
                    // Matches by ID; a blob that is not found in the list is skipped.
                    int indexBlob = this.PlayerAvatarBlobs.FindIndex(b => b.ID == entity.ID);
                    if (indexBlob > -1) { this.PlayerAvatarBlobs.RemoveAt(indexBlob); }

                    if (this.PlayerAvatarMainBlob != null && entity.ID == this.PlayerAvatarMainBlob.ID) { this.PlayerAvatarMainBlob = null; }
                }

                this.UnRegisterEventsBlob(blob);
            }
            entity.ArenaRemove();
        }

        /// <summary>
        /// Each blob gets the same shared BlobKnockedBubblesData stack, so every blob pushes to and
        /// reads from one stack.
        /// </summary>
        private void RegisterEventsBlob(BlobModel blob)
        {
            blob.onSeedEaten += OnBlobAteSeeds;
            blob.onMassSoak += OnMassSoak;
            blob.OnBlobEatenEvent += OnBlobEaten;

            // UnRegisterEventsBlob sets this back to null, so a removed blob loses access to the
            // shared stack.
            blob.knockedBubblesData = BlobKnockedBubblesData;
        }

        private void UnRegisterEventsBlob(BlobModel blob)
        {
            blob.onSeedEaten -= OnBlobAteSeeds;
            blob.onMassSoak -= OnMassSoak;
            blob.OnBlobEatenEvent -= OnBlobEaten;

            blob.knockedBubblesData = null;
        }

        /// <summary>
        /// Applies a server entity update to the model with the same id and returns it cast to T.
        /// An unknown id returns default(T), which is null for reference types. A model of another
        /// type makes the cast throw.
        /// </summary>
        public T EntityUpdate<T>(Entity entity) where T : IEntityModel
        {
            IEntityModel entityModel = this.Entities[entity.entityID];
            if (entityModel != null)
            {
                entityModel.EntityUpdate(entity);
                return (T)entityModel;
            }
            return default(T);
        }

        public void OnBlobAteSeeds(BlobModel blob, int seedSpotId, StreamList<int> seedDescr)
        {
            IEntityModel entity = Entities[seedSpotId];
            LightList<IEntityView> seedViews;
            // Seeds are extracted only from a seed spot that exists and is arena-active; otherwise
            // the empty list is used.
            if (entity != null && entity.State.ArenaActive)
            {
                seedViews = ((SeedSpotModel)entity).ExtractSeeds(seedDescr);
            }
            else
            {
                seedViews = LightList<IEntityView>.ZERO;
            }
            // The event fires only when at least one seed view was extracted and someone is
            // subscribed.
            if (seedViews.Count > 0 && this.onSeedsEaten != null)
            {
                this.onSeedsEaten((IEntityModel)blob, seedViews);
            }
        }

        /// <summary>
        /// Reports an eaten blob to the battle UI only when the killer is the player's avatar. The
        /// skeleton view is cast with as, so a view of another type arrives as null.
        /// </summary>
        private void OnBlobEaten(BlobModel blob, int whoEatenId, int avatarKillerId, IEntityView skeletonView)
        {
            if (this.PlayerAvatar.ID == avatarKillerId)
            {
                FXSkeletonFishView playerFishView = skeletonView as FXSkeletonFishView;
                UI_Model.Battle.RisePlayerEatBlob(whoEatenId, playerFishView);
            }
        }

        /// <summary>
        /// Keeps one mass-soak FX per pair of soaking blob and prey blob by comparing this call's
        /// prey ids with the previous call's list for the same target. It creates FX for new prey
        /// and removes FX for prey that has dropped out. For example, old [5, 7] and new [7, 9]
        /// create the FX for 9, remove the one for 5 and leave 7 as it is.
        /// </summary>
        private void OnMassSoak(BlobModel target, StreamList<int> ids)
        {
            StreamList<int> newFx = new StreamList<int>();
            StreamList<int> oldFX = new StreamList<int>();
            if (this.FxMassSoaks.ContainsKey(target.ID)) { oldFX = this.FxMassSoaks[target.ID]; }
            BlobModel huntedModel = null;
            // When there is no previous list, every id is treated as new and the removal pass is
            // skipped.
            bool newFxIsEmpty = oldFX.Count < 1;
            for (int i = 0; i < ids.Count; i++)
            {
                int blobFoodId = ids[i];
                newFx.Add(blobFoodId);
                if (!newFxIsEmpty && oldFX.Contains(blobFoodId)) { continue; }
                // Ids that do not resolve to a BlobModel are still recorded in the new list but
                // get no FX.
                huntedModel = this.Entities[blobFoodId] as BlobModel;
                if (huntedModel != null)
                {
                    // The key packs the target id and the prey id into one long, so each target
                    // and prey pair has its own view.
                    long fxId = MathEx.CreateInt64(target.ID, blobFoodId);
                    if (!this.FxMassSoakViews.ContainsKey(fxId))
                    {
                        IEntityView fxMassSoak = Factory.CreateView("FXMassSoak", BW.Types.Vector2.zero, string.Empty, true, null, target.View, huntedModel.View);
                        this.FxMassSoakViews.Add(fxId, fxMassSoak);
                    }
                    else
                    {
                        // A key that is already present gets no second view; the case is only
                        // logged.
                        Debug.LogError("[ArenaModel] OnMassSoak");
                    }
                }
            }
            if (!newFxIsEmpty)
            {
                for (int i = 0; i < oldFX.Count; i++)
                {
                    // если в предыдущем списке есть FxMassSoak которого нет в новом списке тогда его убираем
                    int blobFoodId = oldFX[i];
                    if (newFx.Contains(blobFoodId)) { continue; }

                    long fxId = MathEx.CreateInt64(target.ID, blobFoodId);
                    if (this.FxMassSoakViews.ContainsKey(fxId))
                    {
                        IEntityView fxMassSoak = this.FxMassSoakViews[fxId];
                        fxMassSoak.ArenaRemove();
                        this.FxMassSoakViews.Remove(fxId);
                    }
                }
            }
            // The new list replaces the old one, so the next call compares against this call's
            // ids.
            this.FxMassSoaks[target.ID] = newFx;
        }

        /// <summary>
        /// Sends input to the server avatar only for the player's own avatar. The local movement
        /// direction and every player blob's Direction change only when MathEx.IsOpposite reports
        /// the new x against the current one. A change in y alone therefore leaves them unchanged.
        /// </summary>
        public void PlayerAvatarInputDirectionUpdate(BW.Types.Vector2 inputDirection)
        {
            if (!this.PlayerAvatar.IsPlayer) { return; }

            this.PlayerAvatar.ServerAvatar.baseMB.input(inputDirection);

            if (MathEx.IsOpposite(inputDirection.x, this.PlayerAvatar.MovementDirection.x))
            {
                this.PlayerAvatar.MovementDirection = new BW.Types.Vector3(inputDirection.x, 0.0f, inputDirection.y);
                List<BlobModel> subblobs = this.PlayerAvatarBlobs;
                for (int i = 0; i < subblobs.Count; i++)
                {
                    subblobs[i].Direction = this.PlayerAvatar.MovementDirection;
                }
            }
        }

        public void ClientEnter()
        {
            Debug.Log("[ARENA MODEL] CLIENT ARENA ENTER");
            this.PlayerAvatar.ClientArenaEnter();
        }

        /// <summary>
        /// Notifies the avatar and then every non-null entity that the client is leaving the arena.
        /// </summary>
        public void CleantLeave()
        {
            Debug.Log("[ARENA MODEL] CLIENT ARENA LEAVE");
            this.PlayerAvatar.ClientArenaLeave();
            foreach (IEntityModel entity in this.Entities)
            {
                if (entity == null) { continue; }
                entity.ClientArenaLeave();
            }
        }

        /// <summary>
        /// Unsubscribes each ability from the same extra state slot that AbilityAdd used, then
        /// empties the ability list. It must run while PlayerExtras is still set, since Dispose
        /// nulls it.
        /// </summary>
        public void AbilitiesClear()
        {
            foreach (IAbilityModel ability in this.Abilities)
            {
                ExtraState extra = this.PlayerExtras[ability.ID];
                extra.onStart -= ability.Start;
                extra.onRemove -= ability.Remove;
                extra.onUpdate -= ability.Update;
            }

            this.Abilities.Clear();
        }
    }
}
