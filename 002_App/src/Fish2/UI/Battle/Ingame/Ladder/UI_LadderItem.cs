using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Style;
using PathologicalGames;
using UI.Model.Battle.Ladder;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame.Ladder
{
    /// <summary>
    /// Row of the in-battle ladder: position, nickname, score and division of one player, redrawn
    /// when the row's model changes. It fades in at its row, slides when its rank changes and fades
    /// out back to the pool.
    /// </summary>
    public class UI_LadderItem : UI_PoolableBehaviour
    {
        public const string PrefabName = "UI.Battle.LadderItem";

        [SerializeField]
        private UIWidget handler;

        [SerializeField]
        private UILabel position;

        [SerializeField]
        private UILabel nickname;

        [SerializeField]
        private UILabel score;

        [SerializeField]
        private UISprite division;

        [SerializeField]
        private float time = 0.3f;

        private UI_ModelLadderItem model;
        private AbstractGoTween tween;

        public static UI_LadderItem Create(Transform parent, UI_ModelLadderItem model)
        {
            UI_LadderItem item = PoolManager.Pools[UI_Pools.cDefaultPool].Spawn(PrefabName, parent).GetComponent<UI_LadderItem>();
            item.MountModel(model);
            return item;
        }

        public int GetAvatarId()
        {
            return model != null ? model.Avatar : -1;
        }

        public void Appear(Vector3 localPosition)
        {
            transform.localPosition = localPosition;
            handler.alpha = 0f;
            Play(new GoTween(handler, time, new GoTweenConfig().floatProp("alpha", 1f)));
        }

        public void Move(Vector3 localPosition)
        {
            Play(new GoTween(transform, time, new GoTweenConfig().localPosition(localPosition).setEaseType(GoEaseType.SineInOut)));
        }

        public void Disappear()
        {
            GoTween fade = new GoTween(handler, time, new GoTweenConfig().floatProp("alpha", 0f));
            fade.setOnCompleteHandler(x => DespawnSelf());
            Play(fade);
        }

        private void MountModel(UI_ModelLadderItem item)
        {
            model = item;
            model.OnChange += OnModelChange;
            OnModelChange(model);
        }

        private void OnModelChange(UI_ModelLadderItem item)
        {
            position.text = item.Position.ToString();
            nickname.text = item.Nickname;
            score.text = item.Score.ToString();
            if (division != null)
            {
                UI_Styles.Instance.SetupDivisionSprite(division, item.DivisionRank);
            }
        }

        private void Play(AbstractGoTween next)
        {
            if (tween != null)
            {
                tween.destroy();
            }
            tween = next;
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
            if (model != null)
            {
                model.OnChange -= OnModelChange;
                model = null;
            }
        }
    }
}
