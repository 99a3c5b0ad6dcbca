/*
 * Top-level game contract: it is configured from a GameProtocol, exposes the arena controller, and
 * receives start, update, fixed and late updates, focus changes and quit.
 */
using App.Game.Arena;
using App.Net;

namespace App.Game
{
    public interface IGameController
    {
        /// <summary>
        /// Returns the controller, so configuration can be chained into another call.
        /// </summary>
        IGameController         Configurate(GameProtocol protocol);
        IArenaController        ArenaController { get; }
        void                    ClientArenaEnter();
        void                    ClientArenaLeave();
        void                    Start();
        void                    Update(float deltaTime, float deltaRealTime);
        void                    FixedUpdate(float deltaTime, float deltaRealTime);
        void                    LateUpdate(float deltaTime, float deltaRealTime);
        void                    OnFocus(bool focus);
        void                    Quit();
    }
}
