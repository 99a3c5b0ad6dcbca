/*
 * Shows the animated fish for one attached blob model. AttachBlob despawns any previous animator,
 * spawns a new one from the blob's asset id, notifies listeners and applies the sorting layer.
 * RunAnimation plays an effect event at most once per second.
 */
using UnityEngine;
using Fish2.UI.Common.Pools;
using UI.Model.Blobs;

namespace Fish2.UI.Lobby.FishAnimator
{
	[RequireComponent(typeof(UIWidget))]
	public class UI_Fish : UI_PoolableBehaviour
	{
		/// <summary>
		/// Инстанс рыбки в банке.
		/// </summary>
		public UI_ModelBlob AttachedBlob
		{
			get;
			private set;
		}

		/// <summary>
		/// Аниматор блендовый блендами.
		/// </summary>
		public UI_FishAnimatorItem Animator
		{
			get;
			private set;
		}

		[SerializeField] UIWidget			flaskFishPlace;

		event System.Action<UI_FishAnimatorItem> onFishAnimatorChanged;
        public event System.Action<UI_FishAnimatorItem> WhenFishAnimatorChanged
        {
            add
            {
                onFishAnimatorChanged += value;

                // A late subscriber gets the current animator immediately instead of waiting for
                // the next AttachBlob.
                if (Animator != null)
                {
                    value(Animator);
                }
            }

            remove
            {
                onFishAnimatorChanged -= value;
            }
        }

		float						previousInvokeTime;

		public void AttachBlob(UI_ModelBlob blob)
		{
			if (AttachedBlob != null)
			{
				AttachedBlob = null;

				// Разрушаем старый аниматор.
				if (Animator != null)
				{
					Animator.DespawnSelf();
					Animator = null;
				}
			}

			// Passing null clears the previous fish without creating a new animator.
			AttachedBlob = blob;

			// Создаем новый аниматор.
			if (AttachedBlob != null)
			{
				var blobId = blob.StaticData.AssetID;

				Animator = UI_FishAnimatorItem.Create(blobId, transform, flaskFishPlace);
				if (onFishAnimatorChanged != null)
				{
					onFishAnimatorChanged(Animator);
				}

                // This runs after the listeners, so the sorting layer and depth from the fields
                // are applied last.
                SelfFishAnimatorChanged(Animator);
			}
		}

		[SerializeField] string								sortingLayerName = "UI";
		[SerializeField] int								defaultDepth = 2;

		public virtual void SelfFishAnimatorChanged(UI_FishAnimatorItem animator)
		{
			animator.ChangeLayer(this.sortingLayerName, this.defaultDepth);
		}
    
		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			if (Animator != null)
			{
				Animator.DespawnSelf();
				Animator = null;
			}

			AttachedBlob = null;
		}

		public void RunAnimation(eFishAnimatorEventType eventType)
		{
			float time = Time.timeSinceLevelLoad;
			// Calls are throttled by level time. Example: after a play at 10.2 s, a call at 10.9 s
			// is skipped and a call at 11.3 s plays. previousInvokeTime starts at 0, so calls in
			// the first second are skipped.
			if(time - previousInvokeTime >= 1f)
			{
				// Проигрываем эффект.
				if (Animator != null)
				{
					Animator.PlayEvent(eventType);
				}
				previousInvokeTime = time;
			}
		}
	}
}
