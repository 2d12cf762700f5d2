/*
 * Runs one-time startup when its object first starts: it resets the time scale, records the system
 * language, creates persistent ad, video and blackout objects, initializes Sound and then destroys
 * itself. Because of the static isInitialized flag, any later instance returns at once and is not
 * destroyed.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class Initializer : MonoBehaviour
{
    public static string language;
    private static PlatformMode _platformMode;
	public static bool isInitialized = false;

	public enum PlatformMode
	{
		Auto,
		Editor,
		Android,
        iOS,
    }

    public static PlatformMode platformMode
    {
        get
        {
            return _platformMode;
        }
        set { _platformMode = value; }
    }

	private void Start ()
	{
        if (isInitialized)
        {
            return;
        }
        Time.timeScale = 1f;

        // Stored as the SystemLanguage enum name, for example "Japanese".
        language = Application.systemLanguage.ToString ();

        isInitialized = true;

        var ac = new GameObject("AdController");
        ac.AddComponent<AdController>();
        DontDestroyOnLoad(ac);

        var vs = new GameObject("VideoScript");
        vs.AddComponent<VideoScript>();
        DontDestroyOnLoad(vs);

        var blackOut = Instantiate(Resources.Load("Prefabs/BlackOut")) as GameObject;
        DontDestroyOnLoad(blackOut);

        Sound.Initialize ();

        Destroy(gameObject);
    }
}
