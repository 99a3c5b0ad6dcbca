/*
 * Static facade that forwards every ad query, event subscription and call to one IAds
 * implementation. That implementation is an AdsUndefined instance until LinkWith swaps in another.
 */
namespace App
{
    public class Ads
    {
        static IAds instance = new AdsUndefined();

        public static bool IsReadyToWatching {get { return instance.IsReadyToWatching; }}
        public static bool IsWatching {get { return instance.IsWatching; }}
        public static bool IsInitialized { get { return instance.IsInitialized; } }
        public static IAdsRequest Request { get { return instance.Request; } }

        /// <summary>
        /// Handlers attach to whichever implementation is linked when they subscribe. A handler
        /// added before LinkWith stays on the replaced instance, so link first and subscribe
        /// afterwards.
        /// </summary>
        public static event AdsDelegate<AdsReadyResult> WhenReadyToWatchingChangedEvent 
        { 
            add { instance.WhenReadyStateChangedEvent += value; } 
            remove { instance.WhenReadyStateChangedEvent -= value; }
        }

        public static event AdsDelegate<AdsShowResult> OnShowEndEvent            
        {         
            add { instance.OnShowEndEvent += value; } 
            remove { instance.OnShowEndEvent -= value; }
        }

        public static event AdsDelegate<AdsShowResult> OnShowStartEvent            
        {         
            add { instance.OnShowStartEvent += value; } 
            remove { instance.OnShowStartEvent -= value; }
        }

        /// <summary>
        /// Only replaces the reference; it neither initializes the new implementation nor moves
        /// existing handlers, and Initialize is a separate call.
        /// </summary>
        public static void LinkWith(IAds ads) {instance = ads;}
        public static void Initialize(params object[] args) {instance.Initialize(args);}
        public static void Update() {instance.Update();}
        public static void Show(params object[] args) { instance.Show(args);}   
        public static void Clear() { instance.Clear(); }
    }
}
