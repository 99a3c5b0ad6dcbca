/*
 * Animates pooled bubble sprites that rise along a random zigzag spline inside an NGUI container,
 * fading in and out, and reports when each one finishes. Create spawns an instance from the pool
 * and binds it to a container and shared settings. Emerge then picks a start point and launches a
 * tween flow. Container corners are cached and refreshed on each container change, which also
 * marks the spline for rebuilding. When the flow ends or the bubble passes the container's top
 * edge, OnBlowOut fires so the owner can re-emerge it; ClearTween runs before every new launch and
 * on despawn or destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Fish2.UI.Lobby.Reward
{
   
    public class UI_Bubble : Fish2.UI.Common.Pools.UI_PoolableBehaviour
    {
        /// <summary>
        /// Order used to index containerCorners, which is copied directly from
        /// container.worldCorners.
        /// </summary>
        private enum eCorner
        {
            BottomLeft,
            TopLeft,
            TopRight,
            BottomRight
        }

        public static string PrefabName = "UI.Bubble";

        [SerializeField]
        private UISprite icon;

        private UIWidget container;
		
		private AbstractGoTween tween;
		
        private GoSpline spline;

        private Vector3[] containerCorners;

        /// <summary>
        /// Fractions of the container size, measured from the bottom-left corner: [0] and [1] bound
        /// the vertical range, [2] and [3] bound the horizontal range.
        /// </summary>
        private float[] spawnBorders;

        /// <summary>
        /// Flipped before each spline vertex and kept between rebuilds, so the side the first
        /// vertex takes depends on the vertex count of the previous rebuild.
        /// </summary>
        private float sign = -1f;

        private UI_BubbleMachine.Settings settings;

        private bool splineDirty;
		
		public static UI_Bubble Create(Transform parentTransform, UIWidget container, UI_BubbleMachine.Settings settings)
        {
			PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["UI DefaultPool"];
            UI_Bubble result = pool.Spawn(PrefabName).GetComponent<UI_Bubble>();
            result.transform.parent = parentTransform;
            result.AttachToContainer(container, settings);
            return result;
        }
		
		public event Action<UI_Bubble> OnBlowOut;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            containerCorners = new Vector3[4];
            splineDirty = true;
        }

        public void AttachToContainer(UIWidget c, UI_BubbleMachine.Settings s)
        {
            settings = s;
            container = c;
            // Subscribing before the first corner copy keeps containerCorners current;
            // ClearBeforeDespawn removes this handler, so a pooled instance stops following its
            // old container.
            container.onChange += OnContainerDimensionChange;
            OnContainerDimensionChange();
            splineDirty = true;
        }

        /// <summary>
        /// Points are offsets that the path tween applies relative to the current position. Each x
        /// alternates sides, and each y is a fresh random step times the vertex index. Example:
        /// four vertices with spread near 30 and variation near 50 give roughly (30,0), (-30,50),
        /// (30,100), (-30,150).
        /// </summary>
        private void RebuildSpline()
        {
            if (splineDirty)
            {
                var points = new List<Vector3>();

                // Flooring means a Tuple range of 3 to 5 yields 3 or 4 vertices.
                int numVertices = Mathf.FloorToInt(settings.SplineVertices.Next());

                for (int i = 0; i < numVertices; i++)
                {
                    sign *= -1f;

                    points.Add(new Vector3(
                        settings.HorizontalSpread.Next() * sign,
                        settings.VerticalVariation.Next() * i,
                        0f
                    ));
                }

                spline = new GoSpline(points);
                spline.buildPath();
            }

            splineDirty = false;
        }

        /// <summary>
        /// Example: bottom-left corner at (0,0), container 200 wide and 100 high, borders {0, -0.4,
        /// 0, 1}: x falls in 0..200 and y in -40..0, just below the container.
        /// </summary>
        private void GeneratePosition()
        {
            float dx = Mathf.Abs(containerCorners[(int)eCorner.BottomRight].x - containerCorners[(int)eCorner.BottomLeft].x);
            float dy = Mathf.Abs(containerCorners[(int)eCorner.TopLeft].y - containerCorners[(int)eCorner.BottomLeft].y);

            transform.position = new Vector3(
                UnityEngine.Random.Range(containerCorners[0].x + spawnBorders[2]*dx, containerCorners[0].x + spawnBorders[3]*dx),
                UnityEngine.Random.Range(containerCorners[0].y + spawnBorders[0]*dy, containerCorners[0].y + spawnBorders[1]*dy),
                0f
            );
        }

        public void Emerge(float[] borders)
        {
            // A null argument keeps the previous borders, so the first Emerge on an instance needs
            // a non-null array.
            if (borders != null)
            {
                spawnBorders = borders;
            }

            RebuildSpline();

            GeneratePosition();
			
			// Drops the previous flow and its handlers so an earlier run cannot raise OnBlowOut
			// again.
			ClearTween();

            icon.alpha = 0f;

            transform.localScale = Vector3.one * settings.Scale.Next();

            float duration = settings.Duration.Next();
            // DurationShade is a multiplier of duration. Example: duration 4 and factor 0.5 give a
            // 2 second shade, so the bubble fades in to 0.6 over 0.5 s and fades out from 2 s to 4
            // s.
            float durationShade = duration * settings.DurationShade.Next();

            GoTweenFlow flow = new GoTweenFlow()
                .insert(0f, new GoTween(transform, duration, new GoTweenConfig().setEaseType(GoEaseType.SineOut).positionPath(spline, true)))
                .insert(0f, new GoTween(icon, durationShade * 0.25f, new GoTweenConfig().setEaseType(GoEaseType.SineIn).floatProp("alpha", 0.6f)))
                .insert(duration - durationShade, new GoTween(icon, durationShade, new GoTweenConfig().setEaseType(GoEaseType.SineIn).floatProp("alpha", 0f)));
            flow.play();
            tween = flow;
			
			tween.autoRemoveOnComplete = true;
			
			tween.setOnCompleteHandler(x =>
			{
				if(OnBlowOut!=null) OnBlowOut(this);
			});
			tween.setOnUpdateHandler(x =>
			{
				// Leaving through the top ends the run early instead of waiting for the path to
				// finish, and still reports OnBlowOut.
				if(transform.position.y>containerCorners[(int)eCorner.TopLeft].y)
				{
					x.destroy();
	                Go.removeTween (x);
                    if(OnBlowOut != null) OnBlowOut(this);
				}
			});

            Go.addTween(tween);
        }

        private void OnContainerDimensionChange()
        {
            Array.Copy(container.worldCorners, containerCorners, 4);
            splineDirty = true;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            spline = null;
			
			ClearTween();
        }
		
		public override void DespawnSelf()
		{
			base.DespawnSelf();

			ClearTween();
		}

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

			
			ClearTween();

            settings = null;

            if (container != null)
            {
                container.onChange -= OnContainerDimensionChange;
                container = null;
            }
        }
		
		/// <summary>
		/// Handlers are nulled after destroy so a stale tween reference cannot call back into this
		/// instance once it is reused.
		/// </summary>
		private void ClearTween()
		{
			if(tween!=null)
			{
				tween.destroy();
				tween.setOnCompleteHandler(null);
				tween.setOnUpdateHandler(null);
				tween = null;
			}
		}
    }
}
