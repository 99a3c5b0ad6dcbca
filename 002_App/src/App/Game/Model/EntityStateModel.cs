/*
 * Tracks an entity's client lifecycle as a set of nullable flags: defined, prepared, init, in and
 * out of the world, the area of interest and the arena, plus player status. When a setter is given
 * true, it first checks a prerequisite flag. If the check fails, it logs an error and leaves
 * everything unchanged; otherwise it records the transition in statePrevious and stateCurrent.
 * Setting a flag to false is never checked and does not touch those names. Because this is a
 * struct, it must be changed through the owning field or variable, since changes made to a copy
 * are lost.
 */
using BW;
using UnityEngine;
namespace App.Game.Model
{
    public  struct EntityStateModel
    {
        public override string ToString()
        {
            // Argument 8 is init, so the indices in the format string do not follow the order of
            // the arguments.
            return string.Format("entity {0}: defined[{1}] prepared[{2}] init[{8}] worldIn[{3}]  worldOut[{4}] aoiIn[{5}] aoiOut[{6}] player[{7}]",
                entity, defined, prepared, worldIn, worldOut, aoiIn, aoiOut, player, init);
        }

        /// <summary>
        /// Labels the entity as type_id, for example Seed_12, for error messages, and starts the
        /// transition history at UNDEFINED to DEFINED.
        /// </summary>
        public void Define(string entityTypeName, int entityId)
        {
            entity = entityTypeName+"_"+entityId;
            defined = true;
            statePrevious = DEFINED_NOT;
            stateCurrent = DEFINED;
        }

        /// <summary>
        /// Becomes true only when Player goes from true to false, and nothing here resets it.
        /// </summary>
        public bool PlayerOut
        {
            get;
            private set;
        }

        public bool ArenaActive
        {
            get { return ArenaIn && (!ArenaOut); }
        }

        /// <summary>
        /// True once the entity has both entered and left the area of interest.
        /// </summary>
        public bool AoiLeft
        {
            get
            {
                bool t = true;
                return AoiIn && AoiOut == t;
            }
        }

        public bool Prepared
        {
            get { return prepared.HasValue? prepared.Value: false; }
            // Only an explicit false blocks: if defined was never set, preparing still succeeds.
            set
            {
                if (value == true)
                {
                    if (defined.HasValue && defined == false)
                    {
                        error(PREPARED, "STATE UNDEFINED");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = PREPARED;
                }
                prepared = value;
            }
        }

        public bool Init
        {
            get { return init.HasValue ? init.Value : false; }
            // As with Prepared, an unset prepared flag does not block Init; only an explicit false
            // does.
            set
            {
                if (value == true)
                {
                    if (prepared.HasValue && prepared == false)
                    {
                        error(INIT, "STATE UNDEFINED");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = INIT;
                }
                init = value;
            }
        }

        public bool WorldIn
        {
            get { return worldIn.HasValue ? worldIn.Value : false; }
            // Requires Prepared to be true, unlike the Prepared and Init checks, which accept
            // unset prerequisites.
            set
            {
                if (value == true)
                {
                    if (!Prepared)
                    {
                        error(WORLD_IN, "STATE NOT INITIALISED");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = WORLD_IN;
                }
                worldIn = value;
            }
        }

        public bool WorldOut
        {
            get { return worldOut.HasValue ? worldOut.Value : false; }
            // Leaving the world requires WorldIn to be true.
            set
            {
                if (value == true)
                {
                    if (!WorldIn)
                    {
                        error(WORLD_OUT, "NOT AOI IN");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = WORLD_OUT;
                }
                worldOut = value;
            }
        }

        public bool AoiIn
        {
            get { return aoiIn.HasValue ? aoiIn.Value :false; }
            set
            {
                if (value == true)
                {
                    if (!Prepared)
                    {
                        error(AOI_IN, "STATE NOT INITIALISED");
                        return;

                    }
                    statePrevious = stateCurrent;
                    stateCurrent = AOI_IN;
                }
                aoiIn = value;
            }
        }

        public bool AoiOut
        {
            get { return aoiOut.HasValue? aoiOut.Value: false; }
            // Leaving the area of interest requires WorldOut, so the order is WorldIn, then
            // WorldOut, then AoiOut.
            set
            {
                if (value == true)
                {
                    if (!WorldOut)
                    {
                        error(AOI_OUT, "STATE NOT WORLD OUT");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = AOI_OUT;
                }
                aoiOut = value;
            }
        }

        public bool ArenaIn
        {
            get { return arenaIn.HasValue ? arenaIn.Value : false;}
            // ArenaIn and ArenaOut each need only Prepared, so ArenaOut can be set without
            // ArenaIn; in that case ArenaActive reads false.
            set
            {
                if (value == true)
                {
                    if (!Prepared)
                    {
                        error(ARENA_IN, "STATE NOT INITIALISED");
                        return;

                    }
                    statePrevious = stateCurrent;
                    stateCurrent = ARENA_IN;
                }
                arenaIn = value;
            }
        }

        public bool ArenaOut
        {
            get { return arenaOut.HasValue ? arenaOut.Value : false; }
            set
            {
                if (value == true)
                {
                    if (!Prepared)
                    {
                        error(ARENA_OUT, "STATE NOT INITIALISED");
                        return;
                    }
                    statePrevious = stateCurrent;
                    stateCurrent = ARENA_OUT;
                }
                arenaOut = value;
            }
        }
        public bool Player
        {
            get { return player.HasValue ? player.Value : false; }
            // Rejects assigning the same value twice in a row. The first assignment always passes
            // because null equals neither true nor false. Going from true to false sets PlayerOut.
            set
            {
                bool t = true;
                if (player == value)
                {
                    error(PLAYER, "DOUBLE INITIALIZE STATE");
                    return;
                }
                if (player == t && value == false)
                {
                    PlayerOut = true;
                }
                player = value;
            }
        }

        /// <summary>
        /// Logs through Debug.LogError with the full state dump, and the calling setter then
        /// returns without applying the change.
        /// </summary>
        private void error(string state, string cause)
        {
            Debug.LogError("STATE["+state+"] FOR ENTITY" + entity+ " CAN'T PUT BECAUSE STATE "+ToString()+ cause);
        }


        /// <summary>
        /// Эти состояния гарантированно есть у всех сущностей клиента. Используются для того чтобы
        /// понимать в каком состоянии находиться сущность
        /// </summary>
        public static readonly EntityStateModel Finish = new EntityStateModel()
                                                 {
                                                     defined = true,
                                                     prepared = true,
                                                     init = true,
                                                     worldIn = true,
                                                     worldOut = true,
                                                     aoiIn = true,
                                                     aoiOut = true,
                                                     arenaIn = true,
                                                     arenaOut = true
                                                 };

        /// <summary>
        /// Nullable so that a flag never set can be told apart from an explicit false; the getters
        /// report unset as false.
        /// </summary>
        private bool? defined;
        private bool? prepared;
        private bool? init;
        private bool? worldIn;
        private bool? worldOut;
        private bool? aoiIn;
        private bool? aoiOut;
        private bool? arenaIn;
        private bool? arenaOut;
        private bool? player;
        private string entity;

        /// <summary>
        /// Names of the last two successful transitions to true, taken from the constants below.
        /// </summary>
        public string stateCurrent;
        public string statePrevious;


        public const string DEFINED_NOT  = "UNDEFINED";
        public const string DEFINED = "DEFINED";
        public const string PREPARED = "PREPARED";
        public const string INIT = "INIT";
        public const string WORLD_IN = "WORLD_IN";
        public const string WORLD_OUT = "WORLD_OUT";
        public const string AOI_IN = "AOI_IN";
        public const string AOI_OUT = "AOI_OUT";
        public const string ARENA_IN = "ARENA_IN";
        public const string ARENA_OUT = "ARENA_OUT";
        public const string PLAYER = "PLAYER";
        public const string PLAYER_NOT = "PLAYER_NOT";

    }
}
