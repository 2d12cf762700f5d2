/*
 * Drives the title screen as a LayoutController. When the layout becomes active, it clears two
 * progress flags, restarts the title music, bumps the saved play count, syncs the sound toggle
 * icons and removes the banner ad. Click handlers play a sound effect and then change scene, open
 * a link or spawn a popup under the popup object. The saved GameStart flag decides whether
 * starting goes straight to MangaScene or offers to continue.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using com.norriria.gameworks;

public class TitleManager : LayoutController
{
    public GameObject soundON;
    public GameObject soundOFF;
    public GameObject popup;

    public override IEnumerator OnActiveLayout()
    {
        UserData.SetFlag ("IsHint", false);
        UserData.SetFlag ("StartGameOverAnimation", false);
        Sound.StopAllSound ();
        Sound.PlayBGM ("Title");

        // Adds one to the saved count each time this method runs.
        UserData.SetPlayCount ();
        SoundSwitchImageChange ();

        SingletonMono<GameAdManager>.Instance.RemoveBanner ();

        yield return null;
    }

    private void Update()
    {
    }

    public void OnClickStart()
    {
        Sound.PlaySE ("pyoko");

        // Without a saved GameStart flag the player goes to MangaScene. Otherwise the continue
        // popup opens instead of a scene change.
        if (!UserData.GetFlag ("GameStart")) {
            ChangeScene ("MangaScene");
        } else {
            OpenPopupContinue ();
        }
    }

    public void OnClickContinue()
    {
        Sound.PlaySE ("pyoko");

        if (!UserData.GetFlag ("GameStart")) {
            ChangeScene ("MangaScene");
        } else {
            ChangeScene ("GameScene");
        }
    }

    public void OnClickOtherApp()
    {
        Sound.PlaySE ("pyoko");

        Analytics.CustomEvent("OnClickOtherApp");
        Application.OpenURL(URL.OtherAppURL());
    }

    public void OnClickBanner()
    {
        Sound.PlaySE ("pyoko");

        Application.OpenURL(URL.HelpTheCat1URL());
    }

    public void OnClickPrivacyPolicy()
    {
        Sound.PlaySE ("pyoko");

        Application.OpenURL(URL.PrivacyPolicyURL());
    }

    /// <summary>
    /// Flips the global sound setting, then redraws the icons so that they match the new state.
    /// </summary>
    public void SoundSwitchChange()
    {
        if (!Sound.isEnable) {
            Sound.SetSoundEnable ();
        } else {
            Sound.SetSoundDisable();
        }
        SoundSwitchImageChange ();
    }

    private void SoundSwitchImageChange()
    {
        Debug.Log ("Sound.isEnable\n" + Sound.isEnable);
        // Exactly one of the two icons is active at any time.
        if (!Sound.isEnable) {
            soundON.gameObject.SetActive (false);
            soundOFF.gameObject.SetActive (true);
        } else {
            soundON.gameObject.SetActive (true);
            soundOFF.gameObject.SetActive (false);
        }
    }

    public void OpenPopupContinue()
    {
        // The prefab is loaded and instantiated on each call, so every call adds another popup.
        // Passing false to SetParent keeps the prefab's local layout.
        GameObject pc = Instantiate (Resources.Load ("Prefabs/Popup/Popup_Continue")) as GameObject;
        pc.transform.SetParent (popup.transform, false);
    }

    public void OpenPopupReview()
    {
        // The player can ask never to be asked for a review again.
        if (!UserData.IsGetNoReviewPopup ()) {
            GameObject pr = Instantiate (Resources.Load ("Prefabs/Popup/Popup_Review")) as GameObject;
            pr.transform.SetParent (popup.transform, false);
        }
    }

}
