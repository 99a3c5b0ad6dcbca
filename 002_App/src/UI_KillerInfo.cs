/*
 * Fills the killer panel from a continue-request message: the name, the killer's fish model, the
 * region texture, and the division icon with the place in that division. Awake hooks the fish's
 * animator-change event so each new animator is moved to the "Arena UI NGUI" layer; OnDestroy
 * removes the hook. Hide turns off the panel and its bubble.
 */
using App;
using ConfigLadderDivisions;
using Fish2.UI.Common.Style;
using Fish2.UI.Lobby.FishAnimator;
using UI.Model.Blobs;
using UI.Model.Ladders;
using UnityEngine;

public class UI_KillerInfo : MonoBehaviour
{
	#region fields
	
	[SerializeField]
	UI_Fish fish;
	
	[SerializeField]
	UILabel playerName;

	[SerializeField]
	UITexture playerRegion;

	[SerializeField]
	UISprite playerDivision;

	[SerializeField]
	UILabel playerDivisionPlace;

	[SerializeField]
	UIWidgetFormator formator;

	[SerializeField]
	GameObject bubble;
	
	#endregion

	public UI_Fish KillerFish { get { return fish; } }

	void Awake()
	{
		fish.WhenFishAnimatorChanged += OnFishAnimatorChanged;
	}
	void OnDestroy()
	{
		fish.WhenFishAnimatorChanged -= OnFishAnimatorChanged;
	}

	private void OnFishAnimatorChanged (UI_FishAnimatorItem animator)
	{
		// This runs on every animator change, so a newly attached fish model is also moved to the
		// UI layer.
		animator.ChangeLayer ("Arena UI NGUI", 6);
	}

	public void ShowWithParams(AccountCommands.AskForContinueMessage message)
	{
		bubble.SetActive (true);
		gameObject.SetActive (true);

		playerName.text = message.KillerName;
		// The killer's blob type ID selects the blob model that the fish view shows.
		fish.AttachBlob(UI.Model.UI_Model.Blobs.Blobs.FindValue(message.KillerBlobTypeID));
		
		playerRegion.gameObject.SetActive(true);
		playerRegion.mainTexture = message.KillerRegion.GetCustomEx().ToRegionsTexture();
		playerRegion.MakePixelPerfect();

		// The division is shown only for divisions other than None and Wood1; for either of those,
		// the icon is hidden and the place label is blanked.
		if(message.KillerDivision != Divisions.None && message.KillerDivision != Divisions.Wood1)
		{
			// KillerPositionInDivision is passed as the first format argument of the localized
			// text.
			playerDivisionPlace.text = string.Format(Language.Get("ARENA_EXIT_KILLER_LEAGUE_POSIITION"), message.KillerPositionInDivision);
			UI_ModelDivision division = UI.Model.UI_Model.Ladders.FindDivision(message.KillerDivision);
			playerDivision.gameObject.SetActive(true);
			playerDivision.spriteName = UI.Common.UI_GlobalData.SpriteName(division.UiData.UiIcon, eStyleSize.Small);
			playerDivision.MakePixelPerfect();
		}
		else
		{
			playerDivisionPlace.text = string.Empty;
			playerDivision.gameObject.SetActive(false);
		}
	}

	public void Hide()
	{
		gameObject.SetActive (false);
		bubble.SetActive (false);
	}
}
