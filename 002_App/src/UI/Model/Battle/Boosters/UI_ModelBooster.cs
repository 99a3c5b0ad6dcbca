/*
 * Models a consumable booster taken into an arena for the UI. It tracks how many remain and moves
 * through the eState values as battle events arrive. Init stores the config and info, then
 * subscribes to the battle's server-time, extra-state and arena-start events, and Dispose removes
 * those subscriptions. Extra-state changes bind the matching ExtraState, whose start and remove
 * callbacks switch the state to Activated or back to Valid. Each server-time tick reports a
 * progress fraction and remaining seconds for the current phase through the timing events, and
 * advances the state when that phase's time runs out.
 */
using System;
using ConfigConsumableTypes;
using UnityEngine;
using BW;

namespace UI.Model.Battle.Boosters
{
    /// <summary>
    /// Класс бустера, посылаемого на старт арены.
    /// </summary>
    public abstract class UI_ModelBooster : IDisposable
    {
        /// <summary>
        /// Состояния бустера.
        /// </summary>
        public enum eState
        {
            Unknown = 0,   // Состояние неопределено. 
            Valid = 1,     // Бустер валиден и готов к применению.
            Invalid = 2,   // Бустер не валиден для применения.
            Activated = 3, // Бустер успешно активировал свой экстра, но время работы ещё не вышло.
            Cooldown = 4,  // Бустер активировал свой экстра, но время действия уже вышло, а cooldown ещё не закончился.
            Count = 5,
        }

        /// <summary>
        /// Backing delegate for WhenStateChanged, kept separate so the custom add accessor can
        /// replay the current state to a new subscriber.
        /// </summary>
        private Action<eState, UI_ModelBooster> onStateChanged;
        
        /// <summary>
        /// Состояния бустера.
        /// </summary>
        private eState state = eState.Unknown;
        /// <summary>
        /// Событие об изменении состояния бустера.
        /// В подписчик случае сразу пробрасывается текущее состояние.
        /// </summary>
        public event Action<eState, UI_ModelBooster> WhenStateChanged
        {
            add
            {
                onStateChanged += value;
                // Only the handler being added is called here, with the current state, so UI bound
                // after the arena has started does not wait for the next transition; while the
                // state is still Unknown nothing is replayed.
                if (State != eState.Unknown)
                    value(State, this);
            }
            remove { onStateChanged -= value; }
        }
        /// <summary>
        /// Текущий статус бустера.
        /// </summary>
        public eState State
        {
            get { return state; }
            set
            {
                // Assigning the state it already has raises nothing, so subscribers see only real
                // transitions.
                if (state != value)
                {
                    state = value;
                    if (onStateChanged != null)
                        onStateChanged(state, this);
                }
            }
        }

        /// <summary>
        /// Указывает сколько осталось в приципе 
        /// </summary>
        private int count;
        /// <summary>
        /// Об изменении количества бустеров.
        /// </summary>
        public event Action<int, UI_ModelBooster> OnCountChanged;

        public UI_ModelBooster()
        {
            // count already starts at 0, so the setter's equality check raises no OnCountChanged
            // here.
            Count = 0;
        }

        /// <summary>
        /// Получение данных для отображений
        /// </summary>
        public ConfigUiTypes.CommonUiData UIData
        {
            // Reads through Config, so it is only meaningful once Init has set it.
            get { return Config.UiData; }
        }

        public int Count
        {
            get { return count; }
            // Private, so outside code changes the count only through UpdateInfo.
            private set
            {
                if (count != value)
                {
                    count = value;
                    if (OnCountChanged != null)
                        OnCountChanged.Invoke(value, this);
                }
            }
        }

        /// <summary>
        /// Информация о времени, оставшемся для применения бустера.
        /// </summary>
        public event Action<float, float, UI_ModelBooster> OnValidExpires;
        

        /// <summary>
        /// Информация о времени активации бустера.
        /// </summary>
        public event Action<float, float, UI_ModelBooster> OnActivationInProgress;

        /// <summary>
        /// Информация о времени его cooldown'а.
        /// </summary>
        public event Action<float, float, UI_ModelBooster> OnCooldownInProgress;


        /// <summary>
        /// Тип бустера.
        /// </summary>
        public uint ConsumableTypeID
        {
            // Reads through Info, which Init sets through UpdateInfo.
            get { return Info.consumableTypeID; }
        }

        public ConfigConsumableTypes.ConsumableType Config
        {
            get; private set;
        }
        protected AppModel.ConsumableInfo Info
        {
            get; private set;
        }
        protected App.Game.Arena.Model.ExtraState Extra
        {
            get; private set;
        }
        protected float ArenaStartTime
        {
            get; private set;
        }

        ~UI_ModelBooster()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            UI_Model.Battle.WhenServerTimeChanged -= HandleServerTimeChange;
            UI_Model.Battle.WhenExtraStatesChanged -= HandleExtraStatesChange;
            UI_Model.Battle.WhenArenaStartTimeConfirmed -= HandleArenaStartTime;
            // Passing null detaches HandleExtraStart and HandleExtraRemove from the bound extra;
            // the null branch of UpdateExtra leaves the state unchanged.
            if (Extra != null)
                UpdateExtra(null);
            Info = null;
            Config = null;
        }
        public virtual void Init(ConfigConsumableTypes.ConsumableType config, AppModel.ConsumableInfo info)
        {
            // Config is set before the battle subscriptions because HandleExtraStatesChange and
            // HandleServerTimeChange read it.
            this.Config = config;
            UpdateInfo(info);
            UI_Model.Battle.WhenServerTimeChanged += HandleServerTimeChange;
            UI_Model.Battle.WhenExtraStatesChanged += HandleExtraStatesChange;
            UI_Model.Battle.WhenArenaStartTimeConfirmed += HandleArenaStartTime;
        }
        public void UpdateInfo(AppModel.ConsumableInfo info)
        {
            this.Info = info;
            // Raises OnCountChanged only when the new count differs from the stored one.
            Count = Info.count;
        }
        public void UpdateExtra(App.Game.Arena.Model.ExtraState extra)
        {
            // Handlers are detached from the previous extra first, so a replaced ExtraState can no
            // longer change this booster's state.
            if (Extra != null)
            {
                Extra.onStart -= HandleExtraStart;
                Extra.onRemove -= HandleExtraRemove;
            }

            Extra = extra;

            if (Extra != null)
            {
                Extra.onStart += HandleExtraStart;
                Extra.onRemove += HandleExtraRemove;

                // When an extra that is already running is bound, the state goes straight to
                // Activated. Otherwise it is set to Valid, even if the arena start time has not
                // yet been confirmed.
                if (Extra.IsStart && Extra.Active != null)
                {
                    HandleExtraStart(Extra.Active);
                }
                else
                {
                    State = eState.Valid; // Экстра не запущен. Состояние: бустер валиден и готов к применению.
                }
            }
        }
        /// <summary>
        /// Можно ли активировать бустер на этой арене.
        /// </summary>
        /// <returns></returns>
        public virtual bool CanActivate()
        {
            // The base booster allows activation on any arena; subclasses may override this.
            return true;
        }

        private void HandleExtraStatesChange(System.Collections.Generic.IEnumerable<App.Game.Arena.Model.ExtraState> states, UI_ModelBattle battle)
        {
            // Maps the config's ActivateExtra name to an extra id through the configurator's
            // ExtrasIdByName, then rebinds to that extra's state. This runs on every extra-state
            // change, whichever states actually changed.
            UpdateExtra(battle.GetExtraState(ScriptableSingleton<App.Game.GameConfigurator>.Instance.ExtrasIdByName[Config.ActivateExtra]));
        }

        private void HandleArenaStartTime(float arenaStartTime)
        {
            // This start time anchors the AllowedTime window that the Valid branch of
            // HandleServerTimeChange counts down.
            ArenaStartTime = arenaStartTime;
            State = eState.Valid;
        }

        private void HandleExtraStart(AppModel.ActiveExtra activeExtra)
        {
            // The argument is unused; the Activated branch of HandleServerTimeChange reads
            // Extra.Active instead.
            State = eState.Activated;
        }

        protected virtual void HandleExtraRemove()
        {
            // Virtual, so subclasses can react to removal; the base booster returns to Valid.
            State = eState.Valid;
        }

        public override string ToString()
        {
            return string.Format("[Booster]: " + Info.consumableTypeID + " = " + Info.count);
        }

        protected virtual void HandleServerTimeChange(float serverTime, float clientTime, float deltaTime)
        {
            switch (State)
            {
                case eState.Unknown:
                    break;
                case eState.Valid:
                    // A window exists only when AllowedTime is positive; otherwise a Valid booster
                    // stays Valid and reports nothing. Example: start 100, AllowedTime 30,
                    // serverTime 110 gives timeout 20 and progress 1 - 20/30 ≈ 0.33. Past 130 the
                    // timeout turns negative, so the booster reports full progress with 0 seconds
                    // left and becomes Invalid.
                    if (Config.AllowedTime > 0)
                    {
                        float timeout = ArenaStartTime + Config.AllowedTime - serverTime;
                        if (timeout < 0.0f)
                        {
                            if (OnValidExpires != null)
                                OnValidExpires(1.0f, 0.0f, this);
                            State = eState.Invalid;
                        }
                        else
                        {
                            if (OnValidExpires != null)
                                OnValidExpires(1.0f - timeout / Config.AllowedTime, timeout, this);
                        }
                    }
                    break;
                case eState.Invalid:
                    break;
                case eState.Activated:
                    // Example: startTime 50, Duration 10, serverTime 54 gives timeout 6 and
                    // progress 0.4. A zero Duration reports 1. Remaining seconds are clamped to be
                    // non-negative for display, and a negative timeout moves the booster to
                    // Cooldown.
                    if (Config.AllowedTime <= 0) // Если боостер действует всё время, то мы предусматриваем показ доступа времени работы экстра.
                    {
                        float timeout = Extra.Active.startTime + Extra.Config.Duration - serverTime;
                        if (OnActivationInProgress != null)
                            OnActivationInProgress(Extra.Config.Duration > 0 ? Mathf.Clamp01(1.0f - timeout / Extra.Config.Duration) : 1.0f, Mathf.Clamp(timeout, 0, float.MaxValue), this);
                        if (timeout < 0.0f)
                            State = eState.Cooldown;
                    }
                    break;
                case eState.Cooldown:
                    // The cooldown ends at startTime + Duration + the active extra's cooldown, but
                    // progress divides by Extra.Config.Cooldown. Example: start 50, Duration 10,
                    // cooldown 20, serverTime 65 gives 15 seconds left and progress 0.25. With no
                    // active extra the booster returns to Valid at once.
                    float cooldown = 0.0f;
                    if (Extra.Active != null)
                    {
                        cooldown = Extra.Active.startTime + Extra.Config.Duration + Extra.Active.cooldown - serverTime;
                        if (OnCooldownInProgress != null)
                            OnCooldownInProgress(Extra.Config.Cooldown > 0 ? Mathf.Clamp01(1.0f - cooldown / Extra.Config.Cooldown) : 1.0f, Mathf.Clamp(cooldown, 0, float.MaxValue), this);
                    }
                    if (cooldown < 0.0f || Extra.Active == null)
                        State = eState.Valid;
                    break;
                default:
                    // Reached for Count, or for any value outside the enum, which are not real
                    // booster states.
                    throw new NotSupportedException(State.ToString());
            }
        }
    }
}
