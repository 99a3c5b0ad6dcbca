/*
 * Tracks the client's connection stage (login server, lobby, arena) from player-state callbacks on
 * the login, account and avatar models, and routes server replies into pending requests held by
 * Requesting.Requester. Configurate builds the entity factories and request visitor and subscribes
 * to the models; Close removes the same subscriptions. Each state change records the prior state
 * and fires a matching event, and the public When* events also call a new handler at once if that
 * state is already current. Native store callbacks add or complete purchase and price requests by
 * product id.
 */
using System;
using App.Game;
using App.Game.Arena.Model;
using AppModel;
using BW;
using BW.Types;
using Requesting = App.Game.Requesting;

namespace App.Net
{
    public class GameProtocol
    {
        /// <summary>
        /// Private events start with an empty handler so they can be raised without null checks.
        /// </summary>
        private event Action onLoginIn = () => { };
        private event Action onLoginOut = () => { };
        private event Action onLobbyIn = () => { };
        private event Action onLobbyOut = () => { };
        private event Action onArenaIn = () => { };
        private event Action onArenaReconnectIn = () => { };
        private event Action onArenaOut = () => { };

        public event Action<string> onKicked = (string reason) => { };

        /// <summary>
        /// Updated only through the State setter.
        /// </summary>
        public StateType StatePrevious { get; private set; }
        StateType state;

        public enum StateType
        {
            Undefined,             // 状态未定义
            LoginIn,               // 登录服登录
            LoginOut,              // 登录服登出
            LobbyIn,               // 大厅登录
            LobbyOut,              // 大厅登出
            ArenaIn,               // 斗场登录
            ArenaReconnectIn,      // 斗场重连登录
            ArenaOut,              // 斗场登出
        }

        public ProtocolRequestVisitor RequestVisitor { get; private set; }
        public BaseEntityExtensionCreator BaseEntityCreator { get; private set; }
        public ArenaEntityExtensionCreator ArenaEntityCreator { get; private set; }

        public Login.LoginModel Login { get { return BaseEntityCreator.Login; } }
        public App.Game.Model.AccountModel Account { get { return BaseEntityCreator.Account; } }
        public AvatarModel Avatar { get { return BaseEntityCreator.Avatar; } }
        public AppFirebase Firebase { get; private set; }
        public StateType State {
            get { return state; }
            private set {
                // Every assignment, even of the same value, shifts the old value into
                // StatePrevious.
                StatePrevious = state;
                state = value;
            }
        }
        
        public event Action WhenLobbyIn {
            // The handler runs at once when the state already matches and is also kept for later
            // entries, so a late subscriber is not left waiting for a transition that already
            // happened.
            add { if (State == StateType.LobbyIn) value(); onLobbyIn += value; }
            remove { onLobbyIn -= value; }
        }
        
        public event Action WhenLogIn {
            add { if (State == StateType.LoginIn) value(); onLoginIn += value; }
            remove { onLoginIn -= value; }            
        }
        
        public event Action WhenLogOut {
            add { if (State == StateType.LoginOut) value(); onLoginOut += value; }
            remove { onLoginOut -= value; }            
        }
        
        public event Action WhenLobbyOut {
            add { if (State == StateType.LobbyOut) value(); onLobbyOut += value; }
            remove { onLobbyOut -= value; }            
        }

        public event Action WhenArenaReconnectIn {
            add { if (State == StateType.ArenaReconnectIn) value(); onArenaReconnectIn += value; }
            remove { onArenaReconnectIn -= value; }            
        }
        
        public event Action WhenArenaIn {
            add { if (State == StateType.ArenaIn) value(); onArenaIn += value; }
            remove { onArenaIn -= value; }            
        }
        
        public event Action WhenArenaOut {
            add { if (State == StateType.ArenaOut) value(); onArenaOut += value; }
            remove { onArenaOut -= value; }            
        }

        public float ServerTime { get; set; }
        public float ClientTime { get; set; }

        /// <summary>
        /// Must run before anything reads Login, Account or Avatar, since those read
        /// BaseEntityCreator, which is null until here. The visitor and Pinger get the same model
        /// instances the factory reuses for every entity.
        /// </summary>
        public void Configurate()
        {
            BaseEntityCreator  = new BaseEntityExtensionCreator();
            ArenaEntityCreator = new ArenaEntityExtensionCreator();
            RequestVisitor = new ProtocolRequestVisitor
            {
                Avatar  = Avatar,
                Account = Account,
            };

            Pinger.Avatar = Avatar;
            RegisterEvents();            
        }

        void OnGameKicked(string reason, ushort ban, uint expiretime)
        {
            onKicked(reason);
        }
        
        void RegisterEvents()
        {
            Account.onServerCommandResponse += ServerCommandResponse;
            Account.onServerArenaEnterFail  += ServerArenaEnterFail;
            Account.onServerBecamePlayer    += ServerAccountBecamePlayer;
            Account.onServerBecameNonPlayer += ServerAccountBecameNonPlayer;
            Avatar .onServerCommandResponse += ServerCommandResponse;
            // Avatar.onServerBecamePlayer gets two handlers; this one completes the pending
            // arena-enter request and, being added first, runs before ServerAvatarBecamePlayer
            // changes the state.
            Avatar .onServerBecamePlayer    += ServerArenaEnterSuccess;
            Avatar .onServerContinueSuccess += ServerArenaContinue;
            Login  .onServerBecamePlayer    += ServerLoginBecamePlayer;
            Login  .onServerBecameNonPlayer += ServerLoginBecameNonPlayer;
            Avatar .onServerBecamePlayer    += ServerAvatarBecamePlayer;
            Avatar .onServerBecameNonPlayer += ServerAvatarBecameNonPlayer;
            Account.onKicked                += OnGameKicked;
        }

        /// <summary>
        /// Mirrors RegisterEvents handler for handler; keep the two in step so Close removes every
        /// subscription.
        /// </summary>
        void UnRegisterEvents()
        {
            Account.onServerCommandResponse -= ServerCommandResponse;
            Account.onServerArenaEnterFail  -= ServerArenaEnterFail;
            Account.onServerBecamePlayer    -= ServerAccountBecamePlayer;
            Account.onServerBecameNonPlayer -= ServerAccountBecameNonPlayer;
            
            Avatar.onServerCommandResponse -= ServerCommandResponse;
            Avatar.onServerBecamePlayer    -= ServerArenaEnterSuccess;
            Avatar.onServerContinueSuccess -= ServerArenaContinue;
            Login.onServerBecamePlayer -= ServerLoginBecamePlayer;
            Login.onServerBecameNonPlayer -= ServerLoginBecameNonPlayer;
            Avatar.onServerBecamePlayer -= ServerAvatarBecamePlayer;
            Avatar.onServerBecameNonPlayer -= ServerAvatarBecameNonPlayer;

            Account.onKicked -= OnGameKicked;
        }

        void ServerLoginBecamePlayer()
        {
            State = StateType.LoginIn;
            onLoginIn();
        }

        void ServerAccountBecamePlayer()
        {
            // Entering the lobby while the avatar is still the player first runs the avatar's
            // non-player handling, then sets LobbyIn.
            if (Avatar.IsPlayer)
            {
                Avatar.onBecomeNonPlayer();
            }

            State = StateType.LobbyIn;
            onLobbyIn();
        }

        void ServerAvatarBecamePlayer()
        {
            // Becoming the avatar player right after a login-server logout counts as an arena
            // reconnect; from any other state it is a normal arena entry.
            if (State == StateType.LoginOut)
            {
                State = StateType.ArenaReconnectIn;
                onArenaReconnectIn();
            }
            else
            {
                State = StateType.ArenaIn;
                onArenaIn();
                
            }
        }
        
        void ServerAvatarBecameNonPlayer()
        {
            State = StateType.ArenaOut;
            onArenaOut();
        }
        
        void ServerAccountBecameNonPlayer()
        {
            State = StateType.LobbyOut;
            onLobbyOut();
        }

        void ServerLoginBecameNonPlayer()
        {
            State = StateType.LoginOut;
            onLoginOut();
        }
        
        public void Close()
        {
            UnRegisterEvents();
        }

        void ServerArenaContinue(ushort success, short sessionTimeLeft, short sessionTimeLimit)
        {
            // The arena-continue request completes as Success here, with the session time left and
            // time limit widened to float.
            Requesting.Requester.Complete<Requesting.Requests.R_ArenaContinue>(Requesting.Requests.eRequestResult.Success, null, (float)sessionTimeLeft, (float)sessionTimeLimit);
        }
        
        void ServerArenaEnterSuccess()
        {
            Requesting.Requester.Complete<Requesting.Requests.R_ArenaEnter>(Requesting.Requests.eRequestResult.Success);
        }

        void ServerArenaEnterFail()
        {
            Requesting.Requester.Complete<Requesting.Requests.R_ArenaEnter>(Requesting.Requests.eRequestResult.Failure);
        }
        
        void ServerCommandResponse(short requestId, AccountCommands.ERRORS result, BW.Types.Blob arg1, BW.Types.Blob arg2)
        {
            // Matches the reply to its request by requestId, maps the server error code to a
            // request result and passes both blob payloads along with the raw code.
            Requesting.Requester.Complete(requestId, Requesting.RequesterEx.ToRequestResult(result), 
                        arg1.buffer, arg2.buffer, result);
            // This code also starts the game config updater, after the request has been completed.
            if (result == AccountCommands.ERRORS.ResNeedUpdateConfigs)
            {
                GameConfigurator.Instance.Updater.Start();
            }
        }

        public void NativePaymentVerification(object[] args)
        {
            // Adds a new verification request with the native arguments rather than completing an
            // existing one.
            Requesting.Requester.Add<Requesting.Requests.R_PaymentVerification>(args);
        }
        
        public void NativePaymentFail(object[] args)
        {
            // args[0] is the product id; every pending real-price purchase for that product fails
            // together.
            var productId = args[0].ToString();
            Requesting.Requester.CompleteAll<Requesting.Requests.R_PurchaseRealPrice>(
                Requesting.Requests.eRequestResult.Failure,
                r => r.ProductID == productId);
        }

        public void NativeProductMeta(object[] args)
        {
            var productId = args[0].ToString();
            // args[1] must be the store's ProductMetadata; it goes to every pending price request
            // for that product id as their success result.
            var meta      = (UnityEngine.Purchasing.ProductMetadata)args[1];
            Requesting.Requester.CompleteAll<Requesting.Requests.R_GetProductRealPrice>(
                Requesting.Requests.eRequestResult.Success,
                request => request.ProductID == productId, 
                meta);
        }

        public void Update (float deltaTime)
        {
        }
    }
}
