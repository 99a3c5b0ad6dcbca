/*
 * Pairs a wheel's award object with its background object, exposing both transforms to the
 * rotation logic and keeping the award on the background's anchor.
 */
using UnityEngine;


namespace Fish2.UI.Lobby.Roulette
{
    /// <summary>
    /// Sector contains background object and award object
    /// </summary>
    public class UI_WheelSector
    {
        public enum eParity
        {
            Even,
            Odd,
            Count
        }

        private UI_WheelSectorAward award;

        private UI_WheelSectorBackground back;

        /// <summary>
        /// Starts as Count; Parity returns it unchanged.
        /// </summary>
        private eParity parity = eParity.Count;

        public eParity Parity
        {
            get
            {
                return parity;
            }
        }

        public Transform BackgroundTransform
        {
            get
            {
                return back.transform;
            }
        }

        public Transform AwardTransform
        {
            get
            {
                return award.transform;
            }
        }

        public UI_WheelSector(UI_WheelSectorAward award, UI_WheelSectorBackground back)
        {
            this.award = award;
            this.back = back;
        }

        ~UI_WheelSector()
        {
            award = null;
            back = null;
        }

        public void Debug(string text)
        {
        }

        /// <summary>
        /// Copies only the world position of the background's Place anchor, so the award follows
        /// the rotating background without taking its rotation. UI_Wheel calls this on every
        /// rotation update.
        /// </summary>
        public void SyncPositions()
        {
            award.transform.position = back.Place.transform.position;
        }
        
    }
}
