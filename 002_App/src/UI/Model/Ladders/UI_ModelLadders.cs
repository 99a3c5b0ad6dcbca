/*
 * Keeps the UI models of the weekly ladder: one division model per configured division except
 * None, plus a separate friends list. Division models are filled from the shared players list.
 * Every player added to that list is tracked through its division-change event, which places it in
 * its current division and moves it on later changes. A weekly rating request runs one at a time
 * and at most once per 60 seconds, unless the region changes; it updates division score borders
 * and feeds the returned players into that list. OnStaticDataReady must run before any of this,
 * because it builds the divisions and subscribes to the player and region events.
 */
using App;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using PData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UI.Model.Common;
using UI.Model.Social;
using UI.Model.Ladders;
using UnityEngine;

//------------------------------------------------------------------------
namespace UI.Model.Ladders
{
    public class UI_ModelLadders : IUI_ModelUpdate
    {
        /// <summary>
        /// Seconds that must pass between two ladder requests started through TryRequestLadderList.
        /// </summary>
        private const float cLadderRequestCooldown = 60f;

        // Заявка на запрос данных по рейтингам
        private IRequest request;

        // Время последнего запроса
        private float requestTime = -cLadderRequestCooldown;

        // Модели списков рейтингов
        private Dictionary<uint, UI_ModelDivision> divisions = new Dictionary<uint, UI_ModelDivision>();

        // Конструктор
        public UI_ModelLadders()
        {
            // The friends list is its own division with Division None, 100 percent and index 0. It
            // is not stored in divisions, so FindDivision never returns it.
            Friends = new UI_ModelFriendsDivision(new ConfigLadderDivisions.LadderEntry
            {
                Division = ConfigLadderDivisions.Divisions.None,
                Percents = 100u,
                UiData = new ConfigUiTypes.CommonUiData()
            }, 0);
        }

        // Модель списка группы друзей
        public UI_ModelDivision Friends { get; private set; }

        // Модели списков рейтингов
        public Dictionary<uint, UI_ModelDivision> Divisions { get { return this.divisions; } }

        // Модели списков рейтингов (без друзей)
        public ReadOnlyCollection<KeyValuePair<uint, UI_ModelDivision>> DivisionsList { get { return divisions.ToList().AsReadOnly(); } }

        // Данные запроса
        public IRequest Request
        {
            get { return this.request; }
            // Only a change to a new non-null request raises OnTopsChangingEvent; clearing it to
            // null raises nothing.
            private set
            {
                if (value == this.request)
                    return;
                this.request = value;

                if (value != null && OnTopsChangingEvent != null)
                    OnTopsChangingEvent();
            }
        }

        // Событие на запрос рейтингов
        public event Action OnTopsChangingEvent;

        // Событие на загрузку данных
        public event Action OnTopsChangedEvent;

        // Событие на обновление друзей
        public event Action OnFriendsChangedEvent;

        // Вызывается при готовности статических данных
        public void OnStaticDataReady(params object[] args)
        {
            var ladders = ScriptableSingleton<GameConfigurator>.Instance.Ladders;
            foreach (var item in ladders)
            {
                // None is skipped, so no division model exists for it, and players in None end up
                // in no division list.
                if (item.Value.Division != ConfigLadderDivisions.Divisions.None)
                {
                    var model = new UI_ModelTopsDivision(item.Value, (int)item.Key);
                    // Models are keyed by the config key, while FindDivision looks them up by the
                    // division value cast to uint.
                    divisions[item.Key] = model;
                }
            }

            // Events are subscribed only here, so player, friend and region changes are ignored
            // until static data is ready.
            RegisterEvents();
        }

        private void RegisterEvents()
        {
            UI_Model.Players.List.WhenContainerChangedEvent += OnPlayersChanged;
            UI_Model.Players.Friends.WhenContainerChangedEvent += OnFriendsChanged;
            UI_Model.Account.Stats.OnRegionChangedEvent += OnPlayerMeRegionChanged;
        }

        private void UnRegisterEvents()
        {
            UI_Model.Players.List.WhenContainerChangedEvent -= OnPlayersChanged;
            UI_Model.Players.Friends.WhenContainerChangedEvent -= OnFriendsChanged;
            UI_Model.Account.Stats.OnRegionChangedEvent -= OnPlayerMeRegionChanged;
        }

        // Получает модель рейтинга по его типу
        public UI_ModelDivision FindDivision(ConfigLadderDivisions.Divisions key)
        {
            UI_ModelDivision model;
            // Gives null when no model has that key, for example for None; the callers here treat
            // null as "no division".
            divisions.TryGetValue((uint)key, out model);
            return model;
        }

        // Вызывается при обновлении данных
        public void UpdateData(PData.PData data)
        {
        }

        // Вызывается при изменения списка
        private void OnPlayersChanged(IUI_ModelContainer<uint, UI_ModelPlayer> container, IList<UI_ModelPlayer> added, IList<UI_ModelPlayer> removed)
        {
            // Each removed player is unsubscribed first and then taken out of the division it is
            // currently in.
            foreach (var item in removed)
            {
                item.WhenDivisionChangedEvent -= OnPlayerDivisionChanged;

                var division = FindDivision(item.Division);
                if (division != null)
                    division.PlayerRemove(item);
            }

            // Subscribing through WhenDivisionChangedEvent calls OnPlayerDivisionChanged at once
            // with the current division, so a newly added player is placed into its division right
            // here.
            foreach (var item in added)
                item.WhenDivisionChangedEvent += OnPlayerDivisionChanged;

            if (OnTopsChangedEvent != null)
                OnTopsChangedEvent();
        }

        // Вызывается при изменения списка
        private void OnFriendsChanged(IUI_ModelContainer<uint, UI_ModelPlayer> container, IList<UI_ModelPlayer> added, IList<UI_ModelPlayer> removed)
        {
            // Removals come first, then additions, then a single RecalculatePreparing, so the
            // friends list is recalculated once per change batch.
            foreach (var item in removed)
            {
                Friends.PlayerRemove(item);
            }

            foreach (var item in added)
            {
                Friends.PlayerAdd(item);
            }

            Friends.RecalculatePreparing();

            if (OnFriendsChangedEvent != null)
                OnFriendsChangedEvent();
        }

        // Вызывается при изменении дивизиона игрока
        private void OnPlayerDivisionChanged(UI_ModelPlayer player, ConfigLadderDivisions.Divisions division, ConfigLadderDivisions.Divisions divisionPrev)
        {
            // A player moving between two divisions is removed from the old model and added to the
            // new one; when either side is None or has no model, that side is skipped.
            var oldDivision = FindDivision(divisionPrev);
            if (oldDivision != null)
            {
                oldDivision.PlayerRemove(player);
            }

            var divisionModel = FindDivision(division);
            if (divisionModel != null)
            {
                divisionModel.PlayerAdd(player);
                // Only the receiving division is recalculated; the old one just loses the player.
                divisionModel.RecalculatePreparing();
            }
        }

        // Запрашивает список рейтингов
        public bool TryRequestLadderList()
        {
            // A pending request counts as success, so the caller gets true and no second request
            // is started.
            if (Request != null)
                return true;

            // requestTime starts at minus the cooldown, so the first call passes at any time: at
            // Time.time 0, the difference 0 - (-60) = 60 is not below 60. Later, with the last
            // request at 100 s, a call at 130 s gives 30 and returns false, while a call at 160 s
            // gives 60 and goes on.
            if (UnityEngine.Time.time - requestTime < cLadderRequestCooldown)
                return false;

            this.TryRequestLadderListImpl();

            return true;
        }

        // Запрашивает список рейтингов
        private void TryRequestLadderListImpl()
        {
            if (Request != null)
                return;

            // The time is stamped before the request is added, so the cooldown counts from the
            // start of a request, not from its completion.
            requestTime = UnityEngine.Time.time;
            // Assigning Request here raises OnTopsChangingEvent.
            this.Request = Requester.Add<R_GetWeeklyRating>();
            this.Request.WhenCompleteEvent += this.OnUpdated;
        }

        // Вызывается при изменении регионе
        private void OnPlayerMeRegionChanged(Region region, Region regionPrevious)
        {
            // requestTime stays negative until the first request, so a region change before any
            // request starts nothing.
            if (requestTime < 0)
                return;

            // This calls the implementation directly, so a region change skips the 60-second
            // cooldown but still waits for any pending request.
            this.TryRequestLadderListImpl();
        }

        // Вызывется при завершении обновления данных рейтинга
        private void OnUpdated(IRequest request, eRequestResult result)
        {
            // The request is unsubscribed and cleared before the result is handled, so a new
            // request can start even from an OnTopsChangedEvent handler.
            request.WhenCompleteEvent -= this.OnUpdated;
            this.Request = null;

            if (result == eRequestResult.Success)
            {
                var list = ((R_GetWeeklyRating)request).ResultLadder;
                foreach (var item in list.ScoreDistribution)
                {
                    var model = FindDivision(item.Division);
                    // A division without a model (None or unknown) gives null here and is
                    // skipped.
                    if (model != null)
                        model.UpdateBorders((int)item.MinScore, (int)item.MaxScore, (int)item.Count);
                }

                // The returned players go through the tops update of the shared players list,
                // which is the list this class follows in OnPlayersChanged.
                UI_Model.Players.ListUpdate(list.Items);
            }

            // Also raised on failure, with divisions and players left as they were.
            if (this.OnTopsChangedEvent != null)
                this.OnTopsChangedEvent();
        }
    }
}
