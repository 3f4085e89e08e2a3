/*
 * Drives the menu scene through MenuScene.Line, clicking objects by name or pressing Escape. It
 * checks the results through which objects are active, the AudioSource flag, the saved PlayerPrefs
 * and the text printed to the console. The constructor gives each test a fresh scene, an empty
 * temporary prefs file and a captured console, and Dispose undoes both. A second MenuScene built
 * within a test reads the same prefs file, so it acts as the next start of the game.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scene and the engine stand-in are static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests : IDisposable
{
    /// <summary>
    /// Kept so that Dispose can put the real console back while every print goes into output.
    /// </summary>
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    readonly MenuScene scene;

    public MenuTests()
    {
        // Set before the scene is built so that its Start already reads this file. GetTempFileName
        // creates it empty, Load turns no lines into an empty dictionary, and so every key reads
        // 0.
        PlayerPrefs.file = Path.GetTempFileName();
        // Redirected before the scene is built so that anything printed during Start is also
        // counted by Printed.
        Console.SetOut(output);
        scene = new MenuScene();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.file);
    }

    /// <summary>
    /// Looks up by object name; a name the scene lacks throws KeyNotFoundException.
    /// </summary>
    bool Shown(string name) { return scene.objects[name].activeSelf; }
    /// <summary>
    /// Takes the scene as an argument so that the restart tests can check the second scene;
    /// MenuScene puts the AudioSource on the MainManueController object.
    /// </summary>
    bool MusicPlaying(MenuScene menu) { return menu.objects["MainManueController"].GetComponent<AudioSource>().isPlaying; }
    /// <summary>
    /// Counts matches over everything printed since the constructor, with the text escaped so that
    /// dots and question marks in addresses match literally; two interstitials shown give 2 for
    /// "AdMob interstitial".
    /// </summary>
    int Printed(string text) { return Regex.Matches(output.ToString(), Regex.Escape(text)).Count; }

    [Fact]
    public void MusicOffIsSavedAndShownAtTheNextStart()
    {
        Assert.True(MusicPlaying(scene));
        Assert.True(Shown("MusicOnButton"));
        scene.Line("MusicOnButton");
        Assert.False(MusicPlaying(scene));
        Assert.True(Shown("MusicOffButton"));

        // Both scenes share the static PlayerPrefs, so only what the first scene saved carries
        // over.
        MenuScene again = new MenuScene();
        Assert.False(MusicPlaying(again));
        Assert.True(again.objects["MusicOffButton"].activeSelf);
        Assert.False(again.objects["MusicOnButton"].activeSelf);
        again.Line("MusicOffButton");
        Assert.True(MusicPlaying(again));
        // Music that is on is saved as 0, the same value a missing key gives, so a first start and
        // a saved "on" look alike.
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
    }

    [Fact]
    public void SoundOffTurnsMusicOffAndSoundOnLeavesItOff()
    {
        // Sound off also writes Music as 1 and stops the music, so 1 means off for both keys.
        scene.Line("SoundOnButton");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.True(Shown("SoundOffButton") && Shown("MusicOffButton"));
        Assert.False(MusicPlaying(scene));

        // Turning sound back on does not restart the music.
        scene.Line("SoundOffButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.True(Shown("SoundOnButton") && !Shown("SoundOffButton"));
        Assert.False(MusicPlaying(scene));
    }

    [Fact]
    public void MusicTurnedBackOnWithSoundOffIsShownOnAtTheNextStart()
    {
        scene.Line("SoundOnButton");
        scene.Line("MusicOffButton");
        MenuScene again = new MenuScene();
        Assert.True(MusicPlaying(again));
        Assert.True(again.objects["MusicOnButton"].activeSelf);
        Assert.False(again.objects["MusicOffButton"].activeSelf);
        // A hidden sound-on button means sound is still off at the next start, even though music
        // plays.
        Assert.False(again.objects["SoundOnButton"].activeSelf);
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        scene.Line("MoreGamesButton");
        scene.Line("FacebookButton");
        scene.Line("TwitterButton");
        // Each address must be opened exactly once, so a button that opens two links or none
        // fails.
        Assert.Equal(1, Printed("Opening https://play.google.com/store/search?q=sampledeveloper"));
        Assert.Equal(1, Printed("Opening https://www.facebook.com/sampledeveloper/"));
        Assert.Equal(1, Printed("Opening https://twitter.com/SampleDeveloper"));
    }

    [Fact]
    public void ExitPromptFreezesTimeShowsAnAdAndNoOrYesCloseIt()
    {
        scene.Line("ExitButton");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("ExitPanel") && !Shown("ButtonPanel"));
        scene.Line("Escape");
        // After each show the interstitial requests the next ad, which is why a later prompt can
        // show another.
        Assert.Equal(1, Printed("AdMob interstitial"));

        scene.Line("NoButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(!Shown("ExitPanel") && Shown("ButtonPanel"));

        scene.Line("Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("ExitPanel"));
        Assert.Equal(2, Printed("AdMob interstitial"));
        // Line returns false once Application.Quit raises quitting, which the scene's constructor
        // handles by setting its quit flag.
        Assert.False(scene.Line("YesButton"));
        Assert.Equal(1, Printed("Application.Quit"));
    }

    [Fact]
    public void PlayOpensLevelSelectionWithAnInterstitialAndTheNextIsLoaded()
    {
        scene.Line("PlayButton");
        Assert.True(!Shown("MainMenuePanel") && Shown("LevelSelectionPanel"));
        Assert.Equal(1, Printed("AdMob interstitial"));
        scene.Line("ExitButton");
        Assert.Equal(2, Printed("AdMob interstitial"));
    }

    [Fact]
    public void VideoButtonShowsWhileAVideoIsReadyAndShowsIt()
    {
        // Advertisement.IsReady is true from AdsScript's Start onward, and the video button is
        // expected to be visible from the first frame.
        Assert.True(Shown("Vedioavailable") && !Shown("NoVedio"));
        scene.Line("Vedioavailable");
        Assert.Equal(1, Printed("Unity Ads video shown"));
    }

    [Fact]
    public void AdTestButtonShowsOneRewardedVideoEachClick()
    {
        scene.Line("ADsClickButton");
        // The second click works because ShowRewardBasedVideo requests a new video right after
        // each show.
        Assert.Equal(1, Printed("AdMob rewarded video"));
        scene.Line("ADsClickButton");
        Assert.Equal(2, Printed("AdMob rewarded video"));
    }

    [Fact]
    public void ChoosingALevelAndAMissionSavesThemAndLoadsGamePlayOnce()
    {
        scene.Line("PlayButton");
        scene.Line("Buttonlevel_2");
        Assert.True(Shown("MissionPanel_L2") && !Shown("MissionPanel_L3"));
        scene.Line("Button_L2M3");
        // Choosing mission 3 of level 2 saves both numbers and loads GamePlay once.
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
        Assert.Equal(1, Printed("Loading scene GamePlay"));

        // Level selection stays usable after the first load because LoadScene only prints, and a
        // second choice overwrites both keys.
        scene.Line("Buttonlevel_3");
        scene.Line("Button_L3M1");
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
        Assert.Equal(2, Printed("Loading scene GamePlay"));

        // Buttonlevel_5 must neither load GamePlay nor change the saved level.
        scene.Line("Buttonlevel_5");
        Assert.Equal(2, Printed("Loading scene GamePlay"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }
}
