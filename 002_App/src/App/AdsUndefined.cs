/*
 * Implements IAds with empty methods. Only Initialize does anything, writing a yellow-styled log
 * message, and this class never raises any of its events.
 */
using UnityEngine;

namespace App
{
    public class AdsUndefined : IAds
    {
       
        /// <summary>
        /// These properties have private setters that nothing here assigns, so the flags stay false
        /// and Request and RevardedVideoTransactionId stay null.
        /// </summary>
        public bool IsInitialized { private set; get; }
        public bool IsReadyToWatching { private set; get; }
        public bool IsWatching { private set; get; }

        public IAdsRequest Request { private set; get; }
        public string RevardedVideoTransactionId { private set; get; }

        public event AdsDelegate<AdsReadyResult> WhenReadyStateChangedEvent;
        public event AdsDelegate<AdsShowResult> OnShowEndEvent;
        public event AdsDelegate<AdsShowResult> OnShowStartEvent;
        public AdsUndefined ()
        {
        }

        public void Configurate ()
        {
        }

        public void Show (params object[] args)
        {
        }

        public void Update ()
        {
        }

        public void Clear ()
        {
        }

        /// <summary>
        /// The callback is neither stored nor invoked, so no ready result ever comes back through
        /// it.
        /// </summary>
        public void Ready (AdsDelegate<AdsReadyResult> callback)
        {
        }

        public void Initialize (params object[] args)
        {
            Debug.Log ("[AdsUndefined] initialization .. ".ToStylize (Color.yellow));
        }

        public void Dispose ()
        {
        }
    }
}
