/*
 * Base class for an extra effect attached to a blob view. Start runs once per instance: it records
 * the id and view, loads the extra's config from the GameConfigurator singleton, and may play the
 * blob's attack animation. Stop also runs once and drops those references through Clear, which
 * subclasses extend. Once stopped, IsStart stays true, so the same instance cannot be started
 * again. Two extras are equal when their ids match.
 */
using App.Game.Arena.View;


namespace App.Game.Arena.View {
    public class BlobExtraViewAbstract : IBlobExtraView, System.IEquatable<IBlobExtraView> {
        protected BlobView blobView;
        protected ConfigExtras.Extra config;

        public uint Id { get; private set; }
        public bool IsStop { get; protected set; }
        public bool IsStart { get; protected set; }
        /// <summary>
        /// True only between the first Start and the first Stop.
        /// </summary>
        public bool IsPlaying { get { return IsStart && !IsStop; } }

        protected virtual void Init(uint id, BlobView view, params object[] param) {
            Id = id;
            this.blobView = view;
            this.config = ScriptableSingleton<GameConfigurator>.Instance.ExtrasById[id];
        }

        /// <summary>
        /// Returns this instance whether or not it was already started, so calls can be chained.
        /// </summary>
        public virtual IBlobExtraView Start(uint id, BlobView view, params object[] param) {
            if (IsStart) return this;
            IsStart = true;

            Init(id, view, param);
            // Only Active-type extras animate, and only when the blob's configured ActiveAbility
            // resolves to an extra with the same ObjectName as this one. Any other active extra
            // returns without animating.
            if (config.Type == ConfigExtras.ExtraType.Active) {
                var ability = ScriptableSingleton<GameConfigurator>.Instance.Blobs[(uint) blobView.ConfigID].ActiveAbility;
                var blobAbility = ScriptableSingleton<GameConfigurator>.Instance.ExtrasByName(ability);
                if (blobAbility.ObjectName != this.config.ObjectName) {
                    return this;
                }
                blobView.Animation.Play("attack", false);
            }

            return this;
        }

        public virtual void Stop() {
            if (IsStop) return;
            IsStop = true;

            Clear();
        }

        protected virtual void Clear() {
            this.config = null;
            this.blobView = null;
        }

        /// <summary>
        /// Does nothing here beyond skipping views that are not playing; subclasses add per-frame
        /// work after calling it.
        /// </summary>
        public virtual void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
            if (!IsPlaying) return;
        }

        /// <summary>
        /// Compares ids only, so two different instances with the same id count as equal.
        /// </summary>
        public bool Equals(IBlobExtraView other) {
            return other != null && Id == other.Id;
        }
    }
}
