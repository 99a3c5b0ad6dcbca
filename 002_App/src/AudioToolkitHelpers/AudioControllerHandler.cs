/*
 * Sets up scene audio. Awake finds or instantiates an AudioController, hooks default button-click
 * and scroll-start sounds into static UIButton and UIScrollView callbacks, and moves the one
 * AudioListener onto targetObjectListener. It also loads the music and SFX toggles from
 * PlayerPrefs and mutes global volume while ads play. The toggles and the music name are static,
 * so they are shared by every instance and usable from the static setters. Button clicks go
 * through a shared AudioSoundEventProcessor, advanced in Update, that plays at most one click
 * sound per cooldown. OnDestroy removes the hooks only when they still belong to this instance.
 */
using App;
using UnityEngine;

namespace AudioToolkitHelpers
{
    public class AudioControllerHandler : MonoBehaviour
    {
        [SerializeField]
        private GameObject audioControllerPrefab;

        [SerializeField]
        private GameObject targetObjectListener;

        [SerializeField]
        private string musicToPlay;

        /// <summary>
        /// Stored as ints (1 on, 0 off) to match PlayerPrefs.SetInt; any positive value reads as
        /// on.
        /// </summary>
        private static int settings_Music = 1;
        private static int settings_SFX = 1;

        public static bool Settings_Music
        {
            get { return settings_Music > 0; }
            set
            {
                // Skipping an unchanged value avoids a needless PlayerPrefs write and music call.
                if (value == Settings_Music) return;

                settings_Music = value ? 1 : 0;

                PlayerPrefs.SetInt("Settings_Music", settings_Music);

                UpdateSettings_Music();
            }
        }

        public static bool Settings_SFX
        {
            get { return settings_SFX > 0; }
            set
            {
                if (value == Settings_SFX) return;

                settings_SFX = value ? 1 : 0;

                PlayerPrefs.SetInt("Settings_SFX", settings_SFX);

                UpdateSettings_SFX();
            }
        }

        /// <summary>
        /// A default of 1 means both music and SFX are on when nothing has been saved yet.
        /// </summary>
        private void InitSettings()
        {
            settings_Music = PlayerPrefs.GetInt("Settings_Music", 1);
            settings_SFX = PlayerPrefs.GetInt("Settings_SFX", 1);

            UpdateSettings_Music();
            UpdateSettings_SFX();
        }

        private static void UpdateSettings_Music()
        {
            AudioController.EnableMusic(Settings_Music);

            // Turning music on restarts the current track unless PlayCurrentMusic finds it already
            // playing.
            if (Settings_Music)
            {
                PlayCurrentMusic();
            }
        }

        private static void UpdateSettings_SFX()
        {
            // SFX off mutes sound through AudioController rather than stopping events.
            AudioController.MuteSound(!Settings_SFX);
        }

        private void OnApplicationFocus(bool focus)
        {
        }

        [SerializeField]
        private AudioController audioController;

        private void Awake()
        {
            // An existing controller, for example one kept from an earlier scene, is reused, so
            // the prefab is only instantiated when none is found.
            audioController = FindObjectOfType<AudioController>();

            if (audioController == null)
            {
                audioController = Instantiate(audioControllerPrefab).GetComponent<AudioController>();
            }

            // These static hooks are global, so the most recent Awake replaces those set by any
            // other instance.
            UIButton.OnClickDefaultCallback = OnDefaultButtonClick;
            UIScrollView.globalOnDragStarted = OnDefaultScollStart;

            // The listener reference is static, so any listener added earlier by any instance is
            // destroyed before a new one is added to the target.
            ClearCurrentCameraListener();
            currentSettedListener = targetObjectListener.AddComponent<AudioListener>();

            // Copied to a static so the static settings path can replay the same track.
            musicToPlayStatic = musicToPlay;

            InitSettings();

            // Unsubscribed in OnDestroy so a destroyed handler is not called after ads.
            Ads.OnShowStartEvent += OnAdsStartWatching;
            Ads.OnShowEndEvent += OnAdsEndWatching;
        }

        /// <summary>
        /// Cooldown is 0.01 s. Later names win over earlier ones, so "l_get_vip_reward" (index 6)
        /// overrides "c_btn_click" (index 0) within the same window.
        /// </summary>
        static AudioSoundEventProcessor btnClickProcessor = new AudioSoundEventProcessor(0.01f, "c_btn_click", "c_btn_back", "c_btn_buy_default", "c_btn_buy_gold", "c_btn_buy_fish", "c_btn_upgrade", "l_get_vip_reward");

        public static AudioSoundEventProcessor BtnClickProcessor { get { return btnClickProcessor; } }

        private void OnDestroy()
        {
            // Delegate equality compares target and method, so the hook is cleared only if it
            // still points at this instance.
            if (UIButton.OnClickDefaultCallback == OnDefaultButtonClick)
            {
                UIButton.OnClickDefaultCallback = null;
            }

            Ads.OnShowStartEvent -= OnAdsStartWatching;
            Ads.OnShowEndEvent -= OnAdsEndWatching;

            // The listener is destroyed only if it is the one this instance put on its own target.
            if (currentSettedListener != null && currentSettedListener.gameObject == targetObjectListener)
            {
                ClearCurrentCameraListener();
            }
        }

        static AudioListener currentSettedListener { get; set; }

        void Start()
        {
            PlayCurrentMusic();
        }

        void Update()
        {
            // Lets a pending click sound play once its cooldown has passed.
            btnClickProcessor.Update(Time.deltaTime);
        }

        static string musicToPlayStatic { get; set; }

        private static void PlayCurrentMusic()
        {
            // Nothing plays when no track is set or the track is already playing, so toggling
            // music on does not restart it.
            if (!string.IsNullOrEmpty(musicToPlayStatic) && !AudioController.IsPlaying(musicToPlayStatic))
            {
                AudioController.PlayMusic(musicToPlayStatic);
            }
        }

        private void ClearCurrentCameraListener()
        {
            Destroy(currentSettedListener);
            currentSettedListener = null;
        }
        
        private void OnDefaultButtonClick()
        {
            btnClickProcessor.Play("c_btn_click");
        }

        private void OnDefaultScollStart()
        {
            AudioController.Play("l_swipe");
        }

        private void OnAdsStartWatching(AdsShowResult result)
        {
            float global = AudioController.GetGlobalVolume();

            // Volume drops to 0 while an ad plays; OnAdsEndWatching sets it back to 1, not to an
            // earlier level.
            AudioController.SetGlobalVolume(0f);
        }

        private void OnAdsEndWatching(AdsShowResult result)
        {
            AudioController.SetGlobalVolume(1f);
        }
    }
}
