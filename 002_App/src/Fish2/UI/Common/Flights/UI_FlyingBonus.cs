namespace Fish2.UI.Common.Flights
{
    using System;
    using Fish2.UI.Common.Pools;
    using PathologicalGames;
    using UnityEngine;

    /// <summary>
    /// Icon flying from a point to a target of the overlay (a wallet counter, the time bar): money
    /// first scatters a little around its start, then both kinds fly to the target; on arrival the
    /// callback runs and the icon returns to the pool.
    /// </summary>
    public class UI_FlyingBonus : UI_PoolableBehaviour
    {
        public const string PrefabName = "UI.FlyingBonus";

        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private float scatterRadius = 60f;

        [SerializeField]
        private float flyTime = 0.6f;

        private AbstractGoTweenCollection tween;

        public static UI_FlyingBonus Create(eFlyType flyType, Vector3 fromPos, Transform target, string iconName, Action callback)
        {
            Transform parent = UI_Flights.OverlayTransform;
            UI_FlyingBonus bonus = PoolManager.Pools[UI_Pools.cDefaultPool].Spawn(PrefabName, parent).GetComponent<UI_FlyingBonus>();
            bonus.Fly(flyType, fromPos, target, iconName, callback);
            return bonus;
        }

        private void Fly(eFlyType flyType, Vector3 fromPos, Transform target, string iconName, Action callback)
        {
            icon.spriteName = iconName;
            icon.MakePixelPerfect();
            transform.position = fromPos;
            GoTweenChain chain = new GoTweenChain();
            if (flyType == eFlyType.ScatterMoney)
            {
                Vector2 shift = UnityEngine.Random.insideUnitCircle * scatterRadius;
                chain.append(new GoTween(transform, flyTime * 0.4f, new GoTweenConfig()
                    .localPosition(new Vector3(shift.x, shift.y, 0f), true)
                    .setEaseType(GoEaseType.SineOut)));
            }
            chain.append(new GoTween(transform, flyTime, new GoTweenConfig()
                .position(target.position)
                .setEaseType(GoEaseType.SineIn)));
            chain.setOnCompleteHandler(x =>
            {
                if (callback != null)
                {
                    callback();
                }
                DespawnSelf();
            });
            tween = chain;
            tween.play();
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
    }
}
