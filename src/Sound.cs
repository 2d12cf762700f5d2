/*
 * Keeps music and sound effects on two sources of one object that survives scene loads: a looping
 * source for music and one for one-shot effects. Initialize must run before any other member, and
 * calling it again builds a new object and replaces both references. Turning sound off mutes
 * rather than stops, so the music keeps its clip and plays on silently until turned back on.
 */
using UnityEngine;

/// <summary>
/// Music and sound effects, on one persistent object. The on/off setting is kept in PlayerPrefs,
/// and while it is off both sources are muted.
/// </summary>
public class Sound
{
    public static bool isEnable;
    private static AudioSource bgmSource;
    private static AudioSource seSource;

    public static void Initialize ()
    {
        // Only a stored 1 means on, and with nothing stored the default 1 turns sound on.
        isEnable = PlayerPrefs.GetInt ("SoundEnable", 1) == 1;

        GameObject sound = new GameObject ("Sound");
        bgmSource = sound.AddComponent<AudioSource> ();
        bgmSource.loop = true;
        seSource = sound.AddComponent<AudioSource> ();
        Object.DontDestroyOnLoad (sound);

        SetMute ();
    }

    public static void PlayBGM (string name)
    {
        bgmSource.clip = Resources.Load<AudioClip> ("Sounds/BGM/" + name);
        bgmSource.Play ();
    }

    public static void PlaySE (string name)
    {
        seSource.PlayOneShot (Resources.Load<AudioClip> ("Sounds/SE/" + name));
    }

    public static void StopAllSound ()
    {
        bgmSource.Stop ();
        seSource.Stop ();
    }

    public static void SetSoundEnable ()
    {
        SetSound (true);
    }

    public static void SetSoundDisable ()
    {
        SetSound (false);
    }

    private static void SetSound (bool enable)
    {
        isEnable = enable;
        PlayerPrefs.SetInt ("SoundEnable", enable ? 1 : 0);
        SetMute ();
    }

    private static void SetMute ()
    {
        bgmSource.mute = !isEnable;
        seSource.mute = !isEnable;
    }
}
