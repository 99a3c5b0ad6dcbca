using System;
using Fish2.UI.Common.Pools;
using UnityEngine;

namespace Fish2.UI.Common.Notifications.Base
{
    /// <summary>
    /// Pooled popup that UI_Notifications shows one at a time: Show fades it in, plays the
    /// subclass tweens (GetTweensShow), holds it, fades it out, reports back and despawns it.
    /// </summary>
    public class UI_Notification : UI_PoolableBehaviour, IAnnounce<UI_Notification>
    {
        public const string PrefabName = "UI.Notification";

        [SerializeField]
        protected UIWidget handler;

        [SerializeField]
        protected float holdTime = 3f;

        private AbstractGoTweenCollection tween;

        public void Show(Action<UI_Notification> callback)
        {
            handler.gameObject.SetActive(true);
            GoTweenChain chain = new GoTweenChain();
            chain.append(new GoTween(handler, 0.3f, new GoTweenConfig().floatProp("alpha", 1f).setEaseType(GoEaseType.SineOut)));
            AbstractGoTweenCollection body = GetTweensShow();
            if (body != null)
            {
                chain.append(body);
            }
            chain.appendDelay(holdTime);
            chain.append(new GoTween(handler, 0.3f, new GoTweenConfig().floatProp("alpha", 0f).setEaseType(GoEaseType.SineIn)));
            chain.setOnCompleteHandler(x =>
            {
                if (callback != null)
                {
                    callback(this);
                }
                DespawnSelf();
            });
            tween = chain;
            tween.play();
        }

        /// <summary>
        /// What plays between fading in and the hold; null for nothing.
        /// </summary>
        protected virtual AbstractGoTweenCollection GetTweensShow()
        {
            return null;
        }

        /// <summary>
        /// A spawned popup waits hidden until its turn to show.
        /// </summary>
        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();
            handler.alpha = 0f;
            handler.gameObject.SetActive(false);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            if (tween != null)
            {
                tween.destroy();
                tween = null;
            }
        }

        /// <summary>
        /// Spawns prefab from the "UI DefaultPool" pool under parent.
        /// </summary>
        protected static T Spawn<T>(string prefab, Transform parent) where T : UI_Notification
        {
            Transform spawned = PathologicalGames.PoolManager.Pools[UI_Pools.cDefaultPool].Spawn(prefab, parent);
            spawned.localPosition = Vector3.zero;
            return spawned.GetComponent<T>();
        }
    }
}
