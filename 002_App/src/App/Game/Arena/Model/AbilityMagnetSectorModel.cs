/*
 * Shows an aiming sector around the player's main blob while the ability button is held, and fires
 * the ability when it is activated. Pressing the button sets Active, which creates the sector view
 * under the main blob's transform. FrameUpdate then re-aims the view each frame from the input
 * direction and the configured distance and angle. Activate removes the view before running the
 * base activation. Configurate must run first, because length and delta stay zero until it reads
 * them from the ability config.
 */
namespace App.Game.Arena.Model
{
    using App.Game.Arena.View;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.EventSystems;

    /// <summary>
    /// Модель активной способности: MagnetSector
    /// </summary>
    public sealed class AbilityMagnetSectorModel : AbilityActiveModel
    {
        public AbilityMagnetSectorModel() { }

        /// <summary>
        /// Supplies the current blob list of the player's avatar; ParentUpdate scans it to find the
        /// main blob that carries the sector view.
        /// </summary>
        public Func<List<BlobModel>> PlayerAvatarBlobs { get; set; }

        /// <summary>
        /// Read on every SectorUpdate; its x and y are passed to the view as the sector's aim.
        /// </summary>
        public Func<BW.Types.Vector2> InputDirection { get; set; }

        /// <summary>
        /// The setter acts only on a real change, so repeated presses do not create a second view
        /// and repeated activations do not remove one twice.
        /// </summary>
        private bool Active
        {
            get
            {
                return this.active;
            }

            set
            {
                if (this.active == value) { return; }
                this.active = value;

                if (value)
                {
                    // ParentUpdate returns null when no blob is marked main, and that null is
                    // passed on to the factory as the parent.
                    Transform parent = this.ParentUpdate();
                    this.sector = (MagnetSectorView)Factory.CreateLocalView("MagnetSector", parent, false, "MagnetSector");
                    // Aims the new view before it is shown, so it does not appear for a frame with
                    // a stale direction.
                    this.SectorUpdate();
                    this.sector.Active = true;
                }
                else
                {
                    // The sector field keeps its reference after removal; nothing reads it while
                    // Active is false, because FrameUpdate only updates the view when Active is
                    // true.
                    Factory.RemoveView(this.sector);
                }
            }
        }

        private bool active;

        private float length;

        private float delta;

        private MagnetSectorView sector;

        /// <summary>
        /// Scans the blobs in list order and returns the transform of the first one marked main, or
        /// null if none is. It runs on every SectorUpdate, so the sector follows whichever blob is
        /// main at that moment.
        /// </summary>
        private Transform ParentUpdate()
        {
            List<BlobModel> blobs = this.PlayerAvatarBlobs();
            int count = blobs.Count;
            for (int i = 0; i < count; i++)
            {
                BlobModel blob = blobs[i];
                if (blob.IsMain) { return blob.View.Transform; }
            }
            return null;
        }

        public override void ButtonPointerDown(PointerEventData eventData)
        {
            // A press on a non-interactable ability shows no sector, and a later Activate then
            // returns without firing.
            if (!IsInteractable) { return; }

            this.Active = true;
        }

        public override void Activate(PointerEventData eventData)
        {
            // Activation only fires after a press has shown the sector, and it hides the sector
            // before the base activation runs.
            if (!this.Active) { return; }
            this.Active = false;
            base.Activate(eventData);
        }

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            base.FrameUpdate(serverTime, clientTime, deltaTime);
            if (this.Active) { this.SectorUpdate(); }
        }

        private void SectorUpdate()
        {
            // Returns early while no view has been created yet.
            if (this.sector == null) { return; }

            BW.Types.Vector2 direction = this.InputDirection();
            this.sector.StateUpdate(this.ParentUpdate(), this.length, this.delta, direction.x, direction.y);
        }

        public override void Configurate(ConfigExtras.Extra config)
        {
            base.Configurate(config);
            // Sector length and angle come from the config values under msDistance and
            // msDeltaAngleInRadian and are passed unchanged to the view.
            this.length = this.Config.Data["msDistance"];
            this.delta = this.Config.Data["msDeltaAngleInRadian"];
        }
    }
}
