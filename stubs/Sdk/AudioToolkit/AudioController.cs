// Stand-in for ClockStone Audio Toolkit's AudioController and AudioObject (not the toolkit): there are no
// audio items here, so a Play call plays nothing and answers null, as the toolkit does for an unknown
// audio id; the global volume and the music/sound switches are kept.
using UnityEngine;

public class AudioObject : MonoBehaviour
{
    public void Stop() { }
}

public class AudioController : MonoBehaviour
{
    static float globalVolume = 1f;
    static bool musicEnabled = true, soundMuted;

    public static AudioObject Play(string audioID) { return null; }
    public static AudioObject Play(string audioID, Transform parentObj) { return null; }
    public static AudioObject Play(string audioID, Vector3 worldPosition, Transform parentObj = null) { return null; }
    public static AudioObject PlayMusic(string audioID, float volume = 1f, float delay = 0f, float startTime = 0f) { return null; }
    public static bool Stop(string audioID) { return false; }
    public static bool IsPlaying(string audioID) { return false; }
    public static void SetGlobalVolume(float volume) { globalVolume = Mathf.Clamp01(volume); }
    public static float GetGlobalVolume() { return globalVolume; }
    public static void EnableMusic(bool enabled) { musicEnabled = enabled; }
    public static void MuteSound(bool mute) { soundMuted = mute; }
}
