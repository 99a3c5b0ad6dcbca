/*
 * Renders one fish in the lobby list: its icon, a marker when it is the globally selected fish,
 * dimming when it is locked, and an alert counting unresolved skill upgrades. MountModel
 * subscribes to the blob's availability, the global selection, and the blob's skills-to-upgrade
 * tracker, and each of these simply redraws. Clear removes those subscriptions before each remount
 * and on despawn. A click is reported to the owning list through OnItemClickedEvent.
 */
using System;
using UI.Model.Blobs;
using UI.Common;
using UI.Model;
using UnityEngine;
using Fish2.UI.Common.Pools;
using Fish2.UI.Lobby.Common;

public class UI_FishItem : UI_PoolableBehaviour
{
    public static string PrefabName = "UI.FishItem";

    [SerializeField]
    private UISprite icon;
    [SerializeField]
    private UISprite tipIcon;
    [SerializeField]
    private UI_Alert upgradeAlert;
    [SerializeField]
    private UICenterOnClick centerOnClick;
    [SerializeField]
    private UIDragScrollView dragView;

    private UI.Model.Mediators.Rpg.UI_ModelSkillsToUpgrade skillsToUpgrade;

    public event Action<UI_FishItem> OnItemClickedEvent;
    public UI_ModelBlob Model { get; private set; }

    /// <summary>
    /// Alpha given to the icon of a fish that is not available.
    /// </summary>
    private const float cNotAvailableAlpa = 0.5f;

    protected override void Validate()
    {
        base.Validate();
    }

    protected override void ClearBeforeDespawn()
    {
        base.ClearBeforeDespawn();

        // Drops the list's scroll view reference before the item returns to the pool.
        SetScrollView(null);
        Clear();
    }

    private void Clear()
    {
        if (Model != null)
        {
            Model.OnAvailableChangedEvent -= OnBlobAvailableChenged;
            Model = null;
        }

        // Removed unconditionally, since MountModel subscribes this handler for every blob.
        UI_Model.Blobs.OnSelectedBlobChangedEvent -= OnBlobAvailableChenged;

        if (skillsToUpgrade != null)
        {
            skillsToUpgrade.OnCountNotResolverActionsChangedEvent -= OnSkillsToUpgradeChanged;
            skillsToUpgrade = null;
        }
    }

    public void SetScrollView(UIScrollView scrollView)
    {
        dragView.scrollView = scrollView;
    }

    public void Select()
    {
        // Selection is done by emulating a click on the center-on-click component rather than by
        // setting state here.
        centerOnClick.EmulateClick();
    }

    public void MountModel(UI_ModelBlob model)
    {
        Clear();

        Model = model;

        icon.spriteName = UI_GlobalData.SpriteName(model.UiData.UiIcon, Fish2.UI.Common.Style.eStyleSize.Small);

        icon.MakePixelPerfect();

        Model.OnAvailableChangedEvent += OnBlobAvailableChenged;
        UI_Model.Blobs.OnSelectedBlobChangedEvent += OnBlobAvailableChenged;

        // The tracker is looked up by blob type, and its unresolved action count feeds the upgrade
        // alert.
        skillsToUpgrade = UI_Model.Mediators.BlobsSkillsToUpgrade.GetBlobSkillsToUpgrade(model.BlobTypeID);

        skillsToUpgrade.OnCountNotResolverActionsChangedEvent += OnSkillsToUpgradeChanged;

        UpdateView();
    }

    private void UpdateView()
    {
        if (Model == UI_Model.Blobs.SelectedBlob)
        {
            tipIcon.gameObject.SetActive(true);
        }
        else
        {
            tipIcon.gameObject.SetActive(false);
        }

        if (Model.IsAvailable)
        {
            // Only alpha changes; the current RGB is kept.
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 1.0f);
        }
        else
        {
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, cNotAvailableAlpa);
        }

        // Not show alert for lock blobs.
        if (Model.IsAvailable)
        {
            upgradeAlert.SetProblems(skillsToUpgrade.CountNotResolvedActions);
        }
        else
        {
            upgradeAlert.SetProblems(0);
        }
    }

    private void OnBlobAvailableChenged(UI_ModelBlob model, bool isAvailable)
    {
        UpdateView();
    }

    private void OnBlobAvailableChenged(UI_ModelBlob selectedModel)
    {
        UpdateView();
    }

    private void OnSkillsToUpgradeChanged(UI.Model.Mediators.Rpg.UI_ModelSkillsToUpgrade model)
    {
        UpdateView();
    }

    /// <summary>
    /// Listeners are notified before the click sound plays.
    /// </summary>
    private void OnClick()
    {
        if (OnItemClickedEvent != null)
        {
            OnItemClickedEvent(this);
        }

        AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
    }
}
