/*
 * Arena controller contract: it exposes readiness, activity, the arena model and input, takes a
 * GameProtocol, has prepare and init steps and three per-frame updates, and is told when the
 * client enters or leaves.
 */
using App.Game.Arena.Model;
using App.Net;

namespace App.Game.Arena
{
    public interface IArenaController
    {
        /// <summary>
        /// Nullable, so callers get a third value besides true and false.
        /// </summary>
        bool?                   IsReady { get; }
        bool                    IsActive { get; }
        ArenaModel              Model { get; }
        IInputController        Input { get; }
        
        void                    Configurate(GameProtocol protocol);
        void                    Prepare(bool isReconnect, bool debugMode = false);
        void                    Init();
        void                    FrameUpdate(float serverTime, float clientTime, float deltaTime);
        void                    FixedUpdate(float deltaTime);
        void                    LateUpdate(float deltaTime);
        void                    ClientEnter();
        void                    ClientLeave();
        void                    Dispose();
    }
}
