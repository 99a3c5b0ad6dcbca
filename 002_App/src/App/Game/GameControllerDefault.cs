/*
 * Provides a do-nothing IGameController. Configurate returns the same instance without keeping the
 * protocol, and every lifecycle and frame method is empty. ArenaController is never assigned here,
 * so it stays null and callers must not dereference it.
 */
using App.Game.Arena;
using App.Net;

namespace App.Game
{
    public class GameControllerDefault : IGameController
    {
        public IGameController Configurate(GameProtocol protocol)
        {
            return this;
        }

        public IArenaController ArenaController { get; private set; }

        public void ClientArenaEnter()
        {

        }

        public void ClientArenaLeave()
        {

        }


        public void Start()
        {

        }

        public void Update(float deltaTime, float deltaRealTime)
        {

        }

        public void FixedUpdate(float deltaTime, float deltaRealTime)
        {

        }

        public void LateUpdate(float deltaTime, float deltaRealTime)
        {

        }

        public void OnFocus(bool focus)
        {

        }

        public void Quit()
        {

        }
    }
}
