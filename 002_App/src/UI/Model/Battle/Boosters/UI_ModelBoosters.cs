/*
 * Splits consumable info between two booster containers, common and super, using the config
 * AllowedTime: zero goes to common and non-zero goes to super. Each container gets its own
 * BoosterStrategy whose CheckFunction makes this choice, and CreateContainerValue returns null for
 * consumables of the other kind. Each booster it creates is subscribed so its state changes are
 * forwarded through OnBoosterStateUpdated. Container update events are forwarded as
 * OnCommonBoostersUpdate and OnSuperBoostersUpdate. Dispose drops the strategies and removes these
 * subscriptions.
 */
using System;
using BW;
using System.Collections.Generic;
using System.Linq;
using UI.Model.Common;
using UnityEngine;
using ConfigConsumableTypes;

namespace UI.Model.Battle.Boosters
{
    /// <summary>
    /// Модель контейнера бустеров.
    /// </summary>
    public class UI_ModelBoosters : IDisposable
    {
        public Action<UI_ModelBooster.eState, UI_ModelBooster> OnBoosterStateUpdated;

        private class BoosterStrategy : UI.Model.Common.IModelContainerModifyStrategy<uint, UI_ModelBooster, AppModel.ConsumableInfo>, UI.Model.Common.IModelContainerCheckModifyStrategy<uint, UI_ModelBooster, AppModel.ConsumableInfo>, UI.Model.Common.IModelContainerUpdateStrategy<uint, UI_ModelBooster, AppModel.ConsumableInfo>
        {
            /// <summary>
            /// CreateContainerValue maps this consumable type id to UI_ModelBooster_JoinBlobs;
            /// every other id gets UI_ModelBooster_Default.
            /// </summary>
            private const ushort cFastJoinPred_Id = 7;
            private const string cFastJoinPred_Extra = "fastJoinBlobs";
            private UI_ModelBoosters Boosters;
            /// <summary>
            /// CheckFunction receives the config AllowedTime. It must be set before the strategy is
            /// used, because CreateContainerValue calls it directly.
            /// </summary>
            internal Func<uint, bool> CheckFunction;
            public BoosterStrategy(UI_ModelBoosters boosters)
            {
                this.Boosters = boosters;
            }
            ~BoosterStrategy()
            {
                Boosters = null;
            }
            public UI_ModelBooster CreateContainerValue(AppModel.ConsumableInfo info)
            {
                UI_ModelBooster booster = null;
                ConfigConsumableTypes.ConsumableType config = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Consumables[info.consumableTypeID];
                // If the check fails, no booster is built and null is returned, so this strategy
                // only creates boosters of its own kind.
                if (CheckFunction(config.AllowedTime))
                {
                    if (info.consumableTypeID == cFastJoinPred_Id)
                        booster = new UI_ModelBooster_JoinBlobs();
                    else
                        booster = new UI_ModelBooster_Default();
                    booster.Init(config, info);
                    // This subscription ties the booster to the owning UI_ModelBoosters, and
                    // Dispose removes it again.
                    booster.WhenStateChanged += Boosters.HandleStateChangedEvent;
                }
                return booster;
            }
            public bool CanRemove(uint key, UI_ModelBooster value)
            {
                // Boosters are never reported as removable.
                return false;
            }
            public uint GetContainerKey(AppModel.ConsumableInfo pdataElement)
            {
                return pdataElement.consumableTypeID;
            }
            public void UpdateContainerElement(UI_ModelBooster value, PData.PData pdata, AppModel.ConsumableInfo info)
            {
                // An existing booster is refreshed in place with the new info; pdata is not used.
                value.UpdateInfo(info);
            }
        }

        /// <summary>
        /// Стратегия доступа к обычным бустерам.
        /// </summary>
        private BoosterStrategy commonStrategy;

        /// <summary>
        /// Стратегия доступа к супер-бустерам.
        /// </summary>
        private BoosterStrategy superStrategy;

        /// <summary>
        /// Всопомагательные контейнеры бустеров.
        /// </summary>
        private UI.Model.Common.UI_ModelContainer<uint, UI_ModelBooster> commonContainer = new UI_ModelContainer<uint, UI_ModelBooster>();
        private UI.Model.Common.UI_ModelContainer<uint, UI_ModelBooster> superContainer = new UI_ModelContainer<uint, UI_ModelBooster>();

        /// <summary>
        /// Событие обновления базового бустера.
        /// </summary>
        public Action<IEnumerable<UI_ModelBooster>> OnCommonBoostersUpdate;

        /// <summary>
        /// Событие обновления супер-бустеров.
        /// </summary>
        public Action<IEnumerable<UI_ModelBooster>> OnSuperBoostersUpdate;

        /// <summary>
        /// Cписок обычных бустеров.
        /// </summary>
        public IList<UI_ModelBooster> CommonBoosters { get { return commonContainer.Values; } }

        /// <summary>
        /// Cписок супер-бустеров.
        /// </summary>
        public IList<UI_ModelBooster> SuperBoosters { get { return superContainer.Values; } }

        public UI_ModelBoosters()
        {
            // Common boosters are consumables whose AllowedTime is 0.
            commonStrategy = new BoosterStrategy(this)
            {
                CheckFunction = (uint x) => { return x == 0u; },
            };
            commonContainer.OnContainerUpdatedEvent += HandleCommonBoostersUpdateEvent;
            // Super boosters are consumables with a non-zero AllowedTime.
            superStrategy = new BoosterStrategy(this)
            {
                CheckFunction = (uint x) => { return x != 0u; },
            };
            superContainer.OnContainerUpdatedEvent += HandleSuperBoostersUpdateEvent;
        }

        ~UI_ModelBoosters()
        {
            Dispose();
        }
        public void Dispose()
        {
            commonStrategy = null;
            superStrategy = null;
            // ToList gives a separate list to iterate while unsubscribing each booster's state
            // handler.
            commonContainer.ToList().ForEach(x =>
            {
                x.WhenStateChanged -= HandleStateChangedEvent;
            });
            superContainer.ToList().ForEach(x =>
            {
                x.WhenStateChanged -= HandleStateChangedEvent;
            });
            commonContainer.OnContainerUpdatedEvent -= HandleCommonBoostersUpdateEvent;
            superContainer.OnContainerUpdatedEvent -= HandleSuperBoostersUpdateEvent;
        }
        /// <summary>
        /// Puts every booster in both containers back to the Valid state.
        /// </summary>
        public void ResetStates()
        {
            commonContainer.ToList().ForEach(x =>
            {
                x.State = UI_ModelBooster.eState.Valid;
            });
            superContainer.ToList().ForEach(x =>
            {
                x.State = UI_ModelBooster.eState.Valid;
            });
        }
        /// <summary>
        /// Обновление контейнера бустеров.
        /// </summary>
        /// <param name="boosters">Список бустеров для обновления.</param>
        public void UpdateWithConsumables(StreamList<AppModel.ConsumableInfo> boosters)
        {
            // A null or empty list leaves both containers as they are.
            if (boosters == null || boosters.Count == 0)
                return;
            // The same list goes to both containers, and each strategy's CheckFunction keeps only
            // its own kind of consumable. pdata is null because UpdateContainerElement does not
            // use it.
            commonContainer.UpdateData(null, boosters, commonStrategy);
            superContainer.UpdateData(null, boosters, superStrategy);
        }
        /// <summary>
        /// Обработка события об изменении состояния бустера.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="booster"></param>
        private void HandleStateChangedEvent(UI_ModelBooster.eState state, UI_ModelBooster booster)
        {
            if (OnBoosterStateUpdated != null)
                OnBoosterStateUpdated(state, booster);
        }
        /// <summary>
        /// Обработка обновления обычных бустеров.
        /// </summary>
        /// <param name="e"></param>
        private void HandleCommonBoostersUpdateEvent(IUI_ModelContainer<uint, UI_ModelBooster> e)
        {
            if (OnCommonBoostersUpdate != null)
                OnCommonBoostersUpdate(e.Values);
        }
        /// <summary>
        /// Обработка обновления супер-бустеров.
        /// </summary>
        /// <param name="e"></param>
        private void HandleSuperBoostersUpdateEvent(IUI_ModelContainer<uint, UI_ModelBooster> e)
        {
            if (OnSuperBoostersUpdate != null)
                OnSuperBoostersUpdate(e.Values);
        }
    }
}
