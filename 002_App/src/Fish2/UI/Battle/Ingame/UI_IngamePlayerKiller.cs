/*
 * Pooled marker that shows a killer's nickname on a ring around its parent and turns toward the
 * killer's angle. Create spawns it from the default UI pool and binds it to a model. Each frame it
 * eases its rotation toward the model's current angle, and on despawn it detaches from the model
 * so a reused instance does not react to an old killer.
 */
using Fish2.UI.Common.Pools;
using UnityEngine;

namespace Fish2.UI.Battle.Ingame
{
    public class UI_IngamePlayerKiller : UI_PoolableBehaviour
    {
        #region Fields

        [SerializeField] private UILabel nick;

        [SerializeField] private Transform holder;
        /// <summary>
        /// The holder sits at the ring radius inside the rotator, so turning the rotator carries
        /// the nickname around the circle.
        /// </summary>
        [SerializeField] private Transform rotator;
        
        private global::UI.Model.Battle.UI_ModelPlayerKiller model;
        private Vector3 angles = Vector3.zero;

        #endregion


        #region Constructors

        public static UI_IngamePlayerKiller Create(Transform parentTransform, global::UI.Model.Battle.UI_ModelPlayerKiller model)
        {
            var genericPool = PathologicalGames.PoolManager.Pools["UI DefaultPool"];
            // The spawned object must carry this component on its root, since it is read with
            // GetComponent.
            var view = ((Component)genericPool.Spawn(PrefabName)).GetComponent<UI_IngamePlayerKiller>();

            view.transform.parent = parentTransform;
            view.transform.localPosition = Vector3.zero;

            view.MounModel(model);

            return view;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Write-only; it sets the holder's local y, which is the distance from the rotation
        /// centre.
        /// </summary>
        public float Radius
        {
            set { holder.localPosition = new Vector3(0, value); }
        }
        #endregion

        /// <summary>
        /// The starting angle is applied at once, so a new marker appears in place instead of
        /// turning in from zero.
        /// </summary>
        private void MounModel(global::UI.Model.Battle.UI_ModelPlayerKiller model)
        {
            this.model = model;
            this.model.OnChange += OnUpdate;

            Radius = 263.0f;
            nick.text = model.Nickname;
            angles.z = model.Angle;
            rotator.localEulerAngles = angles;
        }

        public void OnUpdate(global::UI.Model.Battle.UI_ModelPlayerKiller model)
        {
            this.model = model;
        }

        /// <summary>
        /// Removing the OnChange handler here matters because pooled instances are reused, and a
        /// leftover handler would keep the old model pointing at this view.
        /// </summary>
        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            if(this.model != null)
            {
                this.model.OnChange -= OnUpdate;
                this.model = null;
            }
        }

        public void Update()
        {
            if(this.model == null) { return; }
            
            // LerpAngle takes the shorter way around 360°, so going from 350° to 10° turns through
            // 0° instead of sweeping back. The factor of 3 sets how fast it follows.
            angles.z = Mathf.LerpAngle(angles.z, model.Angle, Time.deltaTime * 3);
            rotator.localEulerAngles = angles;
        }

        public static string PrefabName = "UI.Battle.Ingame.Killer";
    }
}
