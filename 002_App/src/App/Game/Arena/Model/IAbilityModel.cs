/*
 * Ability model contract driven by ActiveExtra records: Start, Update and Remove each have a
 * matching event, Configurate takes a ConfigExtras.Extra, and FrameUpdate receives server, client
 * and delta times.
 */
using AppModel;
using System;

namespace App.Game.Arena.Model
{
    public interface IAbilityModel
    {
        event Action<ActiveExtra>                   onStart;
        event Action                                onRemove;
        event Action<ActiveExtra>                   onUpdate;

        bool                                        IsActive { get; set; }
        /// <summary>
        /// Unsigned id, separate from the int ID of IHasID, which this interface does not extend.
        /// </summary>
        uint                                        ID {  get; }
        ConfigExtras.Extra                          Config { get; }

        void                                        Start(ActiveExtra activeExtra);
        void                                        Update(ActiveExtra activeExtra);
        void                                        Remove();
        void                                        Configurate(ConfigExtras.Extra config);

        void                                        FrameUpdate(float serverTime, float clientTime, float deltaTime);
    }
}
