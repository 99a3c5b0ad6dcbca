/*
 * Keeps a sorted list of the blob models from UI_Model.Blobs and decides which blob is selected.
 * OnStaticDataReady fills the list, subscribes to each blob's availability event and sorts it.
 * Each availability change re-sorts the list. Once player data is initialised, a change also
 * selects the newly available blob, or picks a default when the selected blob stops being
 * available. The default comes from two PlayerPrefs keys, then from the first available blob in
 * sorted order. Next and previous selection cycle through the available blobs and wrap around, and
 * Dispose detaches the handlers and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UI.Model.Blobs;
using UI.Model.Prices;
using UnityEngine;

namespace UI.Model.Mediators.Common
{
    public class UI_ModelBlobsMediator : IDisposable
    {
        /// <summary>
        /// Filled by OnStaticDataReady and emptied by Dispose; its order is always the last result
        /// of SortingMethod.
        /// </summary>
        private List<UI_ModelBlob> sortedBlobs = new List<UI_ModelBlob>();

        /// <summary>
        /// Wraps the live list rather than a copy, so readers see later re-sorts.
        /// </summary>
        public ReadOnlyCollection<UI_ModelBlob> SortedBlobs => sortedBlobs.AsReadOnly();

        ~UI_ModelBlobsMediator()
        {
            Dispose();
        }

        ///////////////////////////////////////////////////////////////////////////

        public void Dispose()
        {
            // Handlers must be removed before Clear, because after Clear the mediator no longer
            // knows which blobs it subscribed to.
            foreach (UI_ModelBlob bℓ in sortedBlobs)
                bℓ.OnAvailableChangedEvent -= OnAveliableStateChanged;
            sortedBlobs.Clear();
        }

        ///////////////////////////////////////////////////////////////////////////

        public void OnStaticDataReady()
        {
            foreach (UI_ModelBlob bℓ in UI_Model.Blobs.Blobs.Values)
            {
                sortedBlobs.Add(bℓ);
                bℓ.OnAvailableChangedEvent += OnAveliableStateChanged;
            }

            // One sort after all blobs are added, rather than one per insertion.
            sortedBlobs.Sort(SortingMethod);
        }


        ///////////////////////////////////////////////////////////////////////////

        private void OnAveliableStateChanged(UI_ModelBlob blob, bool status)
        {
            // The list is re-sorted before any selection, so TrySelectDefaultBlob searches the
            // updated order; before player data is ready only the order changes.
            sortedBlobs.Sort(SortingMethod);

            if (UI_Model.IsPdataInited == false)
                return;

            // A blob that just became available is selected at once; losing availability only
            // matters if it was the selected blob.
            if (status)
                UI_Model.Blobs.SelectedBlob = blob;
            else if (UI_Model.Blobs.SelectedBlob == blob)
                TrySelectDefaultBlob();
        }

        /// <summary>
        /// Available blobs come first, and lots with an in-game price come before real-money lots.
        /// Two real prices compare by AmountExact, ascending. Two in-game prices compare by the
        /// first currency both have: silver, then gold, then tokens. Otherwise gold-priced beats
        /// silver-priced. Example: A costs 500 silver, B costs 10 gold; no shared currency, B has
        /// gold and A has none, so the method returns 1 and B sorts before A.
        /// </summary>
        private static int SortingMethod(UI_ModelBlob el1, UI_ModelBlob el2)
        {
            if (el1.IsAvailable && !el2.IsAvailable)
                return -1;

            if (!el1.IsAvailable && el2.IsAvailable)
                return 1;
            
            // The as casts give null for any other price list type, so such lots end up at the
            // final return 0 against each other.
            UI_ModelPriceListReal realPrice1 = el1.Lot.PriceList as UI_ModelPriceListReal;
            UI_ModelPriceListReal realPrice2 = el2.Lot.PriceList as UI_ModelPriceListReal;
            UI_ModelPriceListInGame inGamePrice1 = el1.Lot.PriceList as UI_ModelPriceListInGame;
            UI_ModelPriceListInGame inGamePrice2 = el2.Lot.PriceList as UI_ModelPriceListInGame;

            if (realPrice1 != null && realPrice2 != null)
            {
                return realPrice1.RealPrice.AmountExact.CompareTo(realPrice2.RealPrice.AmountExact);
            }

            if (realPrice1 != null && realPrice2 == null)
            {
                return 1;
            }

            if (realPrice2 != null && realPrice1 == null)
            {
                return -1;
            }

            // Если у блобов инэйм-цены
            if (inGamePrice1 != null && inGamePrice2 != null)
            {
                int silverPrice1 = inGamePrice1.GetPriceSilver();
                int silverPrice2 = inGamePrice2.GetPriceSilver();
                
                int goldPrice1 = inGamePrice1.GetPriceGold();
                int goldPrice2 = inGamePrice2.GetPriceGold();

                int tokenPrice1 = inGamePrice1.GetPriceToken();
                int tokenPrice2 = inGamePrice2.GetPriceToken();

                // Обоих блобов можно купить за серебро
                if (silverPrice1 != 0 && silverPrice2 != 0)
                    return silverPrice1.CompareTo(silverPrice2);
                
                // Обоих блобов можно купить за золото
                if (goldPrice1 != 0 && goldPrice2 != 0)
                    return goldPrice1.CompareTo(goldPrice2);

                // Обоих блобов можно купить за токены
                if (tokenPrice1 != 0 && tokenPrice2 != 0)
                    return tokenPrice1.CompareTo(tokenPrice2);

                // Первого блоба можно купить за золото, а второго - за серебро
                if (goldPrice1 != 0 && goldPrice2 == 0)
                    return -1;

                // Второго блоба можно купить за золото, а первого - за серебро
                if (goldPrice2 != 0 && goldPrice1 == 0)
                    return 1;
                
                // Первого блоба можно купить за серебро, а второго - за токены
                if (silverPrice1 != 0 && silverPrice2 == 0)
                    return -1;

                // Второго блоба можно купить за серебро, а первого - за токены
                if (silverPrice2 != 0 && silverPrice1 == 0)
                    return 1;
            }

            // Ties return 0, and List.Sort is not stable, so tied blobs may swap places between
            // sorts.
            return 0;
        }

        ///////////////////////////////////////////////////////////////////////////

        public void UpdateSelectedBlob()
        {
            if (UI_Model.Blobs.SelectedBlob == null || UI_Model.Blobs.SelectedBlob.IsAvailable == false)
                TrySelectDefaultBlob();
        }

        public void TrySelectDefaultBlob()
        {
            UI_ModelBlob defaultBlob = null;

            // -1 stands for a missing key, and the first lookup is skipped in that case.
            int selectedBlobTypeID = PlayerPrefs.GetInt("SelectedBlobTypeID", -1);
            if (selectedBlobTypeID > -1)
                defaultBlob = sortedBlobs.FirstOrDefault(x => x.IsAvailable && x.BlobTypeID == selectedBlobTypeID);

            if (defaultBlob == null)
            {
                // This second key is searched without the -1 guard.
                selectedBlobTypeID = PlayerPrefs.GetInt("PrevSelectedBlobTypeID", -1);
                defaultBlob = sortedBlobs.FirstOrDefault(x => x.IsAvailable && x.BlobTypeID == selectedBlobTypeID);
            }

            if (defaultBlob == null)
                defaultBlob = sortedBlobs.FirstOrDefault(x => x.IsAvailable == true);

            // If no blob is available, the current selection is left as it is.
            if (defaultBlob != null)
                UI_Model.Blobs.SelectedBlob = defaultBlob;
        }

        public void SelectNextAvailableBlob()
        {
            if (UI_Model.Blobs.SelectedBlob == null) return;
            // Takes a snapshot of available blobs in sorted order; if the selected blob is not in
            // it, the loop finds no match and nothing changes.
            List<UI_ModelBlob> availableBlobs = sortedBlobs.Where(x => x.IsAvailable == true).ToList();
            for (int i = 0; i < availableBlobs.Count; i++)
            {
                if (availableBlobs[i] == UI_Model.Blobs.SelectedBlob)
                {
                    // Wraps forward: with 3 available blobs and the selection at index 2, index 0
                    // is chosen.
                    if (i + 1 < availableBlobs.Count)
                        UI_Model.Blobs.SelectedBlob = availableBlobs[i + 1];
                    else
                        UI_Model.Blobs.SelectedBlob = availableBlobs[0];
                    break;
                }
            }
        }

        public void SelectPrevAvailableBlob()
        {
            if (UI_Model.Blobs.SelectedBlob == null) return;
            List<UI_ModelBlob> availableBlobs = sortedBlobs.Where(x => x.IsAvailable == true).ToList();
            for (int i = 0; i < availableBlobs.Count; i++)
            {
                if (availableBlobs[i] == UI_Model.Blobs.SelectedBlob)
                {
                    // Wraps backward: with the selection at index 0, Last, here index 2 of 3, is
                    // chosen.
                    if (i - 1 >= 0)
                        UI_Model.Blobs.SelectedBlob = availableBlobs[i - 1];
                    else
                        UI_Model.Blobs.SelectedBlob = availableBlobs.Last();
                    break;
                }
            }
        }
    }
}
