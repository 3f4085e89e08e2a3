/*
 * Runs the main menu. Start hooks every listed button to the single Myclick handler and sets the
 * music and sound toggles from the saved "Music" and "Sound" values. Myclick switches panels,
 * opens external pages, shows ads, flips those values and drives the exit prompt. Update shows the
 * video button or its placeholder, opens the exit panel on Escape, and plays or stops the menu
 * music to match "Music". Both values use 0 for on and 1 for off, and a Time.timeScale of 0 marks
 * the exit panel as open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class MainManueController : MonoBehaviour
{
    public GameObject PlayButton, MoreGamesButton, LevelSelectionPanel, MainMenuePanel, MusicOnButton, MusicOffButton, SoundOnButton, SoundOffButton, socialMediaPanel, FacebookButton, TwitterButton, ExitButton, ExitPanel, YesButton, NoButton, ButtonPanel, Vedioavailable, NoVedio;
    AudioSource MainMenuMusic;

    void Start()
    {
        Debug.Log("Music Pref Value==" + PlayerPrefs.GetInt("Music"));

        // All buttons share one handler that tells them apart by GameObject name, so each of these
        // objects needs a distinct name.
        UIEventListener.Get(PlayButton).onClick += Myclick;
        UIEventListener.Get(MoreGamesButton).onClick += Myclick;
        UIEventListener.Get(MusicOnButton).onClick += Myclick;
        UIEventListener.Get(MusicOffButton).onClick += Myclick;
        UIEventListener.Get(SoundOnButton).onClick += Myclick;
        UIEventListener.Get(SoundOffButton).onClick += Myclick;
        UIEventListener.Get(FacebookButton).onClick += Myclick;
        UIEventListener.Get(TwitterButton).onClick += Myclick;
        UIEventListener.Get(ExitButton).onClick += Myclick;
        UIEventListener.Get(Vedioavailable).onClick += Myclick;
        UIEventListener.Get(YesButton).onClick += Myclick;
        UIEventListener.Get(NoButton).onClick += Myclick;

        // Update plays and stops this source, so the menu object must carry an AudioSource.
        MainMenuMusic = gameObject.GetComponent<AudioSource>();

        // A "Music" value of 0 means music plays, and the On button is the visible one that turns
        // it off. An unset key reads as 0, so a first launch starts with music on.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            MusicOffButton.SetActive(false);
            MusicOnButton.SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {
            MusicOffButton.SetActive(true);
            MusicOnButton.SetActive(false);

        }
        // A value other than 0 or 1 matches neither branch and leaves the buttons as set in the
        // scene.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            SoundOnButton.SetActive(true);
            SoundOffButton.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundOnButton.SetActive(false);
            SoundOffButton.SetActive(true);
            // Music may have been turned back on after sound was turned off, so the music buttons
            // still follow the saved music setting that Update plays by.
            MusicOnButton.SetActive(PlayerPrefs.GetInt("Music") == 0);
            MusicOffButton.SetActive(PlayerPrefs.GetInt("Music") != 0);
        }
    }

    /// <summary>
    /// Branches are tried in order and the first name match wins. A name that matches none does
    /// nothing.
    /// </summary>
    public void Myclick(GameObject btn)
    {
        if (btn.gameObject.name == PlayButton.name)
        {
            MainMenuePanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
            AdsScript.AdsScriptIns._ADInterstitialShow();
        }

        else if (btn.gameObject.name == MoreGamesButton.name)
        {
            Application.OpenURL("https://play.google.com/store/search?q=sampledeveloper&c=apps&hl=en");

        }
        else if (btn.gameObject.name == MusicOnButton.name)
        {
            MusicOnButton.SetActive(false);
            MusicOffButton.SetActive(true);
            PlayerPrefs.SetInt("Music", 1);
        }
        else if (btn.gameObject.name == MusicOffButton.name)
        {
            MusicOnButton.SetActive(true);
            MusicOffButton.SetActive(false);
            PlayerPrefs.SetInt("Music", 0);
        }
        else if (btn.gameObject.name == SoundOnButton.name)
        {
            // Turning sound off also saves "Music" as 1, which Update reads to stop the track on
            // the next frame. Turning sound back on leaves music off.
            SoundOnButton.SetActive(false);
            SoundOffButton.SetActive(true);
            PlayerPrefs.SetInt("Sound", 1);
            MusicOnButton.SetActive(false);
            MusicOffButton.SetActive(true);
            PlayerPrefs.SetInt("Music", 1);
        }
        else if (btn.gameObject.name == SoundOffButton.name)
        {
            SoundOnButton.SetActive(true);
            SoundOffButton.SetActive(false);
            PlayerPrefs.SetInt("Sound", 0);
        }
        else if (btn.gameObject.name == FacebookButton.name)
        {
            Application.OpenURL("https://www.facebook.com/sampledeveloper/?fref=ts");
        }
        else if (btn.gameObject.name == TwitterButton.name)
        {
            Application.OpenURL("https://twitter.com/SampleDeveloper?lang=en");
        }
        else if (btn.gameObject.name == Vedioavailable.name)
        {
            AdsScript.AdsScriptIns._ADUnityShow();
        }
        else if (btn.gameObject.name == ExitButton.name)
        {
            // A zero time scale is the flag Update checks, so Escape cannot reopen the exit panel
            // or reshow the ad while the panel is up.
            Time.timeScale = 0;
            AdsScript.AdsScriptIns._ADInterstitialShow();
            ExitPanel.SetActive(true);
            ButtonPanel.SetActive(false);
        }
        else if (btn.gameObject.name == YesButton.name)
        {
            // Time scale is restored before quitting, so the menu keeps running where
            // Application.Quit does nothing, such as in the editor.
            Time.timeScale = 1;
            ExitPanel.SetActive(false);
            ButtonPanel.SetActive(true);
            Application.Quit();
        }
        else if (btn.gameObject.name == NoButton.name)
        {
            Time.timeScale = 1;
            ExitPanel.SetActive(false);
            ButtonPanel.SetActive(true);
        }
    }
    void Update()
    {
        // This is polled every frame, so the video button appears or disappears as soon as ad
        // readiness changes.
        if (Advertisement.IsReady())
        {
            Vedioavailable.SetActive(true);
            NoVedio.SetActive(false);
        }
        else
        {
            Vedioavailable.SetActive(false);
            NoVedio.SetActive(true);
        }

        // Because of the else chain, the music check is skipped only on the frame that Escape
        // opens the panel.
        if (Input.GetKeyDown(KeyCode.Escape) && Time.timeScale != 0)
        {
            Time.timeScale = 0;
            AdsScript.AdsScriptIns._ADInterstitialShow();
            ExitPanel.SetActive(true);
            ButtonPanel.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Music") == 0)
        {
            if (MainMenuMusic.isPlaying == false)
            {
                MainMenuMusic.Play();
            }
        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {
            if (MainMenuMusic.isPlaying == true)
            {
                MainMenuMusic.Stop();
            }
        }
    }
}
