/*
 * Stages entities in four buckets (avatars, blobs, seeds and others) and hands back the ones that
 * are ready. Each bucket is an array where null marks an empty slot, and the Add setters insert or
 * replace entries by ID. A consumer calls StartForEach and then reads GetReadyEntity, or
 * HasReadyEntity, until nothing is returned. Buckets are drained in the order avatars, blobs,
 * seeds, others. A returned entity is removed from its slot, an entry with no server entity is
 * discarded, and an entry not yet ready is left for a later pass.
 */
namespace App.Game.Arena.Model
{
    using App.Game.Arena.View;
    using System;

    public class EntitiesContainerModel : IDisposable
    {
        /// <summary>
        /// Starting slot count for each bucket; AddOrRewriteTo grows a bucket when it fills.
        /// </summary>
        private const int SIZE = 20;
        private IEntityModel[] avatars = new IEntityModel[SIZE];
        private IEntityModel[] blobs = new IEntityModel[SIZE];
        private IEntityModel[] seeds = new IEntityModel[SIZE];
        private IEntityModel[] otherEntitites = new IEntityModel[SIZE];

        public EntitiesContainerModel() { }
        public IEntityModel ReadyCurrent { get; private set; }
        /// <summary>
        /// Per-bucket resume positions, so a later read in the same pass starts after the slot last
        /// returned.
        /// </summary>
        private int index1 = 0;
        private int index2 = 0;
        private int index3 = 0;
        private int index4 = 0;
        /// <summary>
        /// Per-bucket markers for a bucket already scanned to its end in this pass; a marked bucket
        /// is skipped until StartForEach clears it.
        /// </summary>
        private bool flag1 = false;
        private bool flag2 = false;
        private bool flag3 = false;
        private bool flag4 = false;
        public bool ContainsEntity<T>(Predicate<T> match) where T : EntityModelAbstract
        {
            return this.GetEntity(match) != null;
        }
        /// <summary>
        /// Searches only the blobs bucket. Every slot, empty ones included as null, is cast to T
        /// and passed to match, and the first slot that matches is returned.
        /// </summary>
        public T GetEntity<T>(Predicate<T> match) where T : EntityModelAbstract
        {
            for (int i = 0; i < this.blobs.Length; i++)
            {
                if (match((T)this.blobs[i]))
                {
                    return (T)this.blobs[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Entries with no server entity are cleared from their bucket during the scan and never
        /// returned.
        /// </summary>
        public bool IsNotValidState(IEntityModel model)
        {
            return model.entity == null;
        }
        /// <summary>
        /// Readiness for avatars, blobs and others: in the world, not out of it, and bound to a
        /// server entity.
        /// </summary>
        public bool IsValid(IEntityModel model)
        {
            return model.State.WorldIn && !model.State.WorldOut && model.entity != null;
        }
        /// <summary>
        /// Seeds use a different test: they are ready once inside the area of interest.
        /// </summary>
        public bool IsValidSeed(IEntityModel model)
        {
            return model.State.AoiIn;
        }
        /// <summary>
        /// Each read returns at most one ready entity and removes it from its bucket, so the same
        /// entity is not returned twice.
        /// </summary>
        public IEntityModel GetReadyEntity
        {
            get
            {
                this.ReadyCurrent = null;
                // The avatar bucket is scanned first, so avatars are handed out before the blobs
                // that may belong to them.
                if (!flag1)
                {
                    int length = this.avatars.Length;
                    for (int i = this.index1; i < length; i++)
                    {
                        this.ReadyCurrent = this.avatars[i];
                        if (this.ReadyCurrent != null)
                        {
                            // A discarded entry is cleared but the scan goes on to the next slot.
                            if (this.IsNotValidState(this.ReadyCurrent))
                            {
                                this.avatars[i] = null;
                            }
                            else
                            {
                                // A valid entry that is not ready yet stays in its slot, so a
                                // later StartForEach pass can return it.
                                if (!this.IsValid(this.ReadyCurrent))
                                {
                                    // nothing case
                                    this.ReadyCurrent = null;
                                }
                                else
                                {
                                    // Clears the slot and saves the next index before returning,
                                    // so the next read continues from here.
                                    this.avatars[i] = null;
                                    this.index1 = i + 1;
                                    return this.ReadyCurrent;     // YES!!! <==================
                                }
                            }
                        }
                    }
                    flag1 = true;
                }

                if (!flag2)
                {
                    int length = this.blobs.Length;
                    for (int i = this.index2; i < length; i++)
                    {
                        this.ReadyCurrent = this.blobs[i];
                        if (this.ReadyCurrent != null)
                        {
                            if (this.IsNotValidState(this.ReadyCurrent))
                            {
                                this.blobs[i] = null;
                            }
                            else
                            {
                                if (!this.IsValid(this.ReadyCurrent))
                                {
                                    // nothing case
                                    this.ReadyCurrent = null;
                                }
                                else
                                {
                                    this.blobs[i] = null;
                                    this.index2 = i + 1;
                                    return this.ReadyCurrent;     // YES!!! <==================
                                }
                            }
                        }
                    }
                    flag2 = true;
                }

                if (!flag3)
                {
                    int length = this.seeds.Length;
                    for (int i = this.index3; i < length; i++)
                    {
                        this.ReadyCurrent = this.seeds[i];
                        if (this.ReadyCurrent != null)
                        {
                            if (this.IsNotValidState(this.ReadyCurrent))
                            {
                                this.seeds[i] = null;
                            }
                            else
                            {
                                // Seeds are checked with IsValidSeed instead of IsValid.
                                if (!this.IsValidSeed(this.ReadyCurrent))
                                {
                                    // nothing case
                                    this.ReadyCurrent = null;
                                }
                                else
                                {
                                    this.seeds[i] = null;
                                    this.index3 = i + 1;
                                    return this.ReadyCurrent;     // YES!!! <==================
                                }
                            }
                        }
                    }
                    flag3 = true;
                }


                // The others bucket is scanned last, after avatars, blobs and seeds.
                if (!flag4)
                {
                    int length = this.otherEntitites.Length;
                    for (int i = this.index4; i < length; i++)
                    {
                        this.ReadyCurrent = this.otherEntitites[i];
                        if (this.ReadyCurrent != null)
                        {
                            if (this.IsNotValidState(this.ReadyCurrent))
                            {
                                this.otherEntitites[i] = null;
                                this.ReadyCurrent = null;
                            }
                            else
                            {
                                if (!this.IsValid(this.ReadyCurrent))
                                {
                                    // nothing case
                                    this.ReadyCurrent = null;
                                }
                                else
                                {
                                    this.otherEntitites[i] = null;
                                    this.index4 = i + 1;
                                    return this.ReadyCurrent;     // YES!!! <==================
                                }
                            }
                        }
                    }
                    flag4 = true;
                }
                return this.ReadyCurrent;
            }
        }
        /// <summary>
        /// Starts a new pass by resetting all resume indexes, bucket markers and ReadyCurrent.
        /// Entries not ready in the previous pass are scanned again.
        /// </summary>
        public void StartForEach()
        {
            index1 = 0;
            index2 = 0;
            index3 = 0;
            index4 = 0;
            flag1 = false;
            flag2 = false;
            flag3 = false;
            flag4 = false;
            this.ReadyCurrent = null;
        }
        /// <summary>
        /// This read consumes the entity it finds; after a true result, the found entity is in
        /// ReadyCurrent, and reading GetReadyEntity again would return the next one.
        /// </summary>
        public bool HasReadyEntity
        {
            get { return this.GetReadyEntity != null; }
        }
        /// <summary>
        /// The others bucket grows by 40 slots at a time, while the other buckets grow by 20.
        /// </summary>
        public IEntityModel Add
        {
            set
            {
                AddOrRewriteTo(ref this.otherEntitites, value, 40);
            }
        }
        public IEntityModel AddAvatar
        {
            set
            {
                AddOrRewriteTo(ref this.avatars, value);
            }
        }
        public IEntityModel AddBlob
        {
            set
            {
                AddOrRewriteTo(ref this.blobs, value);
            }
        }
        public IEntityModel AddSeed
        {
            set
            {
                AddOrRewriteTo(ref this.seeds, value);
            }
        }
        public void Dispose()
        {
            this.avatars = new IEntityModel[SIZE];
            this.blobs = new IEntityModel[SIZE];
            this.otherEntitites = new IEntityModel[SIZE];
            this.seeds = new IEntityModel[SIZE];
        }
        /// <summary>
        /// Replaces an element with the same ID wherever it is. Otherwise it fills the first empty
        /// slot. If there is none, it grows the array by resize and puts the element at the old
        /// length. For example, a full 20-slot others array grows to 60 slots, and the element goes
        /// to index 20. It returns true in every case.
        /// </summary>
        private static bool AddOrRewriteTo<T>(ref T[] array, T element, int resize = 20) where T : IHasID
        {
            int count = array.Length;
            int free = -1;
            for (int i = 0; i < count; i++)
            {
                // Every slot is checked for a matching id before the first empty slot is used.
                if (array[i] != null && array[i].ID == element.ID)
                {
                    array[i] = element;
                    return true;
                }
                else if (array[i] == null && free < 0)
                {
                    free = i;
                }
            }
            if (free >= 0)
            {
                array[free] = element;
                return true;
            }
            // The array is passed by ref, so the grown array replaces the bucket field itself.
            Array.Resize(ref array, count + resize);
            array[count] = element;
            return true;
        }
    }
}
