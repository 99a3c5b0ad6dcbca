/*
 * Base UI element with a three-state lifecycle that starts as NotInited. Open runs OnInit on the
 * first call, then OnOpen, then marks the element Open. Close marks it Closed before OnClose runs.
 * The State setter raises OnStateChange only when the value actually changes. Subscribers added
 * through WhenStateChange are told the current state immediately, unless the element is still
 * NotInited.
 */
namespace Fish2.UI.Common.Elements
{
    using System;
    using UnityEngine;

    public class UI_Element : MonoBehaviour
    {
        /// <summary>
        /// The field starts at NotInited even though that member is declared last in the enum.
        /// </summary>
        private eState state = eState.NotInited;

        public event Action<eState> OnStateChange;

        /// <summary>
        /// Lets a late subscriber catch up: once the element is initialised, the handler is called
        /// at once with the current state.
        /// </summary>
        public event Action<eState> WhenStateChange
        {
            add
            {
                this.OnStateChange = (Action<eState>) Delegate.Combine(this.OnStateChange, value);
                if (this.state != eState.NotInited)
                {
                    value(this.state);
                }
            }
            remove
            {
                this.OnStateChange = (Action<eState>) Delegate.Remove(this.OnStateChange, value);
            }
        }

        protected virtual void Awake()
        {
            this.Localize();
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void Validate()
        {
        }

        protected virtual void OnInit()
        {
        }

        protected virtual void Localize()
        {
        }

        /// <summary>
        /// Moves the element straight to Closed. A later Open then skips OnInit because the state
        /// is no longer NotInited.
        /// </summary>
        public void DefaultInit()
        {
            this.State = eState.Closed;
        }

        public virtual bool Open(object[] parameters, eElementOpenType openType)
        {
            if (this.state == eState.NotInited)
            {
                this.OnInit();
            }
            // A second Open on an already open element only calls OnOpenRequest and returns false.
            // OnOpen does not run again.
            if (this.State == eState.Open)
            {
                this.OnOpenRequest(parameters, openType);
                return false;
            }
            // OnOpen runs before the state change, so listeners see an already active GameObject.
            this.OnOpen(parameters, openType);
            this.State = eState.Open;
            return true;
        }

        protected virtual void OnOpenRequest(object[] parameters, eElementOpenType openType)
        {
        }

        protected virtual void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.gameObject.SetActive(true);
        }

        public virtual bool Close(bool isSaveState)
        {
            if (this.State != eState.Open)
            {
                return false;
            }
            // Listeners are told about Closed before OnClose deactivates the GameObject.
            this.State = eState.Closed;
            this.OnClose(isSaveState);
            return true;
        }

        protected virtual void OnClose(bool isSaveState)
        {
            base.gameObject.SetActive(false);
        }

        public bool IsOpened =>
            (this.state == eState.Open);

        public eState State
        {
            get
            {
                return this.state;
            }
            private set
            {
                if (this.state != value)
                {
                    this.state = value;
                    if (this.OnStateChange != null)
                    {
                        this.OnStateChange(this.state);
                    }
                }
            }
        }

        private void OnValidate()
        {
            this.Validate();
        }

        [Serializable]
        public enum eState
        {
            Closed,
            Open,
            NotInited
        }
    }
}
