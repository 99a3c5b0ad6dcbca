/*
 * Pop-up that opens the fish rental offer modal. It does so when a cooldown has passed, the
 * first-battle tutorial step needs no completion, and a rent blob is set that the player does not
 * have.
 */
using UnityEngine;
using Fish2.UI.Lobby.Tutorial.Steps;
using UI.Model;
using Fish2.UI.Common.Elements.Tags;
using ConfigTutorialTypes;
using App.Game;

namespace Fish2.UI.Lobby.Common.PopUps
{
	public class UI_PopUp_FishUnlock : UI_PopUpWidget
	{
		[SerializeField] UI_TutorialStep_FirstBattle	requiredTutorialStep;

		static float?									lastShowTime = null;

		protected override void Validate()
		{
			base.Validate();
		}

		public override bool IsActive()
		{
			// lastShowTime is static, so every instance shares the cooldown, measured in real time
			// since startup. Example: with a cooldown of 300, shown at 100 s and checked at 350 s,
			// 250 is not above 300, so the pop-up is inactive.
			return (lastShowTime == null || Time.realtimeSinceStartup - lastShowTime.Value > GameConfigurator.Instance.GlobalConfigGame.PopUpsConfig.UnlockBlobPopUpCooldownInSeconds)
				&& !this.requiredTutorialStep.IsNeedComplete()
				&& IsCorrectCurrentBlobForRent();
		}

		public static bool IsCorrectCurrentBlobForRent()
		{
			return UI_Model.Ads.BlobRentInfo != null &&
				UI_Model.Ads.BlobRentInfo.CurrentBlobID != 0 &&
				!UI_Model.Blobs.IsBlobAvailable(UI_Model.Ads.BlobRentInfo.CurrentBlobID);
		}

		public override void Activate()
		{
			base.Activate();
			lastShowTime = Time.realtimeSinceStartup;
			UI_TagTree.Open(UI_Tag.ModalRentFishSpecialOffer);
		}
	}
}
