/*
 * Fish view that follows the model's selected blob and turns a horizontal swipe into selecting the
 * next or previous available blob.
 */
using UnityEngine;
using UI.Model.Blobs;
using Fish2.UI.Lobby.FishAnimator;
using UI.Model;

public class UI_FishCurrent : UI_Fish
{
	bool	isStartDrag;

	protected override void InitialPrepare()
	{
		base.InitialPrepare();
		UI_Model.Blobs.WhenSelectedBlobChangedEvent += this.WhenSelectedBlobChangedEvent;
	}

	protected override void ClearBeforeDestroy()
	{
		base.ClearBeforeDestroy();
		UI_Model.Blobs.WhenSelectedBlobChangedEvent -= this.WhenSelectedBlobChangedEvent;
	}

	void WhenSelectedBlobChangedEvent(UI_ModelBlob model)
	{
		AttachBlob(model);
	}

	void	OnDragStart()
	{
		isStartDrag = true;
	}

	void	OnDrag(Vector2 delta)
	{
		// Only one swipe counts per drag. Events under 50 in x are ignored, and the first one that
		// passes clears isStartDrag. Example: delta.x 60 selects the next blob, and -70 selects
		// the previous one.
		if(Mathf.Abs(delta.x) < 50 || !isStartDrag)
		{
			return;
		}

		AudioController.Play("l_swipe");

		if (delta.x > 0)
		{
			// TOUCH RIGHT
			UI_Model.Mediators.BlobsMediator.SelectNextAvailableBlob();
		}
		else if (delta.x < 0)
		{
			// TOUCH LEFT
			UI_Model.Mediators.BlobsMediator.SelectPrevAvailableBlob();
		}
		isStartDrag = false;
	}
}
