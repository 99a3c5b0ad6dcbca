/*
 * Turns pointer and keyboard input into a movement direction for the player's avatar, and routes
 * pointer events to the currently selected active ability. Init hooks Unity EventTrigger entries
 * on the arena input area and on the ability button. FrameUpdate pushes the stored direction into
 * the model every frame. Subclasses decide where that direction comes from: the on-screen joystick
 * on mobile, or WASD and arrow keys on standalone and in the editor. Configurate must run before
 * ActiveAbility is assigned, and Init must run before any input event, because the setter and the
 * handlers read state those calls create.
 */
using System;
using App.Game.Arena.Model;
using UnityEngine;
using UnityEngine.EventSystems;
using Vector2 = BW.Types.Vector2;

namespace App.Game.Arena
{

    public abstract class InputControllerAbstract : IInputController, IDisposable
    {
        protected ArenaView View { get; private set; }
        protected ArenaModel Model { get; private set; }

        /// <summary>
        /// Last chosen movement direction on the arena plane, with the world x mapped to x and the
        /// world z mapped to y. It persists between frames until a tap, the joystick or a key
        /// changes it.
        /// </summary>
        protected Vector2 inputDirection;
        /// <summary>
        /// Created by Configurate and handed to each ability assigned through ActiveAbility.
        /// </summary>
        protected InputPointer inputMovementPointer;
        IAbilityActiveModel activeAbility;
        public IAbilityActiveModel ActiveAbility
        {
            get
            {
                return activeAbility;
            }
            // Stores the ability, then injects the inputs its concrete type needs, chosen by the
            // config's object name. The casts rely on the object name matching the model class.
            // Null is stored and skips the wiring, which is how Dispose clears the ability.
            set
            {
                activeAbility = value;
                if (activeAbility == null)
                {
                    return;
                }
                ((AbilityActiveModel)activeAbility).InputMovementPointer = inputMovementPointer;
                // Lambdas make the ability read Model.PlayerAvatarBlobs and Direction at call
                // time, so it sees later blob changes and any subclass override of Direction.
                if (activeAbility.Config.ObjectName == ConfigExtras.ExtraObjectName.Split)
                {
                    ((AbilitySplitModel)activeAbility).PlayerAvatarBlobs = () => Model.PlayerAvatarBlobs;
                }
                else if (activeAbility.Config.ObjectName == ConfigExtras.ExtraObjectName.MagnetSector)
                {
                    ((AbilityMagnetSectorModel)activeAbility).PlayerAvatarBlobs = () => Model.PlayerAvatarBlobs;
                    ((AbilityMagnetSectorModel)activeAbility).InputDirection = () => Direction;
                }
                else if (activeAbility.Config.ObjectName == ConfigExtras.ExtraObjectName.Wave)
                {
                    ((AbilityWaveModel)activeAbility).Line = View.AbilityWaveLine;
                }
                else if (activeAbility.Config.ObjectName == ConfigExtras.ExtraObjectName.PlasmaBurst)
                {
                    ((AbilityPlasmaBurstModel)activeAbility).InputDirection = () => Direction;
                }
            }
        }

        public virtual Vector2 Direction { get { return inputDirection; } }

        public virtual InputPointer MovementPointer { get { return inputMovementPointer; } }


        /// <summary>
        /// Must run before an ability is assigned, since the ActiveAbility setter passes this
        /// pointer on.
        /// </summary>
        public virtual void Configurate()
        {
            inputMovementPointer = new InputPointer();
        }

        public virtual void Init(ArenaModel model, ArenaView view)
        {
            View = view;
            Model = model;

            // Handlers go onto whatever EventTrigger the object already has, and one is added if
            // it is missing.
            var inputArea = View.UI.InputArea.gameObject;

            //regular input area handler
            EventTrigger inputTrigger = null;
            EventTrigger.Entry entry = null;
            inputTrigger = inputArea.GetComponent<EventTrigger>();
            if (inputTrigger == null)
            {
                inputTrigger = inputArea.AddComponent<EventTrigger>();
            }
            // Clearing the existing entries keeps a repeated Init from stacking duplicate
            // listeners on the same trigger.
            inputTrigger.triggers.Clear();
            inputTrigger.gameObject.layer = LayerMask.NameToLayer("NGUI Trigger Event");

            // Each lambda casts the generic event data to PointerEventData before forwarding it to
            // a virtual handler, so subclasses override those handlers rather than the triggers.
            entry = new EventTrigger.Entry() { eventID = EventTriggerType.PointerDown };
            entry.callback.AddListener((data) =>
            {
                var eventData = (PointerEventData)data;
                OnInputAreaPointerDown(eventData);
            });
            inputTrigger.triggers.Add(entry);

            entry = new EventTrigger.Entry() { eventID = EventTriggerType.PointerUp };
            entry.callback.AddListener((data) =>
            {
                var eventData = (PointerEventData)data;
                OnInputAreaPointerUp(eventData);
            });
            inputTrigger.triggers.Add(entry);

            entry = new EventTrigger.Entry() { eventID = EventTriggerType.Drag };
            entry.callback.AddListener((data) =>
            {
                var eventData = (PointerEventData)data;
                OnInputAreaDrag(eventData);
            });
            inputTrigger.triggers.Add(entry);

            entry = new EventTrigger.Entry() { eventID = EventTriggerType.BeginDrag };
            entry.callback.AddListener((data) =>
            {
                var eventData = (PointerEventData)data;
                OnInputAreaBeginDrag(eventData);
            });
            inputTrigger.triggers.Add(entry);

            //ability input area handler
            inputTrigger = view.UI.ActiveAbilityButton.InputArea.GetComponent<EventTrigger>();
            if (inputTrigger == null)
            {
                inputTrigger = view.UI.ActiveAbilityButton.InputArea.AddComponent<EventTrigger>();
            }
            // The ability button gets the same setup with only down and up entries, and these feed
            // the ability's button callbacks instead of movement.
            inputTrigger.triggers.Clear();
            inputTrigger.gameObject.layer = LayerMask.NameToLayer("NGUI Trigger Event");
            entry = new EventTrigger.Entry() { eventID = EventTriggerType.PointerDown };
            entry.callback.AddListener((data) =>
            {
                ActiveAbilityButtonPointerDown((PointerEventData)data);
            });
            inputTrigger.triggers.Add(entry);

            entry = new EventTrigger.Entry() { eventID = EventTriggerType.PointerUp };
            entry.callback.AddListener((data) =>
            {
                ActiveAbilityButtonPointerUp((PointerEventData)data);
            });
            inputTrigger.triggers.Add(entry);
        }
        /// <summary>
        /// Every input-area handler forwards to ActiveAbility without a null check, so an ability
        /// must be assigned before events arrive.
        /// </summary>
        protected virtual void OnInputAreaPointerDown(PointerEventData eventData)
        {

            ActiveAbility.PointerDown(eventData);
        }

        protected virtual void OnInputAreaDrag(PointerEventData eventData)
        {
            ActiveAbility.PointerDrag(eventData);
        }

        /// <summary>
        /// Empty here; InputMobileController overrides it to claim the joystick pointer.
        /// </summary>
        protected virtual void OnInputAreaBeginDrag(PointerEventData eventData)
        {
        }

        /// <summary>
        /// With no movement pointer held, the release counts as a tap that steers the main blob
        /// toward the tap point. While a joystick or key holds movement, the stored click data is
        /// cleared instead. The ability is told about the release last in both cases.
        /// </summary>
        protected virtual void OnInputAreaPointerUp(PointerEventData eventData)
        {
            if (!MovementPointer.HasId)
            {
                PointerClickOne(eventData);
            }
            else
            {
                currentPointerUpEventData = null;
                previousPointerUpEventData = null;
            }
            ActiveAbility.PointerUp(eventData);
        }

        PointerEventData previousPointerUpEventData;
        PointerEventData currentPointerUpEventData;
        void PointerClickOne(PointerEventData eventData)
        {
            PlayerMainBlobToPointerPosition(eventData);
        }

        void PointerDoubleClick(PointerEventData eventData)
        {
            if (eventData.clickCount > 2)
            {
                return;
            }
            previousPointerUpEventData = currentPointerUpEventData;
            currentPointerUpEventData = eventData;

            if (previousPointerUpEventData != null)
            {
                PointerClickDoubleFire();
            }
        }

        void PointerClickDoubleFire()
        {
            if (currentPointerUpEventData.clickCount == 2)
            {
                if ((currentPointerUpEventData.position - previousPointerUpEventData.position).sqrMagnitude < 10f)
                {
                    ActiveAbility.Activate(currentPointerUpEventData);
                }
                else
                {
                    //clickCount = 2 -> new position -> position to position
                    PlayerMainBlobToPointerPosition(currentPointerUpEventData);
                }
            }
            else
            {
                //clickCount = 1 -> position to position
                PlayerMainBlobToPointerPosition(currentPointerUpEventData);
            }
            currentPointerUpEventData = null;
            previousPointerUpEventData = null;
        }

        /// <summary>
        /// Maps the screen point through the main camera, flattens it to y = 0, then stores the x/z
        /// direction from the blob as x/y. Example: a blob at (0, 0, 0) with radius 1 and a tap at
        /// (3, 0, 4) gives distance 5 and direction (0.6, 0.8). A tap at (0.5, 0, 0) lies inside
        /// the radius and stops movement. Nothing changes when there is no main blob.
        /// </summary>
        void PlayerMainBlobToPointerPosition(PointerEventData eventData)
        {
            var blob = Model.PlayerAvatarMainBlob;
            if (blob != null)
            {
                var pos = Camera.main.ScreenToWorldPoint(eventData.position);
                pos.y = 0;
                var dist = Vector3.Distance(pos, blob.Position);
                if (dist > blob.Radius)
                {
                    var dirVector = (pos - blob.Position).normalized;
                    inputDirection.x = dirVector.x;
                    inputDirection.y = dirVector.z;
                }
                else
                {
                    inputDirection.x = 0;
                    inputDirection.y = 0;
                }
            }
        }

        /// <summary>
        /// Sends the stored direction every frame, so it stays in effect until something replaces
        /// it.
        /// </summary>
        public virtual void FrameUpdate(float deltaTime)
        {
            Model.PlayerAvatarInputDirectionUpdate(inputDirection);
        }

        public void ActiveAbilityButtonPointerDown(PointerEventData eventData)
        {
            ActiveAbility.ButtonPointerDown(eventData);
        }

        public void ActiveAbilityButtonPointerUp(PointerEventData eventData)
        {
            ActiveAbility.ButtonPointerUp(eventData);
        }

        public void ClientLeave()
        {
        }

        /// <summary>
        /// Zeroes the direction and frees the movement pointer, so no input from before this call
        /// carries over.
        /// </summary>
        public virtual void ClientEnter()
        {

            inputDirection.x = 0;
            inputDirection.y = 0;

            MovementPointer.Reset();
        }

        /// <summary>
        /// Assigning null through the setter stores null and skips the ability wiring.
        /// </summary>
        public void Dispose()
        {
            View = null;
            Model = null;
            ActiveAbility = null;
        }
    }

    /// <summary>
    /// Uses the keyboard behaviour of InputStandaloneController unchanged.
    /// </summary>
    public class InputEditorController : InputStandaloneController
    {
    }

    public class InputMobileController : InputControllerAbstract
    {
        /// <summary>
        /// Reads the joystick only while a drag pointer owns movement. Otherwise the last
        /// direction, for example one set by a tap, is kept.
        /// </summary>
        public override void FrameUpdate(float deltaTime)
        {
            if (MovementPointer.HasId)
            {
                inputDirection.x = View.UI.Joystick.PositionNormalized.x;
                inputDirection.y = View.UI.Joystick.PositionNormalized.y;
            }
            base.FrameUpdate(deltaTime);
        }

        public override void Init(ArenaModel model, ArenaView view)
        {
            base.Init(model, view);

            view.UI.Joystick.Active = true;
        }

        /// <summary>
        /// Only the first drag claims the movement pointer; a second finger dragging at the same
        /// time reaches only the ability handlers.
        /// </summary>
        protected override void OnInputAreaBeginDrag(PointerEventData eventData)
        {
            base.OnInputAreaBeginDrag(eventData);
            if (!MovementPointer.HasId)
            {
                MovementPointer.Id = eventData.pointerId;
                View.UI.Joystick.OnInputAreaBeginDrag(eventData);
            }
        }

        protected override void OnInputAreaDrag(PointerEventData eventData)
        {
            base.OnInputAreaDrag(eventData);
            // Only the pointer that claimed movement moves the joystick.
            if (MovementPointer == eventData.pointerId)
            {
                View.UI.Joystick.OnInputAreaDrag(eventData);
            }
        }

        protected override void OnInputAreaPointerUp(PointerEventData eventData)
        {
            // The base call runs first, while the pointer is still held, so lifting the joystick
            // finger is not taken as a steering tap. Then the pointer is released and the joystick
            // is notified.
            base.OnInputAreaPointerUp(eventData);
            if (MovementPointer == eventData.pointerId)
            {
                MovementPointer.Reset();
                View.UI.Joystick.OnInputAreaPointerUp(eventData);
            }
        }
    }

    public class InputStandaloneController : InputControllerAbstract
    {
        /// <summary>
        /// Reading this property polls the keyboard. Holding W, A, S or D claims the pointer with
        /// id -10 if it is free, and releasing all four resets it. Arrow keys are not checked here,
        /// so with only arrows held a click still counts as a tap.
        /// </summary>
        public override InputPointer MovementPointer
        {
            get
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                {
                    if (!inputMovementPointer.HasId)
                    {
                        inputMovementPointer.Id = -10;
                    }
                }
                else
                {
                    inputMovementPointer.Reset();
                }

                return inputMovementPointer;
            }
        }

        public override void Init(ArenaModel model, ArenaView view)
        {
            base.Init(model, view);

            view.UI.Joystick.Active = false;
        }

        /// <summary>
        /// Scratch vector rebuilt from the keys every frame.
        /// </summary>
        Vector2 direction = new Vector2();
        /// <summary>
        /// Later key checks win: W with S gives y = -1, and A with D gives x = 1. Diagonals like
        /// (1, 1) are not normalized. The direction is replaced only while a key is held, so
        /// releasing the keys keeps the last one, and holding Q zeroes it before it is sent.
        /// </summary>
        public override void FrameUpdate(float deltaTime)
        {
            direction.x = 0;
            direction.y = 0;
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                direction.y = 1f;
            }
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                direction.y = -1f;
            }
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                direction.x = -1f;
            }
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                direction.x = 1f;
            }
            if (Mathf.Abs(direction.x) > 0f || Mathf.Abs(direction.y) > 0f)
            {
                inputDirection = direction;
            }

            if (Input.GetKey(KeyCode.Q))
            {
                inputDirection.x = 0f;
                inputDirection.y = 0f;
            }
            base.FrameUpdate(deltaTime);
        }
    }
}
