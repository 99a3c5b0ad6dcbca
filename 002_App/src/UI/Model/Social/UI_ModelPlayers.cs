/*
 * Keeps two player containers keyed by database id. One list holds everyone known: the local
 * player, tops and friends. The other is a friends list that shares the same player objects.
 * Ladder items from requests are merged in through the static strategies, which decide how entries
 * are created, updated and marked, and which may be removed. OnStaticDataReady must come first,
 * since it creates Me and links the friends strategy to the shared list.
 */
using App.Game.Requesting.Requests;
using App.Net;
using PData;
using System.Collections.Generic;
using UI.Model.Common;

//------------------------------------------------------------------------
namespace UI.Model.Social
{
    public class UI_ModelPlayers : IUI_ModelUpdate
    {
        /// <summary>
        /// The strategies are static, so all instances share them, including the Players link set
        /// in OnStaticDataReady.
        /// </summary>
        public static UI_ModelPlayersUpdateTopsStrategy topsStrategy = new UI_ModelPlayersUpdateTopsStrategy();
        public static UI_ModelPlayersUpdateFriendsStrategy friendsStrategy = new UI_ModelPlayersUpdateFriendsStrategy();
        public static UI_ModelPlayersTopsFromFriendsStrategy topsFromFriendsStrategy = new UI_ModelPlayersTopsFromFriendsStrategy();

        private IRequest friendsRequest;
        private UI_ModelContainer<uint, UI_ModelPlayer> list = new UI_ModelContainer<uint, UI_ModelPlayer>();
        private UI_ModelContainer<uint, UI_ModelPlayer> friends = new UI_ModelContainer<uint, UI_ModelPlayer>();

        // Конструктор
        public UI_ModelPlayers()
        {
        }

        // Списки игроков: общий (тур, друзья, я сам)
        public IUI_ModelContainer<uint, UI_ModelPlayer> List { get { return list; } }

        // Список игроков: друзья
        public IUI_ModelContainer<uint, UI_ModelPlayer> Friends { get { return friends; } }

        // Игрок в списке fbHero (я сам, локальный игрок)
        public UI_ModelPlayer Me { get; private set; }

        // Вспомогательное свойство, которое возвращает true если загружен список друзей
        public bool HasReadyFriends { get { return friendsRequest == null && !Friends.IsEmpty; } }

        // Вызывается при готовности статических данных
        public void OnStaticDataReady(params object[] args)
        {
            // args[0] must be the local player's id boxed as uint; any other type throws
            // InvalidCastException on unboxing.
            var playerId = (uint)args[0];
            Me = new UI_ModelPlayer(playerId);
            Me.MarkAsMe();
            Me.SocialUser = SocialNetwork.Player;
            Me.SocialDataUpdate();
            list.Add(playerId, Me);

            // Lets the friends strategy take its entries from list instead of creating new ones.
            friendsStrategy.Players = list;
        }

        // Обновляет данные игроков из модели данных pdata
        public void UpdateData(PData.PData pdata)
        {
            // Without stats, Me stays unchanged.
            if (pdata.Stats == null)
                return;

            if (!pdata.Stats.IsLinkedToSocialNetwork)
                FriendsClear();

            // Fields not filled here keep the LadderItem defaults and are applied to Me as they
            // are. FbID is not set, so Me keeps the social user taken from SocialNetwork.Player.
            var item = new Ladder.LadderItem();
            item.Name = pdata.Stats.Name;
            item.DatabaseID = pdata.Stats.DatabaseID;
            item.Region = pdata.Stats.Region;

            if (pdata.Rating != null)
            {
                item.Division = pdata.Rating.WeeklyDivision;
                item.PrevWeeklyDivision = pdata.Rating.PrevWeeklyDivision;
                item.MaxWeeklyScore = pdata.Rating.MaxWeeklyScore;
                item.MaxScore = pdata.Rating.MaxScore;
            }

            Me.UpdateData(item);
        }

        // Обновляет данные игроков с топов
        public void ListUpdate(IEnumerable<Ladder.LadderItem> ladderItems)
        {
            list.UpdateData(null, ladderItems, topsStrategy);
        }

        // Очищает список друзей
        private void FriendsClear()
        {
            if (Friends.IsEmpty)
                return;

            // An empty item list leaves it to each strategy's CanRemove which entries go.
            FriendsUpdate(new List<Ladder.LadderItem>());
        }

        // Обновляет данные игроков из списка друзей
        private void FriendsUpdate(IEnumerable<Ladder.LadderItem> ladderItems)
        {
            // list is updated first so each friend already has an entry there for
            // friendsStrategy.CreateContainerValue to find.
            list.UpdateData(null, ladderItems, topsFromFriendsStrategy);
            friends.UpdateData(null, ladderItems, friendsStrategy);
        }

        // Обновляет информацию о друзьях
        public bool TryFriendsUpdate()
        {
            // Returns false only when the account is not linked to a social network; a pending
            // request still gives true.
            if (UI_Model.Account.Stats.IsSocialLinked == false)
                return false;

            if (friendsRequest == null)
            {
                friendsRequest = App.Game.Requesting.Requester.Add<R_SocialNetworkFriends>();
                friendsRequest.WhenCompleteEvent += this.OnFriendsRequestCompleted;
            }

            return true;
        }

        // Вызывается при завершении запроса данных о друзьях
        private void OnFriendsRequestCompleted(IRequest request, App.Game.Requesting.Requests.eRequestResult result)
        {
            // The request is cleared before processing, so a new one can start right away; on
            // failure both containers stay unchanged.
            friendsRequest.WhenCompleteEvent -= this.OnFriendsRequestCompleted;
            friendsRequest = null;

            if (result == App.Game.Requesting.Requests.eRequestResult.Success)
            {
                FriendsUpdate(((R_SocialNetworkFriends)request).ResultLadder.Items);
            }
        }
    }
}
