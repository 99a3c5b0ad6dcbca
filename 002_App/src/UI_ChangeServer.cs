/*
 * Server region picker. SetupWith fills a popup with the server ids and preselects EU when it is
 * present, or else the first entry. HandleUserRegionChange maps the chosen id back to its entry
 * and fades in the map areas whose names contain it. Update shows that entry's ping once it has
 * one, and the button reports the chosen id through onServerSelected.
 */
using System.Collections.ObjectModel;
using System.Linq;
using App.Net;
using UnityEngine;

public class UI_ChangeServer : MonoBehaviour {
	[SerializeField] private UIPopupList popup = null;
	[SerializeField] private UILabel selectedServer = null;
	[SerializeField] private UILabel selectedServerPing = null;
	[SerializeField] private UILabel pingNotReady = null;
	[SerializeField] private Color colorSelected = Color.white;
	[SerializeField] private Color colorUnselected = Color.white;

	[SerializeField] private UITexture worldArea = null;
	[SerializeField] private UITexture[] areas = null;
	[SerializeField] private UIButton button = null;

	private ReadOnlyCollection<IServerEntryInfo> currentEntries;
	private IServerEntryInfo currentEntry;
	public UIButton Button { get { return button; } }

	/// <summary>
	/// Starts with an empty handler, so it can be raised without a null check.
	/// </summary>
	public event System.Action<string> onServerSelected = server => { };

	private const string cDefaultServerId = "EU";

	private void Awake() {
	}

	private void OnEnable() {
		worldArea.color = colorUnselected;

		// Every area gets the selected color but starts fully transparent; only the alpha tweens
		// make areas appear.
		foreach (var area in areas) {
			area.color = colorSelected;
			area.alpha = 0f;
		}

		RegisterEvents();
	}

	private void OnDisable() {
		UnregisterEvents();
	}

	private void RegisterEvents() {
		EventDelegate.Add(Button.onClick, OnButtonClick);
	}

	private void UnregisterEvents() {
		EventDelegate.Remove(Button.onClick, OnButtonClick);
	}

	private void OnButtonClick() {
		// currentEntry is set only in HandleUserRegionChange, so a valid selection must come
		// before a click.
		onServerSelected(currentEntry.Id);
	}

	public void SetupWith(ReadOnlyCollection<IServerEntryInfo> entries) {
		// шаблоны для пинга
		selectedServerPing.enabled = false;
		pingNotReady.enabled = true;

		// настраиваем список выбора района
		popup.Clear();
		popup.CloseSelf();

		currentEntries = entries;
		foreach (var entry in currentEntries) {
			popup.AddItem(entry.Id);
		}

		// For example, entries JP, EU, US select EU, while JP, US select JP. The fallback needs at
		// least one entry.
		if (currentEntries.Any(x => x.Id == cDefaultServerId)) {
			popup.Set(cDefaultServerId, true);
		} else {
			popup.Set(currentEntries[0].Id, true);
		}
	}

	public void SetupCurrent(string entry) {
		popup.value = entry;
	}

	public void HandleUserRegionChange() {
		selectedServer.text = popup.value;

		// A value not in the list only updates the label; the entry and the map stay as they were.
		if (!popup.items.Contains(popup.value)) {
			return;
		}

		// Items were added in entry order, so an item's index is also its entry's index.
		var index = popup.items.IndexOf(popup.value);
		currentEntry = currentEntries[index];

		foreach (var area in areas) {
			// Running tweens are stopped first so that an earlier fade does not fight the new one.
			Go.killAllTweensWithTarget(area);
			// Matching is by substring of the area object's name.
			var targetAlpha = area.name.Contains(popup.value) ? 1f : 0f;
			Go.to(area, 1f, new GoTweenConfig().
				floatProp("alpha", targetAlpha)
				.setEaseType(GoEaseType.SineOut)
			);
		}
	}

	private void OnDestroy() {
		foreach (var area in areas) {
			Go.killAllTweensWithTarget(area);
		}
		currentEntries = null;
		currentEntry = null;
	}

	private void Update() {
		// An Rtt below 0 shows the not-ready label instead of a ping value.
		if (currentEntry != null && currentEntry.Rtt > -1) {
			selectedServerPing.text = string.Format(Language.Get("SERCHANGE_PING"), currentEntry.Rtt);
			selectedServerPing.enabled = true;
			pingNotReady.enabled = false;
		} else {
			selectedServerPing.enabled = false;
			pingNotReady.enabled = true;
		}
	}
}
