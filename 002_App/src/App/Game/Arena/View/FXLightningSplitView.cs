/*
 * Draws a lightning beam in the XZ plane from the view's own position to a fixed target point.
 * Init reads the target as a BW.Types.Vector2 from param[0], keeps the view's current height for
 * it and forces a first layout. On each frame while Active, StateUpdate re-aims the beam only
 * after the start point has moved noticeably. It rotates the view transform, stretches the fx
 * renderer and the body emission box to the distance, and centres the body between the two ends.
 * Once the fx system and all its children stop being alive, the view removes itself from the
 * arena.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using BW.Types;

namespace App.Game.Arena.View
{
	public class FXLightningSplitView : EntityViewAbstract
	{
        #region hided fields

        [HideInInspector]
        [SerializeField]
        ParticleSystem fx = null;

        [HideInInspector]
        [SerializeField]
        ParticleSystem body = null;

        [HideInInspector]
        [SerializeField]
        ParticleSystemRenderer fxRenderer = null;

        [HideInInspector]
        [SerializeField]
        Transform target = null;

        [HideInInspector]
        [SerializeField]
        Transform view = null;

        [HideInInspector]
        [SerializeField]
        Transform bodyTransform = null;

       #endregion

        Vector3 positionTarget;
        Vector3 positionStart;

        Vector3 direction;
        Vector3 angles;
        /// <summary>
        /// Emission box for the body system. Only z is changed, and it is set to the beam length.
        /// </summary>
        Vector3 shapeBox = new Vector3(0.3f, 0.3f, 0.3f);

        public override bool Active
		{
			get { return base.Active; }
			set
			{
				base.Active = value;
			    if (value)
			    {
			        fx.Play(true);
			    }
			}
		}

		public override void StatePrepare()
		{
			base.StatePrepare();

            // Serialized references are looked up by child name only when they are unset, but
            // bodyTransform is taken from body on every prepare.
            if(fx == null)
            {
                fx = Components.ParticleByName("fx");
            }            

            if(body == null)
            {
                body = Components.ParticleByName("body");
            }
            
            if(target == null)
            {
                target = Components.ParticleByName("target").transform;
            }

            if(fxRenderer == null)
            {
                fxRenderer = (ParticleSystemRenderer)Components.RendererByName("fx");
            }

            bodyTransform = body.transform;
		}

        public override void StateReset()
        {
            base.StateReset();
            if(fx != null)
                fx.Clear(true);
        }

		public override void Init(params object[] param)
		{
			base.Init(param);

            BW.Types.Vector2 v2 = (BW.Types.Vector2)param[0];
			Transform.localEulerAngles = Vector3.zero;

            // The target keeps the view's own y and direction.y is never assigned, so the beam has
            // no vertical component.
            positionTarget = new Vector3(v2.x, Position.y, v2.y);

            StateUpdate(true);
		}

        void StateUpdate(bool force = false)
        {
            // The threshold is a squared distance, so the beam re-aims only after the start point
            // moves more than about 0.07 units, unless force is set.
            if (force || (positionStart - Position).sqrMagnitude > 0.005f)
            {
                positionStart = Position;

                direction.x = positionTarget.x - positionStart.x;
                direction.z = positionTarget.z - positionStart.z;

                // Example: start (0,0,0) and target (0,0,10) give direction (0,0,10). Atan2
                // returns 90°, so the view yaw is -90 and the distance is 10.
                angles.y = -Mathf.Atan2(direction.z, direction.x) * Mathf.Rad2Deg;
                view.localEulerAngles = angles;

                float distance = direction.magnitude;

                // For a distance of 10, the renderer length scale becomes 7 and the emission box
                // depth becomes 10.
                fxRenderer.lengthScale = 0.7f * distance;

                var shape = body.shape;
                shapeBox.z = distance;
                shape.box = shapeBox;

                // Puts the body at the beam's midpoint, for example 5 units along the direction
                // when the distance is 10.
                bodyTransform.position = positionStart + distance * 0.5f * direction.normalized;

                target.position = positionTarget;
            }
        }

		public override void FrameUpdate(float serverTime, float clientTime, float deltaTime)
		{
			base.FrameUpdate(serverTime, clientTime, deltaTime);

            if(State == EntityViewState.Active)
            {
                // Returning right after ArenaRemove keeps a view that is being removed from being
                // re-aimed.
                if(!fx.IsAlive(true))
                {
                    ArenaRemove();
                   return;
                }

                StateUpdate();
            }
		}
    }
}
