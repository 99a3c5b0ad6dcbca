/*
 * Fish view tied to a fish list. It shows the list's selected item and maps a horizontal swipe to
 * the list's next or previous blob.
 */
using UnityEngine;
using UI.Model.Blobs;
using Fish2.UI.Lobby.FishAnimator;

public class UI_FishFromList : UI_Fish
{
	[SerializeField] UI_FishList	fishesList;

	bool	isStartDrag;

	protected override void InitialPrepare()
	{
		base.InitialPrepare();
		fishesList.OnFishSelectedEvent += this.OnFishSelectedEvent;
	}

	protected override void ClearBeforeDestroy()
	{
		base.ClearBeforeDestroy();
		fishesList.OnFishSelectedEvent -= this.OnFishSelectedEvent;
	}

	void OnFishSelectedEvent(UI_FishItem item)
	{
		// A null selection leaves the current fish in place.
		if(item != null)
		{
			AttachBlob(item.Model);
		}
	}

	void OnDragStart()
	{
		isStartDrag = true;
	}

	void OnDrag(Vector2 delta)
	{
		// The same one-swipe-per-drag rule applies, with a threshold of 50 in x.
		if(Mathf.Abs(delta.x) < 50 || !isStartDrag)
		{
			return;
		}

		AudioController.Play("l_swipe");

		if (delta.x > 0)
		{
			// TOUCH RIGHT
			this.fishesList.SelectNextBlob();
		}
		else if (delta.x < 0)
		{
			// TOUCH LEFT
			this.fishesList.SelectPrevBlob();
		}
		isStartDrag = false;
	}
}
