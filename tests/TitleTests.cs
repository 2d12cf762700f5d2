/*
 * Runs the boot object and title screen on the engine here and checks what they print, store and
 * load. The constructor clears PlayerPrefs and calls Sound.Initialize, so each test starts with
 * sound on and fresh audio sources. Objects made by earlier tests stay in the scene list until a
 * LoadScene drops them, and statics carry over, which is why the boot test resets them first.
 */
using System;
using System.IO;
using com.norriria.gameworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state (PlayerPrefs, statics, the scene) is shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class TitleTests
{
    public TitleTests ()
    {
        PlayerPrefs.DeleteAll ();
        Sound.Initialize ();
    }

    public static string Output (Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter ();
        Console.SetOut (output);
        try {
            action ();
        } finally {
            Console.SetOut (console);
        }
        return output.ToString ();
    }

    [Fact]
    public void BootCreatesThePersistentObjectsOnce ()
    {
        // Setting timeScale to 0 and storing sound as off while isEnable is forced true means the
        // asserts below pass only if boot sets the time scale back to 1 and reads the stored sound
        // setting again.
        Initializer.isInitialized = false;
        Initializer.language = null;
        Time.timeScale = 0f;
        Sound.SetSoundDisable ();
        Sound.isEnable = true;
        GameObject initializer = new GameObject ("Initializer");
        initializer.AddComponent<Initializer> ();
        initializer.SendMessage ("Start");
        // Find gives null, so after Start no active object named Initializer remains in the scene
        // list.
        Assert.Null (GameObject.Find ("Initializer"));
        // The scene load drops every object whose root is not marked persistent, so the objects
        // found below were kept by DontDestroyOnLoad.
        SceneManager.LoadScene ("TitleScene");

        Assert.Equal (1f, Time.timeScale);
        Assert.Equal (Application.systemLanguage.ToString (), Initializer.language);
        Assert.NotNull (GameObject.Find ("AdController").GetComponent<AdController> ());
        Assert.NotNull (GameObject.Find ("VideoScript").GetComponent<VideoScript> ());
        Assert.NotNull (GameObject.Find ("BlackOut(Clone)"));
        Assert.NotNull (GameObject.Find ("Sound").GetComponent<AudioSource> ());
        Assert.False (Sound.isEnable);

        GameObject second = new GameObject ("Initializer");
        second.AddComponent<Initializer> ();
        // With isInitialized already true, a second Start prints nothing and leaves its own object
        // in place.
        Assert.Equal ("", Output (() => second.SendMessage ("Start")));
        Assert.Same (second, GameObject.Find ("Initializer"));
    }

    [Fact]
    public void TitleScreenResetsFlagsPlaysMusicAndCountsEachActivation ()
    {
        UserData.SetFlag ("IsHint");
        UserData.SetFlag ("StartGameOverAnimation");
        Sound.PlayBGM ("Title");
        string output = Output (() => Program.Title ());

        Assert.False (UserData.GetFlag ("IsHint"));
        Assert.False (UserData.GetFlag ("StartGameOverAnimation"));
        Assert.Contains ("[Sound] stop Title\n[Sound] play Title (loop)", output);
        Assert.Contains ("[Ad] banner removed", output);
        Assert.Equal (1, UserData.GetPlayCount ());

        TitleManager titleManager = Program.Title ();
        Assert.True (titleManager.soundON.activeSelf);
        Assert.False (titleManager.soundOFF.activeSelf);
        titleManager.gameObject.SetActive (false);
        titleManager.gameObject.SetActive (true);
        // Program.Title and the off-then-on SetActive each activate once more, taking the count
        // from 1 to 3; SetActive(false) alone calls no OnEnable.
        Assert.Equal (3, UserData.GetPlayCount ());
    }

    [Fact]
    public void StartOpensTheMangaOrTheContinuePopup ()
    {
        TitleManager titleManager = Program.Title ();
        Assert.Contains ("[Sound] pyoko", Output (() => titleManager.gameObject.SendMessage ("OnClickStart")));
        Assert.Equal ("MangaScene", SceneManager.GetActiveScene ().name);

        UserData.SetFlag ("GameStart");
        // The scene load dropped the old title object from the scene list, so a new one is built;
        // its popup is new too, so the continue popup is child 0.
        titleManager = Program.Title ();
        titleManager.gameObject.SendMessage ("OnClickStart");
        Assert.Equal ("Popup_Continue(Clone)", titleManager.popup.transform.GetChild (0).gameObject.name);
    }

    [Fact]
    public void ContinueLoadsTheGameOnlyWhenOneWasStarted ()
    {
        TitleManager titleManager = Program.Title ();
        titleManager.gameObject.SendMessage ("OnClickContinue");
        Assert.Equal ("MangaScene", SceneManager.GetActiveScene ().name);

        // The scene load left this title object out of the scene list but called nothing on it, so
        // it still receives the message.
        UserData.SetFlag ("GameStart");
        titleManager.gameObject.SendMessage ("OnClickContinue");
        Assert.Equal ("GameScene", SceneManager.GetActiveScene ().name);
    }

    [Fact]
    public void LinksOpenTheirAddresses ()
    {
        GameObject title = Program.Title ().gameObject;
        // The comparisons are exact: the click sound comes first, only OtherApp sends an analytics
        // event, and the address comes last.
        Assert.Equal ("[Sound] pyoko\n[Analytics] OnClickOtherApp\n[URL] open " + URL.OtherAppURL () + "\n", Output (() => title.SendMessage ("OnClickOtherApp")));
        Assert.Equal ("[Sound] pyoko\n[URL] open " + URL.HelpTheCat1URL () + "\n", Output (() => title.SendMessage ("OnClickBanner")));
        Assert.Equal ("[Sound] pyoko\n[URL] open " + URL.PrivacyPolicyURL () + "\n", Output (() => title.SendMessage ("OnClickPrivacyPolicy")));
    }

    [Fact]
    public void SoundSwitchSilencesEverythingAndIsStored ()
    {
        TitleManager titleManager = Program.Title ();
        // The Title music has played since the screen activated, so muting it prints a line.
        Assert.Contains ("[Sound] Title muted", Output (() => titleManager.gameObject.SendMessage ("SoundSwitchChange")));
        Assert.False (titleManager.soundON.activeSelf);
        Assert.True (titleManager.soundOFF.activeSelf);

        // A second Initialize reads the stored setting, now off, and builds new sources; PlayBGM
        // below sets the new music source playing while muted, so turning sound on later prints
        // that Title is heard again.
        Sound.Initialize ();
        Assert.False (Sound.isEnable);
        string silent = Output (() => {
            Sound.PlaySE ("pyoko");
            Sound.PlayBGM ("Title");
        });
        Assert.DoesNotContain ("pyoko", silent);
        Assert.DoesNotContain ("play", silent);
        Assert.False (Program.Title ().soundON.activeSelf);

        Assert.Contains ("[Sound] Title heard again", Output (() => titleManager.gameObject.SendMessage ("SoundSwitchChange")));
        Assert.True (titleManager.soundON.activeSelf);
        Assert.Contains ("[Sound] pyoko", Output (() => Sound.PlaySE ("pyoko")));
    }

    [Fact]
    public void ReviewPopupOpensUntilThePlayerDeclines ()
    {
        TitleManager titleManager = Program.Title ();
        titleManager.gameObject.SendMessage ("OpenPopupReview");
        Assert.Equal ("Popup_Review(Clone)", titleManager.popup.transform.GetChild (0).gameObject.name);

        UserData.SetGetNoReviewPopup ();
        titleManager.gameObject.SendMessage ("OpenPopupReview");
        // Once the player has declined, a second call adds no popup, so only the first child
        // remains.
        Assert.Equal (1, titleManager.popup.transform.childCount);
    }

    private static GameObject Button (int actionType)
    {
        GameObject button = new GameObject ("Button");
        // The button is built inactive so actionType and scale are set before Awake and OnEnable
        // run on activation.
        button.SetActive (false);
        button.AddComponent<SpriteRenderer> ();
        ButtonAction buttonAction = button.AddComponent<ButtonAction> ();
        buttonAction.actionType = actionType;
        buttonAction.scale = 100f;
        button.SetActive (true);
        return button;
    }

    [Fact]
    public void ButtonFeedbackFollowsTheActionType ()
    {
        GameObject button = Button (0);
        Assert.Contains ("[Sound] pyoko", Output (() => button.SendMessage ("OnMouseDown")));
        // Type 0 shrinks x and y to 90% of scale, here 100 to 90, with z set to 1, and release
        // restores 100.
        Assert.Equal (new Vector3 (90f, 90f, 1f), button.transform.localScale);
        button.SendMessage ("OnMouseUp");
        Assert.Equal (new Vector3 (100f, 100f, 1f), button.transform.localScale);

        // GameManager's Awake runs on AddComponent and loads the atlas that type 1 takes its
        // pressed and normal sprites from.
        new GameObject ("GameManager").AddComponent<GameManager> ();
        button = Button (1);
        Assert.Contains ("[Sound] pyoko", Output (() => button.SendMessage ("OnMouseDown")));
        Assert.Equal ("DetailSafeQuest_ButtonPush", button.GetComponent<SpriteRenderer> ().sprite.name);
        button.SendMessage ("OnMouseUp");
        Assert.Equal ("DetailSafeQuest_Button", button.GetComponent<SpriteRenderer> ().sprite.name);

        button = Button (2);
        Assert.DoesNotContain ("pyoko", Output (() => button.SendMessage ("OnMouseDown")));
        // Type 2 plays no sound and leaves the default scale of 1.
        Assert.Equal (new Vector3 (1f, 1f, 1f), button.transform.localScale);
    }
}
