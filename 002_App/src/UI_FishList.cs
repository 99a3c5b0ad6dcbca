/*
 * Keeps a scrollable list of pooled fish items, one per sorted blob, and treats the item closest
 * to the list's own transform as the selected one. Update rescales items by that distance every
 * frame. Opening the list or finishing a drag selects the nearest item. Clicks, SelectNextBlob,
 * SelectPrevBlob and Select(blob) all go through UpdateSelectedItem, which centers the item and
 * raises OnFishSelectedEvent only when the selection changes.
 */
using System;
using UI.Model.Mediators;
using UI.Model.Blobs;
using UI.Model;
using System.Collections.Generic;
using UI.Common;
using UnityEngine;
using System.Linq;
using Fish2.UI.Common.Pools;

public class UI_FishList : MonoBehaviour
{
    [SerializeField]
    private UIWidget container;
    [SerializeField]
    private UIWidgetFormator formator;
    [SerializeField]
    private UIScrollView scrollView;

    private UI_PooledList<UI_FishItem> pooled;
    /// <summary>
    /// Kept across opens, so an item that is already selected raises no event again.
    /// </summary>
    private UI_FishItem selectedItem;

    public virtual UI_FishItem SelectedItem
    {
        get
        {
            return selectedItem;
        }
    }

    public event Action<UI_FishItem> OnFishSelectedEvent;

    private void Awake()
    {
        scrollView.onDragStarted += OnDragStartedNotification;
        scrollView.onDragFinished += OnDragFinishedNotification;
        scrollView.onStoppedMoving += OnStoppedMovingNotification;
        scrollView.onMomentumMove += OnMomentumMoveNotification;

        pooled = new UI_PooledList<UI_FishItem>("UI DefaultPool", formator, UI_FishItem.PrefabName);
        pooled.AutoReposition = true;
    }

    private void OnDestroy()
    {
        scrollView.onDragStarted -= OnDragStartedNotification;
        scrollView.onDragFinished -= OnDragFinishedNotification;
        scrollView.onStoppedMoving -= OnStoppedMovingNotification;
        scrollView.onMomentumMove -= OnMomentumMoveNotification;

        ClearItemsSubscribe();
    }

    public void OnOpen()
    {
        // Unsubscribing first keeps a reopened list from adding OnBlobClicked twice to the same
        // pooled items.
        ClearItemsSubscribe();

        // Prepares one item per sorted blob and hands each the scroll view. The loop below then
        // mounts blobs by index, in the pooled list's iteration order.
        pooled.Prepare(UI_Model.Mediators.BlobsMediator.SortedBlobs.Count, null, null, x => { x.SetScrollView(scrollView); }, string.Empty);

        int i = 0;
        foreach (var item in pooled)
        {
            item.MountModel(UI_Model.Mediators.BlobsMediator.SortedBlobs[i]);
            item.OnItemClickedEvent += OnBlobClicked;
            ++i;
        }

        scrollView.ResetPosition();
        // After the scroll reset, the item nearest the list's transform is selected; if it is
        // already selected, no event is raised.
        UpdateSelectedItem(GetNearestItem());
    }

    private void OnDragStartedNotification()
    {
    }

    private void OnDragFinishedNotification()
    {
        // A finished drag selects whichever item ended up nearest.
        UpdateSelectedItem(GetNearestItem());
    }

    private void OnStoppedMovingNotification()
    {
    }

    private void OnMomentumMoveNotification()
    {
    }

    public void Update()
    {
        // The result is ignored; the call is made for the per-item scaling it applies each frame.
        GetNearestItem();
    }

    /// <summary>
    /// Moves to the next item in layout order, wrapping from the last to the first. Does nothing
    /// when nothing is selected or the selected item is not among the children.
    /// </summary>
    public void SelectNextBlob()
    {
        if (selectedItem == null)
        {
            return;
        }

        UI_FishItem nextFish = null;
        List<Transform> transforms = formator.GetChildList();
        for (int i = 0; i < transforms.Count; i++)
        {
            if (transforms[i] == selectedItem.transform)
            {
                if (i + 1 < transforms.Count)
                {
                    nextFish = transforms[i + 1].GetComponent<UI_FishItem>();
                }
                else
                {
                    nextFish = transforms[0].GetComponent<UI_FishItem>();
                }
                break;
            }
        }

        if (nextFish != null)
        {
            UpdateSelectedItem(nextFish);
        }
    }

    /// <summary>
    /// Mirrors SelectNextBlob, wrapping from the first item to the last.
    /// </summary>
    public void SelectPrevBlob()
    {
        if (selectedItem == null)
        {
            return;
        }

        UI_FishItem prevFish = null;
        List<Transform> transforms = formator.GetChildList();
        for (int i = 0; i < transforms.Count; i++)
        {
            if (transforms[i] == selectedItem.transform)
            {
                if (i - 1 >= 0)
                {
                    prevFish = transforms[i - 1].GetComponent<UI_FishItem>();
                }
                else
                {
                    prevFish = transforms.Last().GetComponent<UI_FishItem>();
                }
                break;
            }
        }

        if (prevFish != null)
        {
            UpdateSelectedItem(prevFish);
        }
    }

    /// <summary>
    /// Returns true only when a non-null, different item becomes selected; the item is centered via
    /// Select before the event fires.
    /// </summary>
    private bool UpdateSelectedItem(UI_FishItem item)
    {
        if (item == null)
        {
            return false;
        }
        if (selectedItem != item)
        {
            item.Select();

            selectedItem = item;

            if (OnFishSelectedEvent != null)
            {
                OnFishSelectedEvent(item);
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    private UI_FishItem GetNearestItem()
    {
        float minDist = float.MaxValue;
        UI_FishItem selectedItem = null;
        foreach (UI_FishItem item in pooled)
        {
            // World-space distance between the item and the list.
            float currentDist = Vector3.Distance(item.transform.position, transform.position);
            if (currentDist < minDist)
            {
                minDist = currentDist;
                selectedItem = item;
            }
            float scaleRange = 0.85f;
            // The easing input runs from 0.85 to 1. A distance of 0 gives 1, a distance of 0.4
            // gives 0.85 + 0.6 × 0.15 = 0.94, and a distance of 1 or more gives 0.85.
            item.transform.localScale = Vector3.one * GoEaseSinusoidal.EaseIn(scaleRange + (1 - Mathf.Clamp01(currentDist)) * (1 - scaleRange), 0.0f, 1.0f, 1.0f);
        }
        return selectedItem;
    }

    public bool Select(UI_ModelBlob blob)
    {
        foreach (var item in pooled)
        {
            // Matches by blob type ID, so every pooled item needs a mounted model and blob must
            // not be null.
            if (item.Model.BlobTypeID == blob.BlobTypeID)
            {
                return UpdateSelectedItem(item);
            }
        }

        return false;
    }

    private void OnBlobClicked(UI_FishItem selectedItem)
    {
        UpdateSelectedItem(selectedItem);
    }

    private void ClearItemsSubscribe()
    {
        foreach (var item in pooled)
        {
            item.OnItemClickedEvent -= OnBlobClicked;
        }
    }
}
