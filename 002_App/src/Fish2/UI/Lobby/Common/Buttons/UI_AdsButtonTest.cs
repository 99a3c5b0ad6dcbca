/*
 * Sits next to a UI_AdsButton on the same GameObject. For its whole lifetime it listens to
 * readiness changes from App.Ads and copies the ready flag onto the button's IsEnabled. Its public
 * click handler calls App.Ads.Show directly and does not go through the button's request flow.
 */
using UnityEngine;

namespace Fish2.UI.Lobby.Common.Buttons 
{   [RequireComponent(typeof(UI_AdsButton))]
    public class UI_AdsButtonTest : MonoBehaviour
    {
    //============================================================================================================================ 
    // COMPONENTS 
    // View component references. 
    //============================================================================================================================ 
        private UI_AdsButton button;

    //============================================================================================================================ 
    // UNITY METHODS
    //============================================================================================================================ 
        private void Awake()
        {
            // RequireComponent ensures this lookup finds the button on the same GameObject.
            button = this.gameObject.GetComponent<UI_AdsButton>();
            App.Ads.WhenReadyToWatchingChangedEvent += OnAdsButtonReadyToWatching;
        }

        private void OnDestroy()
        {
            App.Ads.WhenReadyToWatchingChangedEvent -= OnAdsButtonReadyToWatching;
        }

    //============================================================================================================================ 
    // CALLBACKS AND EVENTS 
    //============================================================================================================================ 
        public void OnAdsButtonClick()
        {
            App.Ads.Show();
        }
        //--------------------------------------------------------------------------------------------------------------------
        public void OnAdsButtonReadyToWatching(App.AdsReadyResult result)
        {
            Debug.Log("[UI_AdsButtonTest] OnAdsButtonReady ".ToStylize(Color.yellow));
            // The button follows ad readiness directly, separately from the state logic in
            // UI_AdsButton.
            button.IsEnabled = result.IsReady;
        }
    }
}
