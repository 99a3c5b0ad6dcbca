/*
 * Ability model with a timed life cycle. Start records server-time marks, and FrameUpdate walks a
 * state machine from start through duration and cooldown to finish, raising progress events along
 * the way. Interaction is off while the ability runs and comes back only through Remove. Activate,
 * including through a button release, raises onActivate only while interactable. Configurate must
 * run first, since it creates the position list and the ability pointer.
 */
using System;
using BW;
using UnityEngine;
using UnityEngine.EventSystems;

namespace App.Game.Arena.Model
{

    public class AbilityActiveModel : AbilityAbstractModel, IAbilityActiveModel
    {
        protected StreamList<BW.Types.Vector3> inputPositions
        {
            get;
            private set;
        }

        public event Action<bool> onInteractable = (bool active) => { };
        public event Action<float> onDurationStart = (float time) => { };
        public event Action<float, float> onDurationUpdate = (float progress, float time) => { };
        public event Action<float> onCooldownStart = (float time) => { };
        public event Action<float, float> onCooldownUpdate = (float progress, float time) => { };
        public event Action onCooldownFinish = () => { };
        public event Action<byte, StreamList<BW.Types.Vector3>> onActivate = (byte id, StreamList<BW.Types.Vector3> positions) => { };

        public bool IsInteractable { get; protected set; }
        public InputPointer InputMovementPointer { get; set; }
        public InputPointer InputAbilityPointer { get; set; }
        public virtual bool IsActivationButton { get { return true; } }

        /// <summary>
        /// FrameUpdate tests these states in sequence. FINISH_STATE has no branch, so the model
        /// rests there until Remove sets WAITING_STATE.
        /// </summary>
        const byte WAITING_STATE = 0;
        const byte START_STATE = 1;
        const byte DURATION_STATE = 2;
        const byte COOLDOWN_STATE = 4;
        const byte FINISH_STATE = 5;

        float startTime;
        float durationEndTime;
        float durationTime;
        float cooldownTime;
        float cooldownEndTime;
        protected byte activeState;

        /// <summary>
        /// True only when the ability is interactable, another pointer owns movement, the movement
        /// and ability pointers differ, and this event's pointer is not the ability pointer.
        /// </summary>
        protected virtual bool IsInputAbilityPointerActivating(PointerEventData eventData)
        {
            var m = InputMovementPointer;
            return IsInteractable && m.HasId && m != eventData.pointerId && m != InputAbilityPointer
                && InputAbilityPointer != eventData.pointerId;
        }

        /// <summary>
        /// Projects a screen point through the main camera and drops it onto the y = 0 arena plane.
        /// </summary>
        protected Vector3 ConvertToArenaFieldPosition(Vector2 screenPosition)
        {
            var pos = Camera.main.ScreenToWorldPoint(screenPosition);
            pos.y = 0;
            return pos;
        }

        public virtual void Activate(PointerEventData eventData)
        {
            if (!IsInteractable)
            {
                return;
            }
            FireEventActivate();
        }

        /// <summary>
        /// Sends the ID narrowed to a byte, together with the inputPositions list.
        /// </summary>
        protected void FireEventActivate()
        {
            onActivate((byte)ID, inputPositions);
        }

        public virtual void ButtonPointerDown(PointerEventData eventData)
        {
        }

        public virtual void ButtonPointerUp(PointerEventData eventData)
        {
            Activate(eventData);
        }

        public virtual void PointerDrag(PointerEventData eventData)
        {
        }

        public virtual void PointerUp(PointerEventData eventData)
        {
        }

        public virtual void PointerDown(PointerEventData eventData)
        {
        }

        /// <summary>
        /// Raises onInteractable only on a real change, so repeated calls with the same value stay
        /// silent.
        /// </summary>
        protected virtual void Interactable(bool interactable)
        {
            if (IsInteractable != interactable)
            {
                IsInteractable = interactable;
                onInteractable(interactable);
            }
        }

        public override void Configurate (ConfigExtras.Extra config)
        {
            base.Configurate(config);
            inputPositions = new StreamList<BW.Types.Vector3>();
            InputAbilityPointer = new InputPointer();
            IsInteractable = true;
        }

        /// <summary>
        /// onStart fires even when the ability is inactive; only active abilities start the timers.
        /// Example: startTime 10, duration 3 and cooldown 5 give durationEndTime 13 and
        /// cooldownEndTime 18.
        /// </summary>
        public override void Start(AppModel.ActiveExtra activeExtra)
        {
            base.Start (activeExtra);
            if (!IsActive)
            {
                return;
            }
            Interactable(false);
            startTime = activeExtra.startTime;
            durationTime = activeExtra.duration;
            cooldownTime = activeExtra.cooldown;
            durationEndTime = startTime + durationTime;
            cooldownEndTime = durationEndTime + cooldownTime;
            activeState = START_STATE;
        }

        public override void Remove()
        {
            base.Remove();
            activeState = WAITING_STATE;
            Interactable(true);
        }

        /// <summary>
        /// The state checks are separate ifs rather than else-ifs, so one late frame can pass
        /// through several states and raise each start event in order.
        /// </summary>
        public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
            if (activeState == WAITING_STATE)
            {
                return;
            }

            if (activeState == START_STATE)
            {
                if (serverTime >= startTime)
                {
                    activeState = DURATION_STATE;
                    if (durationTime > 0)
                    {
                        onDurationStart(durationTime);
                    }
                }
            }

            if (activeState == DURATION_STATE)
            {
                // Passes the elapsed fraction and the seconds left. With the example times at
                // serverTime 12, p = 1/3, giving (0.67, 1). A zero duration skips both the event
                // and the division.
                if (durationTime > 0)
                {
                    var p = Mathf.Clamp01((durationEndTime - serverTime) / durationTime);
                    onDurationUpdate(1 - p, durationTime * p);
                }
                if (serverTime >= durationEndTime)
                {
                    activeState = COOLDOWN_STATE;
                    if (cooldownTime > 0)
                    {
                        onCooldownStart(cooldownTime);
                    }
                }
            }

            if (activeState == COOLDOWN_STATE)
            {
                // Passes the remaining fraction and the seconds left. At serverTime 16 with the
                // example times, p = 2/5, giving (0.4, 2).
                if (cooldownTime > 0)
                {
                    var p = Mathf.Clamp01((cooldownEndTime - serverTime) / cooldownTime);
                    onCooldownUpdate(p, cooldownTime * p);
                }
                if (serverTime >= cooldownEndTime)
                {
                    activeState = FINISH_STATE;
                    onCooldownFinish();
                }
            }
        }
    }

    /// <summary>
    /// Ability with no activation, timers or input; it only has the base events.
    /// </summary>
    public sealed class AbilityDefaultModel : AbilityAbstractModel
    {

    }
}
