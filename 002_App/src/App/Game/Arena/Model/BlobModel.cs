/*
 * Client model of a server Blob entity in the arena. Prepare creates the size interpolator and
 * reads the blob type, and Init seeds both the size and the movement interpolator from the
 * server's position2 and size. After that, FrameUpdate advances the interpolators, and property
 * changes move their targets while the arena is active. Name, division, region and avatar id are
 * read from ServerBlob and cached in fields, so the last known values stay available when
 * ServerBlob is null. Eat, seed, mass-soak and knock events are raised through C# events or pushed
 * onto knockedBubblesData for other code to consume.
 */
using System.Text;
using App.Game.Arena.View;
using App.Game.Interpollation;
using App.Game.Model;
using App.Net;
using BW;
using BW.Types;
using UnityEngine;
using LoggingPlugin;

namespace App.Game.Arena.Model
{
    public class BlobModel : EntityModelAbstract, AppModel.IBlobExtension
    {
        private int avatarId;
        /// <summary>
        /// Stays null unless assigned from outside, and onKnockedBubbles only pushes entries while
        /// it is set.
        /// </summary>
        public System.Collections.Generic.Stack<System.Tuple<BlobModel, StreamList<long>>> knockedBubblesData;
        private string nick;
        private ConfigLadderDivisions.Divisions division;
        private BW.Types.Vector3 direction = BW.Types.Vector3.zero;
        private Region region = App.Region.N;

        #region AppModel.IBlobExtension

        public UnityEngine.Vector3 Direction
        {
            get
            {
                // The owning player's direction comes from the locally set field, while other
                // blobs report the interpolator's direction. The setter always writes the local
                // field.
                return (UnityEngine.Vector3) (OwnerPlayer ? direction : MovementInterpolator.Direction);
            }
            set
            {
                direction = (BW.Types.Vector3) value;
            }
        }

        public override string Type => "Blob";

        /// <summary>
        /// Caches the parent avatar id once it is positive. For example, with the field at 0 and
        /// cellAvatarParentID equal to 42, the first read stores and returns 42, and later reads
        /// skip the entity. While the value is 0 or less it is read again on each call.
        /// </summary>
        public int AvatarID => avatarId > 0
            ? avatarId
            : avatarId = entity != null ? ServerEntity<AppModel.Blob>().cellAvatarParentID : avatarId;

        /// <summary>
        /// Created in Prepare, so Radius can only be read after Prepare.
        /// </summary>
        private InterpolatorV2 SizeInterpolator { get; set; }
        public float Radius => SizeInterpolator.SizeCurrent;
        /// <summary>
        /// Subclasses supply the interpolator, and Position, Direction, Init, FrameUpdate and
        /// position updates all go through it.
        /// </summary>
        protected virtual IPositionInterpolator MovementInterpolator { get; set; }

        public long ActiveExtras => entity != null ? ServerBlob.flagsActiveExtras : 0;

        public UnityEngine.Vector3 Position => (UnityEngine.Vector3) MovementInterpolator.PositionCurrent;
        public uint ExtraData => entity != null ? ServerBlob.extraData : 0;

        public ConfigLadderDivisions.Divisions Division => ServerBlob != null
            ? division = (ConfigLadderDivisions.Divisions) ServerBlob.division
            : division;

        public Region Region => ServerBlob != null && !string.IsNullOrEmpty(ServerBlob.region)
            ? region = ServerBlob.region.GetCustomEx().ToRegion()
            : region;

        /// <summary>
        /// The name bytes are decoded as UTF-8 only on the first read and then kept, so later
        /// changes to ServerBlob.name do not change Nick.
        /// </summary>
        public string Nick => ServerBlob != null && ServerBlob.name != null
            ? nick ?? (nick = Encoding.UTF8.GetString(ServerBlob.name.buffer))
            : nick;
        public bool IsMain => ServerBlob != null && ID == ServerBlob.mainBlobID;
        public AppModel.Blob ServerBlob { get; private set; }

        #endregion

        #region Entity

        public bool IsExtraActive(ConfigExtras.ExtraObjectName extra)
        {
            // Tests the bit at the extra's enum index. For example, index 3 with ActiveExtras 8
            // (binary 1000) gives (8 >> 3) & 1 = 1, which is true.
            return (ActiveExtras >> (int) extra & 1) == 1;
        }

        public bool IsViralTrailActive()
        {
            // Bit 1 of ExtraData marks the trail and bit 0 marks the spinner, so an ExtraData of 3
            // reports both as active.
            return (ExtraData >> 1 & 1U) == 1U;
        }

        public bool IsViralSpinnerActive()
        {
            return ((ExtraData >> 0) & 1) == 1;
        }

        public event System.Action<BlobModel, int, /*killerId*/ int, IEntityView> OnBlobEatenEvent;

        public override void Prepare<T>(T serverEntity)
        {
            // The base Prepare calls EntityUpdate, which sets ServerBlob, so blobTypeID can only
            // be read after it returns.
            base.Prepare(serverEntity);

            SizeInterpolator = new InterpolatorV2();
            TypeID = ServerBlob.blobTypeID;
        }

        public override void EntityUpdate(Entity entity)
        {
            // Set before the base call so ServerBlob is already valid when the base registers
            // events and when Prepare continues. It is null if the entity is not an AppModel.Blob.
            ServerBlob = entity as AppModel.Blob;
            base.EntityUpdate(entity);
        }

        #endregion

        #region App.Game.Model.EntityModelAbstract

        public override void Init(IEntityView view)
        {
            // Does the base bookkeeping itself, setting the Init flag and View, and also seeds the
            // interpolators from the current server position and size.
            state.Init = true;
            MovementInterpolator.Init(ServerBlob.position2);
            SizeInterpolator.Init(ServerBlob.size);
            View = view;
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            MovementInterpolator.Update(deltaTime);
            SizeInterpolator.Update(deltaTime);
        }

        public override void onPropertyChange(string propertyName)
        {
            // Changes are dropped while the arena is inactive, including the base handler, so
            // interpolators keep their last targets.
            if (!State.ArenaActive)
            {
                return;
            }

            base.onPropertyChange(propertyName);

            if (propertyName == "position2")
            {
                MovementInterpolator.UpdateServerPosition(ServerBlob.position2);
                return;
            }

            if (propertyName == "size")
            {
                SizeInterpolator.Target = ServerBlob.size;
                return;
            }

            if (propertyName == "massSoakBlobID")
            {
                onMassSoak(this, ServerBlob.massSoakBlobID);
                return;
            }
        }
        #endregion

        #region AppModel.IBlobExtension

        public void onKnockedBubbles(BW.StreamList<long> bubbles)
        {
            knockedBubblesData?.Push(new System.Tuple<BlobModel, StreamList<long>>(this, bubbles));
        }

        public event System.Action<BlobModel, int /*seedControllerId*/, StreamList<int>>
            onSeedEaten = (blob, seedControllerId, seeds) => { };

        public event System.Action<BlobModel, StreamList<int>>
            onMassSoak = (blob, ids) => { };

        public void onAteSeeds(int seedControllerID, StreamList<int> seedDescrs)
        {
            if (!State.ArenaActive)
            {
                return;
            }

            if (View != null)
            {
                onSeedEaten(this, seedControllerID, seedDescrs);
            }
        }

        public void ateBlob(BW.Types.Blob message)
        {
            if (!State.ArenaIn)
            {
                return;
            }

            var messageData = AccountCommands.AteBlobMessage.Parser.ParseFrom(message.buffer);

            var position = new BW.Types.Vector2 {x = messageData.Position[0], y = messageData.Position[1]};

            // Position[0] and Position[1] are the x and y of the eaten blob. A skeleton effect
            // sized by the message Size is created there and passed to OnBlobEatenEvent together
            // with the eaten blob id and the killer id.
            var skel = Factory.CreateView("FXSkeletonFish", position, string.Empty, true, null,
                new object[] {messageData.Size});

            OnBlobEatenEvent?.Invoke(this, messageData.WhomBlobID, messageData.KillerID, skel);

            if (View != null)
            {
                View.Animation.Play("eat");
                AudioController.Play("a_sfx_eat_blob", View.Transform);
            }
        }

        public void onLightning(BW.Types.Vector2 targetPosition, ushort lightningType)
        {
            if (!State.ArenaIn)
            {
                return;
            }

            if (View != null)
            {
                // The effect name is built from the lightning type, so type 2 gives
                // "FXLightning2". It is created under this blob's transform and receives the
                // target position.
                Factory.CreateLocalView("FXLightning" + lightningType, View.Transform, true, string.Empty,
                    new object[] {targetPosition});
            }
        }

        public void onHit(ushort bulletTypeID, BW.Types.Vector2 position)
        {
            if (!State.ArenaIn)
            {
                return;
            }

            if (View != null)
            {
            }
        }
        #endregion
    }
}
