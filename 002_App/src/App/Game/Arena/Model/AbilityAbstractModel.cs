/*
 * Base for ability models: holds the config and activity flag, takes ID from the config's object
 * name, and raises start, update and remove events when the matching methods run. The events start
 * with empty handlers, so they can be raised without null checks. Configurate must run before ID
 * or Config are read.
 */
using System;
using BW.Types;

namespace App.Game.Arena.Model
{
    public abstract class AbilityAbstractModel : IAbilityModel
    {
        public event Action<AppModel.ActiveExtra> onStart = (AppModel.ActiveExtra extra) => { };
        public event Action onRemove = () => { };
        public event Action<AppModel.ActiveExtra> onUpdate = (AppModel.ActiveExtra extra) => { };

        public bool IsActive { get; set; }
        public uint ID { get; private set; }
        public ConfigExtras.Extra Config { get; private set; }

        public virtual void Start(AppModel.ActiveExtra activeExtra)
        {
            onStart(activeExtra);
        }

        public virtual void FrameUpdate(float serverTime, float clientTime, float deltaTime)
        {
        }

        public virtual void Update(AppModel.ActiveExtra activeExtra)
        {
            onUpdate(activeExtra);
        }

        public virtual void Remove()
        {
            onRemove();
        }

        public virtual void Configurate(ConfigExtras.Extra config)
        {
            Config = config;
            ID = (uint)config.ObjectName;
        }
    }
}
