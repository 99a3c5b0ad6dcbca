/*
 * Mirrors the server's packed seed grid into client seed views grouped by cell. A property change
 * on packedSeedsQuads sets HasChanged, and the changed cells are rebuilt by the next FrameUpdate
 * while the arena is active, or on entry into the area of interest after init. Init forces a full
 * rebuild. Each rebuild marks every seed still present with this entity's ID, creates views for
 * new descriptors and then drops the views left unmarked. ExtractSeed hands a view to other code
 * by reparenting it and tagging it with -1, so the next rebuild forgets it without removing it
 * from the arena.
 */
using App.Game.Arena.Model.SeedSpot;
using App.Game.Arena.View;
using AppModel;
using BW;
using Types = BW.Types;
using BW.Extensions;
using Common;
using System.Collections.Generic;
using UnityEngine;
namespace App.Game.Arena.Model
{
    public class SeedSpotModel: EntityModelAbstract, AppModel.ISeedControllerExtension
    {
        /// <summary>
        /// The grid is LENGTH by LENGTH cells, each QUAD_SIZE units wide. Server offsets are scaled
        /// by PRECISION, so an offset of 550 means 5.5 units.
        /// </summary>
        private const int LENGTH = 2;
        private const float PRECISION = 1/100f;
        private const int SIZE = 20;
        private const int QUAD_SIZE = 10;
        private const int MAX_SEED_COUNT = 64;
        private const int QUADS_COUNT = 4;
        private const int MAX_SEEDS_COUNT_PER_QUAD = 16;

        protected Vector3 centerPosition;

        private ConfigSeedTypes.SeedType seedConfig;

        private App.Game.Arena.View.ISeedView seedView;

        private BW.Types.Vector3 seedPositionTemp;

        /// <summary>
        /// Per-cell state indexed [row, column]: the last seed pack, the cell's offset from
        /// centerPosition and the live views keyed by seed descriptor.
        /// </summary>
        private CellData[,] cells;

        /// <summary>
        /// Holds the descriptors to drop after a cell's dictionary has been enumerated, because
        /// removing entries inside the foreach would invalidate the enumerator.
        /// </summary>
        private List<int> seedsToRemove;

        private Dictionary<uint, ConfigSeedTypes.SeedType> configs;


        /// <summary>
        /// Scratch fields reused across calls in place of locals; they carry no meaning from one
        /// call to the next.
        /// </summary>
        private CellData cellDataExtractSeedTemp;

        private CellData cellDataTemp;

        private App.Game.Arena.View.ISeedView seedViewTemp;

        public SeedSpotModel():base()
        {
                
        }

        public AppModel.SeedController ServerSeed
        {
            get;
            set;
        }

        public bool HasChanged
        {
            get;
            private set;
        }

        public override string Type
        {
            get { return "SeedSpot"; }
        }

        public override bool IsStatic
        {
            get { return true; }
        }

        public int SeedsCount
        {
            get;
            private set;
        }

        public Transform Container
        {
            get;
            private set;
        }

        public override bool HasView 
        {
            get { return false; }
        }


        /// <summary>
        /// Builds a fresh 2x2 grid each time the entity is prepared. Cell offsets are
        /// QUAD_SIZE*(index-1), so on each axis index 0 sits at -10 and index 1 at 0 relative to
        /// the center. The cell id packs row and column with MathEx.CreateInt64.
        /// </summary>
        public override void Prepare<T>(T entity)
        {
            base.Prepare(entity);

            seedConfig = null;

            seedView = null;

            seedPositionTemp = Types.Vector3.zero;

            seedsToRemove = new List<int>(MAX_SEEDS_COUNT_PER_QUAD);

                
            cells = new CellData[LENGTH, LENGTH];

            for (int i = 0; i < LENGTH; i++)
            {
                for (int j = 0; j < LENGTH; j++)
                {
                    cells[i, j] = new CellData()
                    {
                        seedPack = new StreamList<int>(),
                        deltaX = QUAD_SIZE * (j-1),
                        deltaZ = QUAD_SIZE * (i-1),
                        id = MathEx.CreateInt64(i, j),
                        seeds = new Dictionary<int, App.Game.Arena.View.ISeedView>(MAX_SEEDS_COUNT_PER_QUAD)
                    };
                }
            }
        }

        /// <summary>
        /// Refreshes the cached SeedController after each server entity update; Update reads the
        /// grid size and the seed packs from it.
        /// </summary>
        public override void EntityUpdate(Entity entity)
        {
            base.EntityUpdate(entity);
            ServerSeed = ServerEntity<SeedController>();
        }

        /// <summary>
        /// Loads the seed configs, creates a named container placed first under the factory
        /// container and records the spot center. It then forces a full rebuild so every server
        /// seed gets a view.
        /// </summary>
        public override void Init(App.Game.Arena.View.IEntityView view)
        {
            base.Init(view);
            configs = ScriptableSingleton<GameConfigurator>.Instance.Seeds;
            Container = new GameObject(entity.entityTypeName + ":" + entity.entityID).transform;
            Container.SetParent(Factory.Container);
            Container.transform.SetAsFirstSibling();
            centerPosition = (Vector3)entity.position;
            Update(true);

        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            if (State.ArenaActive && HasChanged)
            {
                Update();
            }
        }
    
        /// <summary>
        /// Adds a view only if the seed's descriptor is not already in its cell; otherwise it
        /// returns null and leaves SeedsCount unchanged.
        /// </summary>
        public ISeedView SeedAdd(SeedData seed, ITask tween = null)
        {
            CellData cell = cells[seed.i, seed.j];
            if (!cell.seeds.ContainsKey(seed.descriptor))
            {
                return SeedAdd(seed,  cell, tween);
            }
            return null;
        }

        /// <summary>
        /// Example: center.x 100, cell column 0 (deltaX -10) and offsetX 250 give x = 100 - 10 +
        /// 2.5 = 92.5, and y stays 0 from Prepare. seed.type must be a key in configs, or the
        /// lookup throws. The view is tagged with this ID so the next rebuild keeps it.
        /// </summary>
        private ISeedView SeedAdd(SeedData seed, CellData cell, ITask tween = null)
        {
            SeedsCount ++;

            seedPositionTemp.x= centerPosition.x + cell.deltaX+(seed.offsetX*PRECISION);
            seedPositionTemp.z = centerPosition.z + cell.deltaZ + (seed.offsetZ * PRECISION);

            seedConfig = configs[(uint)seed.type];

            seedView = Factory.CreateView("Seed", (int)seedConfig.Type, seedPositionTemp, 
                                                               string.Empty, false, Container, seedConfig, tween) as ISeedView;
            seedView.ContainerID = ID;
            seedView.ArenaEnter();
            cell.seeds.Add(seed.descriptor, seedView);
            return seedView;
        }

        public override void ArenaRemove()
        {
        }

        /// <summary>
        /// Leaving the client arena tears the spot down fully through Dispose.
        /// </summary>
        public override void ClientArenaLeave()
        {
            base.ClientArenaLeave();
            Dispose();
        }

        /// <summary>
        /// Destroying the container also destroys the seed views parented under it, while extracted
        /// views have been reparented and survive. cells is nulled, so Prepare must run again
        /// before any rebuild or extraction.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            SeedsCount = 0;
            if (Container != null)
            {
                Object.Destroy(Container.gameObject);
                Container = null;
            }
            cells = null;
        }

        /// <summary>
        /// Only a change to the packed seed grid marks the spot dirty; the rebuild itself waits for
        /// FrameUpdate or onEnterAoI.
        /// </summary>
        public override void onPropertyChange(string propertyName)
        {
            if ("packedSeedsQuads".Equals(propertyName))
            {
                HasChanged = true;
            }

            base.onPropertyChange(propertyName);
        }

        public override void onEnterAoI(ref EntityEntryBlocker blocker)
        {
            state.AoiIn = true;
            state.AoiOut = false;
            if (state.Init && HasChanged)
            {
                Update();
            }
        }

        public override void onEnterWorld()
        {
            state.WorldIn = true;
            state.WorldOut = false;
        }

        private void Update(bool force = false)
        {
            HasChanged = false;
            for (int i = 0; i < ServerSeed.yLines; i++)
            {
                for (int j = 0; j < ServerSeed.xLines; j++)
                {
                    var seedInfoPacket = ServerSeed.packedSeedsQuads[i][j];
                    cellDataTemp = cells[i, j];
                    // Unless the rebuild is forced, a cell for which CellData.Update returns false
                    // keeps its views untouched.
                    if (!force && !cellDataTemp.Update(seedInfoPacket))
                    {
                        
                        continue;
                    }
                    cellDataTemp.seedPack = seedInfoPacket;

                    // Marks every seed in the pack with this ID and creates views for new
                    // descriptors. The null check lets an empty pack fall through to the sweep,
                    // which then clears all of the cell's views.
                    for (int k = 0; seedInfoPacket != null && k < seedInfoPacket.Count; k++)
                    {
                        SeedData seed = new SeedData(seedInfoPacket[k]);
                        if (!cellDataTemp.seeds.ContainsKey(seed.descriptor))
                        {
                            seedView = SeedAdd(seed, cellDataTemp);
                        }
                        else
                        {
                            seedView = cellDataTemp.seeds[seed.descriptor];
                            seedView.ContainerID = ID;
                        }
                    }
                    seedsToRemove.Clear();
                    // A ContainerID below 1 means the seed was not marked in this pass. Unmarked
                    // seeds (0) are removed from the arena, while extracted seeds (-1) are only
                    // forgotten because another owner now holds the view. Every ID is then reset
                    // to 0, so the next pass must mark each seed again.
                    foreach (KeyValuePair<int, ISeedView> pair in cellDataTemp.seeds)
                    {
                        if (pair.Value.ContainerID < 1)
                        {
                            seedsToRemove.Add(pair.Key);
                            SeedsCount--;
                            if (pair.Value.ContainerID == 0)
                            {
                                pair.Value.ArenaRemove();
                            }
                        }
                        pair.Value.ContainerID = 0;
                    }
                    for (int k = 0; k < seedsToRemove.Count; k++)
                    {
                        cellDataTemp.seeds.Remove(seedsToRemove[k]);
                    }
                   
                    
                }
            }
            cellDataTemp = null;
        }

        /// <summary>
        /// Extracts each descriptor in order and skips those not found, so the result may be
        /// shorter than the input, whose count sets the capacity.
        /// </summary>
        public LightList<App.Game.Arena.View.IEntityView> ExtractSeeds(StreamList<int> seedDescrs)
        {
            int length = seedDescrs.Count;
            LightList<App.Game.Arena.View.IEntityView> seeds = new LightList<App.Game.Arena.View.IEntityView>(length);
            for (int i = 0; i < length; i++)
            {
                seedViewTemp = ExtractSeed(new SeedData(seedDescrs[i]));

                if (seedViewTemp != null)
                {
                    seeds.Add(seedViewTemp);
                }
            }

            return seeds;
        }

        /// <summary>
        /// The view keeps its world position under the factory container. It stays in the cell
        /// dictionary until the next rebuild, which sees -1 and drops it without ArenaRemove;
        /// extracting it again before then returns the same view.
        /// </summary>
        public App.Game.Arena.View.ISeedView ExtractSeed(SeedData seed)
        {
            cellDataExtractSeedTemp = cells[seed.i, seed.j];
            if (cellDataExtractSeedTemp.seeds.ContainsKey(seed.descriptor))
            {
                seedViewTemp = cellDataExtractSeedTemp.seeds[seed.descriptor];
                seedViewTemp.Transform.SetParent(Factory.Container, true);
                seedViewTemp.ContainerID = -1;
                return seedViewTemp;
            }

            return null;
        }
    }
}
