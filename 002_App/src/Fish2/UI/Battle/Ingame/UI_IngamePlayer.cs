/*
 * Pooled name plate that tracks one arena blob on screen. Create spawns it, parents it and calls
 * SetView to fill in the nick, region flag, division sprite and a spinner for blobs with a viral
 * spinner. The nick is styled orange for the owner's own blob. ResetAfterSpawn and
 * ClearBeforeDespawn add and remove the follow component's visibility handler, keeping one
 * subscription per spawn. LateUpdate keeps the follow offset matched to the blob's current radius.
 */
using UnityEngine;
using PathologicalGames;
using App;
using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Style;

namespace Fish2.UI.Battle.Ingame
{
	public class UI_IngamePlayer : UI_PoolableBehaviour
	{
		public static string PrefabName = "UI.Battle.Ingame.Player";

		[SerializeField]
		private UIFollowTarget	follow		= null;
		[SerializeField]
		private UILabel			nick		= null;
		[SerializeField]
		private UISprite		league		= null;
		[SerializeField]
		private UITexture		region		= null;
		[SerializeField]
		private UIWidgetFormator formator	= null;
		[SerializeField]
		private UIWidget		container	= null;
		[SerializeField]
		private UISpriteAnimation 	spinner 	= null;

		private App.Game.Arena.View.BlobView view;

		public static UI_IngamePlayer Create(Transform parentTransform, App.Game.Arena.View.BlobView view)
		{
			var pool = PoolManager.Pools["UI DefaultPool"];
			var instance = pool.Spawn(PrefabName).GetComponent<UI_IngamePlayer>();
			instance.transform.parent = parentTransform;
			instance.SetView(view);
			return instance;
		}

		public App.Game.Arena.View.BlobView View
		{
			get{return view;}
		}

		#region common
	
		private void SetView(App.Game.Arena.View.BlobView blobView)
		{
			view = blobView;
			follow.target = view.Transform;
			nick.text = blobView.Nick;
			region.mainTexture = blobView.Region.ToTexture();
			region.MakePixelPerfect();
			UI_Styles.Instance.SetupDivisionSprite(league, blobView.Division);
			// Owner blobs use the ArenaOrange style and all others use ArenaDefaultOutline.
			UI_Styles.Instance.SetupLabelWithStyleKey(nick, (eStyleKey) (blobView.OwnerPlayer ? eStyleKey.ArenaOrange : eStyleKey.ArenaDefaultOutline));
			bool useSpinner = blobView.HasViralSpinnerActive;
			spinner.gameObject.SetActive(useSpinner);
			// The layout is repositioned and the offset computed before the forced follow update,
			// so the plate is placed correctly on its first frame.
			formator.Reposition();
			FollowShiftUpdate();
			follow.UpdatePosition();
		}
		#endregion
		
		#region overrides
				
		protected override void ResetAfterSpawn()
		{
			base.ResetAfterSpawn();

			follow.onChange += HandleOnVisibilityChange;
		}

		private void HandleOnVisibilityChange(bool isVisible)
		{
			// Only the container's alpha changes, so the object stays active while off screen.
			container.alpha = isVisible ? 1.0f : 0.0f;	
		}
		
		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			follow.onChange -= HandleOnVisibilityChange;
			follow.target = null;
			view = null;
		}

		private void LateUpdate()
		{
			FollowShiftUpdate();
		}

		private void FollowShiftUpdate()
		{
			if(follow.target != null && view != null)
			{
				// The offset is radius plus 0.25 along -z; for example, radius 2 gives (0, 0,
				// -2.25). It is recomputed every LateUpdate, so it follows the blob as it grows.
				follow.shift = Vector3.back * (view.Radius + 0.25f);
			}
		}
		#endregion
	}
}
