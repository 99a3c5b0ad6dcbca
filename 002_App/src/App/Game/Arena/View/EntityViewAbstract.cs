/*
 * Common base for arena entity views on a GameObject. It holds an id and type id, a cached set of
 * components, and a state whose changes into and out of Active play configured start and end
 * sounds. Subclasses override the hooks StatePrepare, StateValidate, StateReset, Init,
 * FrameUpdate, ArenaEnter, ArenaRemove and ClientArenaLeave, and most call the base version first.
 * Radius and Position write straight to the cached Transform, flattening the entity onto a fixed
 * height.
 */
using System;
using App.Game.Arena.Animation;
using UnityEngine;

namespace App.Game.Arena.View {
    public abstract class EntityViewAbstract : MonoBehaviour, IEntityView, IHasID {
        private const float DEFAULT_HEIGHT = 1f;
        /// <summary>
        /// Expected to be filled in during prefab preparation; the Components getter only builds
        /// one as a logged fallback.
        /// </summary>
        [HideInInspector, SerializeField] protected ComponentCacher components;
        [SerializeField] private string soundStartId = string.Empty;
        /// <summary>
        /// When true, leaving Active stops the start sound; otherwise the sound is re-parented and
        /// left playing.
        /// </summary>
        [SerializeField] private bool stopStartSoundWhenRemove = false;
        [SerializeField] private AudioObject soundStartObj = null;
        [SerializeField] private string soundEndId = string.Empty;
        protected float radius;

        public int ID { get; set; }
        public string TypeID { get; set; }
        public virtual IAnimation Animation { get; private set; }

        public virtual bool Active {
            get { return this.State == EntityViewState.Active; }
            set {
                gameObject.SetActive(value);
                if (value) this.State = EntityViewState.Active;
            }
        }

        public virtual bool IsFrameUpdate { get { return true; } }

        public virtual bool? IsVisible { get; protected set; }

        /// <summary>
        /// Scale vector reused by Radius. Its y stays 1 unless a subclass changes it.
        /// </summary>
        protected Vector3 aal = Vector3.one;

        public virtual float Radius {
            get { return radius; }
            set {
                radius = value;
                // The diameter becomes the x and z scale, with a floor of 0.01. For example,
                // radius 0.5 gives scale (1, 1, 1), and radius 0 gives x and z of 0.01.
                aal.x = aal.z = Mathf.Max(value * 2f, 0.01f);
                Transform.localScale = aal;
            }
        }

        public virtual Vector3 Position {
            get { return Transform.position; }
            set {
                // Every position is placed at height DEFAULT_HEIGHT, whatever y is passed in.
                value.y = DEFAULT_HEIGHT;
                Transform.position = value;
            }
        }

        public Transform Transform { get { return Components.Transform; } }

        public ComponentCacher Components {
            get {
                // Fallback path: logs an error, then adds and initialises a ComponentCacher on
                // this GameObject. If that throws, it uses a new instance created with new and
                // logs the exception.
                if (this.components == null) {
                    Debug.LogError("[EntityViewAbstract] ComponentsCacher should initiate at a factory init method on the prefab preparation. Not in active gameplay. TypeID " + TypeID + " : " + GetType());
                    try {
                        this.components = gameObject.AddComponent<ComponentCacher>();
                        this.components.Init(gameObject);
                    }
                    catch (Exception ex) {
                        components = new ComponentCacher();
                        Debug.LogException(ex);
                    }
                }
                return this.components;
            }
            set { this.components = value; }
        }

        private EntityViewState state;

        public virtual EntityViewState State {
            get { return this.state; }
            set {
                // Sounds are driven only by transitions: entering Active from any other state
                // plays the start sound. Leaving Active stops or detaches it and plays the end
                // sound. Setting the same state again plays nothing.
                if (this.state != EntityViewState.Active && value == EntityViewState.Active) this.PlayStartSound();
                else if (this.state == EntityViewState.Active && value != EntityViewState.Active) {
                    this.StopStartSound();
                    this.PlayEndSound();
                }
                this.state = value;
            }
        }

        /// <summary>
        /// The state ArenaRemove switches to; subclasses return RemoveDelayed to finish an effect
        /// before removal.
        /// </summary>
        protected virtual EntityViewState RemoveType { get { return EntityViewState.Remove; } }

        public virtual void StatePrepare() {
        }

        public virtual bool StateValidate() { return true; }

        public virtual void StateReset() {
            this.State = EntityViewState.Reset;
        }

        public virtual void Init(params object[] param) {
            this.State = EntityViewState.Init;
        }

        public virtual void FrameUpdate(float serverTime, float clientTime, float deltaTime) {
        }

        /// <summary>
        /// Forgets any start sound left over from an earlier life before activation. Activation
        /// then starts a fresh sound through the State setter.
        /// </summary>
        public virtual void ArenaEnter() {
            soundStartObj = null;
            Active = true;
        }

        public virtual void ArenaRemove() {
            this.State = RemoveType;
        }

        /// <summary>
        /// Always goes straight to Remove, bypassing RemoveType.
        /// </summary>
        public virtual void ClientArenaLeave() {
            this.State = EntityViewState.Remove;
        }

        private void PlayStartSound() {
            if (string.IsNullOrEmpty(soundStartId)) return;
            soundStartObj = AudioController.Play(soundStartId, transform);
        }

        private void StopStartSound() {
            if (soundStartObj != null) {
                // When the sound is kept, the reference is kept too, until ArenaEnter clears it.
                if (stopStartSoundWhenRemove) {
                    soundStartObj.Stop();
                    soundStartObj = null;
                }
                else {
                    // Moves the sound to this view's hierarchy root instead of stopping it.
                    soundStartObj.transform.parent = Transform.root;
                }
            }
        }

        private void PlayEndSound() {
            // Plays at a fixed world position rather than attached to the transform.
            if (!string.IsNullOrEmpty(soundEndId)) AudioController.Play(soundEndId, transform.position);
        }
    }
}
