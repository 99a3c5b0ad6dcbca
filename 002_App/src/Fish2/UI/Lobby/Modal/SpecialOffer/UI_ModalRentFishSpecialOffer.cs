/*
 * Special-offer modal for renting a fish through ads. On open it shows today's rental fish and
 * starts a repeating mood animation. When the next fish exists and is not yet available, it also
 * shows a preview of it. Each frame it closes itself if the current rental blob stops passing the
 * unlock popup's check, and it redraws if the rental blob ID changes. Receiving the ad reward also
 * closes it.
 */
using Fish2.UI.Common;
using Fish2.UI.Lobby.Common.Buttons;
using Fish2.UI.Lobby.FishAnimator;
using Fish2.UI.Lobby.Common.PopUps;
using UI.Model;
using UI.Model.Blobs;
using UnityEngine;

namespace Fish2.UI.Lobby.Modal.SpecialOffer
{
    public class UI_ModalRentFishSpecialOffer : UI_Modal
    {
        [SerializeField]private UI_AdsButton adsBtn;
        [SerializeField]private UI_Fish todayFish;
        [SerializeField]private UI_Fish nextFish;
        [SerializeField]private GameObject nextDayObj;

        protected override void Awake() {
            base.Awake();
            // Subscribed once per instance and removed in OnDestroy.
            adsBtn.OnAdsRewardReceivedEvent += OnFishUnlocked;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            adsBtn.OnAdsRewardReceivedEvent -= OnFishUnlocked;
        }

        protected override void OnOpen(object[] parameters, Fish2.UI.Common.Elements.eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);
            // First run after 1 second, then every 3 seconds; CancelInvoke in OnClose stops it.
            InvokeRepeating("FishEmotions",1,3);
            UpdateFishes();
        }
        private void FishEmotions() {
            if (todayFish != null &&  todayFish.gameObject.activeSelf)
                todayFish.RunAnimation(eFishAnimatorEventType.MoodWin);
        }

        void UpdateFishes() {
            UI_ModelBlob todayFishModel = UI_Model.Blobs.Blobs.FindValue(UI_Model.Ads.BlobRentInfo.CurrentBlobID);
            todayFish.AttachBlob(todayFishModel);
            todayFish.Animator.ChangeLayer ("UI", 6);
            
            UI_ModelBlob nextFishModel = UI_Model.Blobs.Blobs.FindValue(UI_Model.Ads.BlobRentInfo.NextBlobID);
            // Otherwise the whole next-day block is hidden.
            if (nextFishModel != null && !nextFishModel.IsAvailable){
                nextDayObj.SetActive(true);
                nextFish.AttachBlob(nextFishModel);
                nextFish.Animator.ChangeLayer ("UI", 6);
            }
            else
                nextDayObj.SetActive(false);
        }


        protected override void OnClose(bool isSaveState) {
            base.OnClose(isSaveState);
            CancelInvoke ();
        }


        public void OnFishUnlocked(){
            Close(false);
        }

        void Update() {
            if (!UI_PopUp_FishUnlock.IsCorrectCurrentBlobForRent())
                this.Close(false);
            else {
                // Compares the attached fish's blob type with the current rental ID, so a change
                // while the modal is open refreshes both fishes.
                if (todayFish.AttachedBlob.BlobTypeID != UI_Model.Ads.BlobRentInfo.CurrentBlobID) {
                    UpdateFishes();
                }
            }
        }
    }
}
