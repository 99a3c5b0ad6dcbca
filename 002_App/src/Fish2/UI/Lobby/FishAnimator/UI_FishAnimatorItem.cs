/*
 * Pooled Spine animation for a lobby fish. Create spawns the prefab named after the asset key,
 * parents it and resets its local position and scale. Each spawn reactivates it and plays Idle,
 * and each completed animation falls back to Idle, so effects play once and idle repeats.
 * Despawning clears the track so a reused instance starts empty.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;
using Fish2.UI.Common.Pools;
using PathologicalGames;

namespace Fish2.UI.Lobby.FishAnimator
{
	/// <summary>
	/// Serialized pair of a Spine animation name, picked from the skeleton in the Inspector, and an
	/// integer weight.
	/// </summary>
	[System.Serializable]
	public class UI_FishAnimatorEventSpineAnimation
	{
		[SpineAnimation]
		public string		name;
		public int			weight;
	}

	/// <summary>
	/// Обертка поверх аниматора аквариумной рыбки, который создается из пула, проигрывает нужные анимации.
	/// </summary>
	public class UI_FishAnimatorItem : UI_PoolableBehaviour
	{
		/// <summary>
		/// Анимации в Inspector.
		/// </summary>
		[SerializeField] SkeletonAnimation	skeletonAnimation;
		/// <summary>
		/// Рэндерер mesh картинки
		/// </summary>
		[SerializeField] MeshRenderer		meshRenderer;
		/// <summary>
		/// Список всевозможных эффектов.
		/// </summary>
		[SerializeField] List<UI_FishAnimatorEvent>			events = new List<UI_FishAnimatorEvent>();

		/// <summary>
		/// Создание ассета аниматора для указанной бленды
		/// </summary>
		public static UI_FishAnimatorItem	Create(string key, Transform parent, UIWidget widget)
		{
			var	spawnPool = PoolManager.Pools["UI Lobby Fish Anim"];

			// The prefab name is the fixed prefix plus the key, so each asset id needs a matching
			// prefab in that pool.
			var fishAnimator = spawnPool.Spawn("UI.Animator." + key).GetComponent<UI_FishAnimatorItem>();
			
			fishAnimator.transform.parent = parent;
			fishAnimator.transform.localPosition = Vector3.zero;
			fishAnimator.transform.localScale = Vector3.one;

			return fishAnimator;
		}

		protected override void ResetAfterSpawn()
		{
			base.ResetAfterSpawn();

			this.gameObject.SetActive(true);
			this.PlayEvent(eFishAnimatorEventType.Idle);
		}

		public void ChangeLayer(string layerName, int order)
		{
			this.meshRenderer.sortingLayerName = layerName;
			this.meshRenderer.sortingOrder = order;
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();

			// Start rendering.
			if (this.skeletonAnimation.state == null)
			{
				// The skeleton is initialized when it has no state yet, because the Complete
				// subscription below needs one.
				this.skeletonAnimation.Initialize(false);
			}

			this.skeletonAnimation.state.Complete += this.OnComplete;
		}
		
		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			if (this.skeletonAnimation.state != null)
			{
				this.skeletonAnimation.state.Complete -= this.OnComplete;
			}
		}
		
		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();

			if (this.skeletonAnimation.state != null)
			{
				this.skeletonAnimation.state.ClearTrack(0);
			}
		}

		/// <summary>
		/// Запуск анимации эффекта
		/// </summary>
		public void PlayEvent(eFishAnimatorEventType eventType)
		{
			// Only the first event of the given type is used; a type with no event plays nothing.
			var nextEvent = events.Find(e => e.Type == eventType);
			if (nextEvent != null)
			{
				var animationName = nextEvent.Animation.name;

				PlayInternal(animationName, false);
			}
		}

		Spine.TrackEntry PlayInternal(string animationName, bool loop, bool clearTrack = false)
		{
			if (clearTrack)
			{
				this.skeletonAnimation.state.ClearTrack(0);
			}
			// Only track 0 is used. SetAnimation replaces whatever that track was playing, and
			// PlayEvent always passes loop as false.
			return this.skeletonAnimation.state.SetAnimation(0, animationName, loop);
		}
		
		void OnComplete(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			PlayEvent(eFishAnimatorEventType.Idle);
		}
	}
}
