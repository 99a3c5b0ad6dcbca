/*
 * Tracks one configured extra through start, update and removal. It keeps the latest server
 * ActiveExtra and raises events only when the extra's cooldown, level or start time actually
 * change. LadderItemModel is a plain record for one ladder row. StatisticModel holds arena
 * counters that Clear resets, and it turns the bit mask of active extras into a list of indices
 * for display. It also measures frames per second over half-second windows when Update is called
 * once per frame.
 */
using AppModel;
using BW;
using BW.Extensions;
using Game;
using System;
using UnityEngine;
namespace App.Game.Arena.Model
{
    public class ExtraState
    {
        public event Action<AppModel.ActiveExtra> onStart;
        public event Action<AppModel.ActiveExtra> onUpdate;
        public event Action onRemove;

        public  AppModel.ActiveExtra Active
        {
            get; 
            private set;
        }

        public bool IsStart
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by every Update and cleared by Remove; the public setter lets other code clear it as
        /// well.
        /// </summary>
        public bool IsModify
        {
            get;
            set;
        }

        public ConfigExtras.Extra Config
        {
            get;
            private set;
        }

        public ExtraState(ConfigExtras.Extra config)
        {
            this.Config = config;
        }

        /// <summary>
        /// Stores the extra and marks the state started before raising onStart, so handlers already
        /// see Active and IsStart set.
        /// </summary>
        public void Start(AppModel.ActiveExtra extra)
        {
            this.Active = extra;
            IsStart = true;
            if (onStart != null)
            {
                onStart(extra);
            }

        }

        /// <summary>
        /// Cooldown and start time are floats and are compared with Approximately, while level is
        /// compared exactly; any difference counts as a change.
        /// </summary>
        private bool Equals(AppModel.ActiveExtra extra)
        {
            if (Active == null && extra != null)
            {
                return false;
            }
            if (!extra.cooldown.Approximately(Active.cooldown))
            {
                return false;
            }
            if (extra.level != Active.level)
            {
                return false;
            }
            if (!extra.startTime.Approximately(Active.startTime))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// changed is computed before Active is replaced, because Equals compares against the old
        /// value; Active is always replaced, but onUpdate fires only on a real change.
        /// </summary>
        public void Update(AppModel.ActiveExtra extra)
        {
            IsModify = true;
            bool changed = !Equals(extra);
            this.Active = extra;
            if (changed)
            {
                if (onUpdate != null)
                {
                    onUpdate(Active);
                }
            }
            

        }

        /// <summary>
        /// onRemove runs before Active is cleared, so handlers can still read the removed extra;
        /// afterwards the state reads as not started and not modified.
        /// </summary>
        public void Remove()
        {
            if (onRemove != null)
            {
                onRemove();
            }
            this.Active = null;
            IsStart = false;
            IsModify = false;
        }


    }
}

namespace App.Game
{
    public class LadderItemModel
    {
        public string name;
        public float mass;
        public uint silver, score;
        public int id;
        public bool isPlayer;
        public int position;

        public override string ToString()
        {
            return "name"+name+"id"+id+"mass"+mass;
        }
    }
}

namespace App.Game.Arena.Model
{
    public class StatisticModel
    {
        /// <summary>
        /// Frames counted since the last FPS sample; FpsNextPeriod is the realtimeSinceStartup at
        /// which the next sample is taken.
        /// </summary>
        private int FpsAccumulator = 0;
        private float FpsNextPeriod = 0;
        private float fpsMeasurePeriod = 0.5f;
        public int BlobsCount
        {
            get;
            set;
        }

        public int EntitiesCount
        {
            get;
            set;
        }

        public int SeedsCount
        {
            get;
            set;
        }

        public long FlagsActiveExtras
        {
            get;
            set;
        }

        public int CurrentFps
        {
            get;
            private set;
        }
        /// <summary>
        /// Resets the entity counters and extra flags but leaves the FPS measurement running.
        /// </summary>
        public void Clear()
        {
            BlobsCount = 0;
            EntitiesCount = 0;
            SeedsCount = 0;
            FlagsActiveExtras =  0;
        }

        /// <summary>
        /// Lists the indices of set bits in FlagsActiveExtras, lowest first: a mask of 5 (binary
        /// 101) yields "0,2,". Only positive masks produce entries.
        /// </summary>
        public override string ToString()
        {
            long flags = FlagsActiveExtras;
            string exts = string.Empty;
            int n = 0;
            while (flags>0)
            {
                if (flags % 2==1)
                {
                    exts += n;
                    exts += ",";
                }
                flags /= 2;
                n ++;
            }
            
            return "ENTITIES:" + EntitiesCount + ",BLOBS:" + BlobsCount + ",SEEDS:" + SeedsCount+",EXTR:"+exts;
        }

        /// <summary>
        /// Counts one frame per call. Once real time passes FpsNextPeriod, the frames are divided
        /// by the 0.5 s window, so 30 frames give CurrentFps 60. The deadline then advances by one
        /// window instead of resetting to the current time.
        /// </summary>
        public void Update()
        {
            FpsAccumulator++;
            if (Time.realtimeSinceStartup > FpsNextPeriod)
            {
                CurrentFps = (int)(FpsAccumulator / fpsMeasurePeriod);
                FpsAccumulator = 0;
                FpsNextPeriod += fpsMeasurePeriod;
            }
        }
    }
}
