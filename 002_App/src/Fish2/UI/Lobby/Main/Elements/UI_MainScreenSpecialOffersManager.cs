/*
 * Rotates the main screen's single offer element through the best-offers list pushed by the offers
 * model. Each lot stays for its own `ShowOfferDuration` before the next one is mounted, and the
 * list wraps around at its end. The list is only refreshed between `OnElementOpened` and
 * `OnElementClosed`, but `Update` keeps cycling whatever list it last received. An empty list
 * hides the element and forgets the current lot, so the next non-empty list starts at its first
 * entry.
 */
using System.Collections.Generic;
using UI.Model;
using UI.Model.GameShop;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
    public class UI_MainScreenSpecialOffersManager : Fish2.UI.Common.Elements.UI_BehaviourEvented
    {
        [SerializeField]
        private UI_MainScreenSpecialOffer offerElement;

        /// <summary>
        /// Lot currently mounted in `offerElement`; null means nothing is shown yet.
        /// </summary>
        private UI_ModelGameShopLot currentOfferLot;
        private List<UI_ModelGameShopLot> sortedOffers = new List<UI_ModelGameShopLot>();
        /// <summary>
        /// How long, in seconds, the current lot should stay before switching.
        /// </summary>
        private float currentOfferShowDuration;

        /// <summary>
        /// Seconds elapsed since the last switch decision. It is reset to 0 every time a lot is
        /// picked or kept.
        /// </summary>
        private float offerShowDuration;

        protected override void Validate()
        {
            base.Validate();
        }

        public override void OnElementOpened()
        {
            base.OnElementOpened();

            UI_Model.Offers.WhenBestOffersChangedEvent += OnOffersChanged;
        }

        public override void OnElementClosed()
        {
            base.OnElementClosed();

            UI_Model.Offers.WhenBestOffersChangedEvent -= OnOffersChanged;
        }

        private void Update()
        {
            offerShowDuration += Time.deltaTime;

            if (sortedOffers.Count > 0)
            {
                // A null current lot forces an immediate pick instead of waiting for a duration to
                // run out.
                if (currentOfferLot == null || offerShowDuration >= currentOfferShowDuration)
                {
                    UI_ModelGameShopLot offerLot = GetNextShopLot();

                    // With a single offer, `GetNextShopLot` returns the same lot. The element is
                    // then not remounted, and the limit is set to 0 so that the very next frame
                    // checks again and picks up a newly pushed list at once.
                    if (offerLot != currentOfferLot)
                    {
                        offerElement.gameObject.SetActive(true);
                        offerElement.MountModel(offerLot);

                        currentOfferLot = offerLot;
                        currentOfferShowDuration = currentOfferLot.Lot.ActualOption.ShowOfferDuration;
                    }
                    else
                    {
                        currentOfferShowDuration = 0;
                    }

                    offerShowDuration = 0;
                }
            }
            else
            {
                offerElement.gameObject.SetActive(false);
                currentOfferLot = null;
            }
        }

        public void OnOffersChanged(List<UI_ModelGameShopLot> sortedOffers)
        {
            // The list reference passed by the event is kept as given and read by `Update` and
            // `GetNextShopLot`.
            this.sortedOffers = sortedOffers;
        }

        private UI_ModelGameShopLot GetNextShopLot()
        {
            // `IndexOf` gives -1 when the current lot is null or no longer in the list, so the
            // increment restarts at index 0. For example, with 3 offers and the current one at
            // index 2, the index becomes 3 and wraps to 0.
            int index = sortedOffers.IndexOf(currentOfferLot);
            index++;

            if (index >= sortedOffers.Count)
                index = 0;

            return sortedOffers[index];
        }
    }
}
