/*
 * Turns the Split ability on and off each frame according to the player's blobs. It is
 * interactable only when all of these hold: the blob list delegate is set, the base activeState is
 * not positive, the avatar has fewer blobs than MaxBlobsPerAvatar, and at least one blob's radius
 * is above MinBlobSplitSize. The blob limits come from the global game config, which Configurate
 * loads.
 */
namespace App.Game.Arena.Model
{
    using ConfigGame;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Модель активной способности: Split
    /// </summary>
    public sealed class AbilitySplitModel : AbilityActiveModel
    {
        public AbilitySplitModel() { }

        public Func<List<BlobModel>> PlayerAvatarBlobs { get; set; }

        /// <summary>
        /// For example, with MaxBlobsPerAvatar 16 and four blobs, two of them above the minimum
        /// split size, the condition is true. With 16 blobs it is false whatever their sizes.
        /// </summary>
        private bool IsTrueCondition
        {
            get
            {
                // With no delegate the ability stays non-interactable instead of failing.
                if (this.PlayerAvatarBlobs == null) { return false; }
                if (this.activeState > 0) { return false; }

                int blobsBig = 0;
                List<BlobModel> blobs = this.PlayerAvatarBlobs();
                for (int i = 0; i < blobs.Count; i++)
                {
                    if (blobs[i].Radius > blobsConfig.MinBlobSplitSize) { blobsBig++; }
                }
                // If the delegate is set, blobsConfig must already be loaded by Configurate,
                // because this check reads it.
                if (blobs.Count >= blobsConfig.MaxBlobsPerAvatar || blobsBig == 0) { return false; }

                return true;
            }
        }

        private ConfigBlobs blobsConfig;

        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            base.FrameUpdate(serverTime, clientTime, deltaTime);

            // The condition is recomputed every frame, so the ability greys out as soon as a split
            // becomes impossible.
            this.Interactable(this.IsTrueCondition);
        }

        public override void Configurate(ConfigExtras.Extra config)
        {
            base.Configurate(config);

            // The blob limits come from the shared game configurator, not from this ability's own
            // config extra.
            this.blobsConfig = ScriptableSingleton<GameConfigurator>.Instance.GlobalConfigGame.BlobsConfig;
        }
    }
}
