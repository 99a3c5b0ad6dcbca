/*
 * Drives the arena for one game session. Configurate builds and links a FactoryV1 and an
 * ArenaController tied to the given protocol. The Update, FixedUpdate and LateUpdate calls then
 * forward each frame's timing to that arena controller. Start, OnFocus and Quit do nothing.
 */
namespace App.Game
{
    using App.Game.Arena;
    using App.Net;
    using UnityEngine;
    using App.UI.Native;

    public class GameController : IGameController
    {
        public IArenaController ArenaController { get; private set; }

        public GameProtocol Protocol { get; private set; }

        /// <summary>
        /// Must run before any per-frame call, because those calls dereference ArenaController and
        /// Protocol, which stay null until this runs. Returns itself so the call can be chained.
        /// </summary>
        public IGameController Configurate(GameProtocol protocol)
        {
            Debug.Log("[GameController] CONFIGURATE");
            Protocol = protocol;
            var factory = new FactoryV1();
            factory.Configurate();
            Factory.LinkWith(factory);
            var ac = new ArenaController();
            ac.Configurate(Protocol);
            this.ArenaController = ac;
            return this;
        }

        public void Start()
        {

        }

        public void ClientArenaEnter()
        {
            ArenaController.ClientEnter();
        }

        public void ClientArenaLeave()
        {
            ArenaController.ClientLeave();
        }

        public void Update(float deltaTime, float deltaRealTime)
        {
            ArenaController.FrameUpdate(Protocol.ServerTime, Protocol.ClientTime, deltaTime);
            // On Android the back button arrives as Escape, and the same check also runs in the
            // editor. Yes exits through AppConfigurator.AppExit and No does nothing. If another
            // alert is already open, UIPopUp queues this one.
            if (Input.GetKeyUp(KeyCode.Escape) && (Application.isEditor || Application.platform == RuntimePlatform.Android))
                UIController.PopUp("appexit", string.Empty, Language.Get("M_ALERT_BUTTON_BACK_ANDROID"), Language.Get("M_ALERT_BUTTON_BACK_YES_ANDROID"), AppConfigurator.AppExit, Language.Get("M_ALERT_BUTTON_BACK_NO_ANDROID"), () => { });


        }

        public void FixedUpdate(float deltaTime, float deltaRealTime)
        {
            ArenaController.FixedUpdate(deltaTime);
        }

        public void LateUpdate(float deltaTime, float deltaRealTime)
        {
            ArenaController.LateUpdate(deltaTime);
        }

        public void OnFocus(bool focus)
        {

        }

        public void Quit()
        {

        }
    }
}
