/*
 * Menu and settings flow from a fresh Host.Start: the splash screen's handling of the Vibrate and
 * Volume prefs, the main menu buttons, each settings toggle with the pref it writes, and starting
 * a new game. Scene changes are checked through the "scene:" line of the screen text Do returns.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    /// <summary>
    /// Cases are vibration off and on with no Volume pref, and vibration off with Volume 0.
    /// </summary>
    [Theory]
    [InlineData(0, null)]
    [InlineData(1, null)]
    [InlineData(0, 0)]
    public void SplashScreenSetsTheVolumeVibratesWhenOnAndLoadsTheMainMenu(int vibrate, int? volume)
    {
        PlayerPrefs.SetInt("Vibrate", vibrate);
        if (volume != null) { PlayerPrefs.SetInt("Volume", volume.Value); }
        // The listener starts at 0.5, so the checks below show the splash overwrote it: with no
        // Volume pref both pref and listener become 1, and with 0 both stay 0.
        AudioListener.volume = 0.5f;
        Host.Start();
        Assert.Equal(vibrate == 1, Host.Show().Contains("reported: vibrate"));
        Assert.Equal(volume ?? 1, PlayerPrefs.GetInt("Volume"));
        Assert.Equal(volume ?? 1, AudioListener.volume);
        // The splash scene is still shown after 0.02 s and the main menu is loaded by 0.06 s.
        Assert.Contains("scene: SplashScreen", Do("wait 0.02"));
        Assert.Contains("scene: MainMenu", Do("wait 0.04"));
    }

    [Fact]
    public void MainMenuOpensTheOptionsAndTheForumAndQuits()
    {
        Host.Start();
        Assert.Contains("buttons: [NEW GAME] [OPTIONS] [QUIT]", Do("wait 0.1"));
        Assert.Contains("reported: open http://www.forum.example", Do("press ForumButton"));
        Assert.Contains("scene: Settings", Do("click OPTIONS"));
        Do("click BACK");
        Assert.Contains("reported: quit", Do("click QUIT"));
        // Besides the "reported: quit" event, QUIT sets Engine.quit.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SettingsSwitchVibrationAudioAndLanguageAndOpenTheirAddresses()
    {
        Host.Start();
        Do("wait 0.1");
        Do("click OPTIONS");
        // A toggle's label names the state before the click: clicking "VIBRATE: OFF" writes 1, and
        // "VIBRATE: ON" writes back 0.
        Do("click VIBRATE: OFF");
        Assert.Equal(1, PlayerPrefs.GetInt("Vibrate"));
        Do("click VIBRATE: ON");
        Assert.Equal(0, PlayerPrefs.GetInt("Vibrate"));
        // Turning audio off sets the listener volume and the Volume pref to 0; clicking again
        // brings the listener back to 1.
        Assert.Contains("[AUDIO: OFF]", Do("click AUDIO: ON"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Volume"));
        Do("click AUDIO: OFF");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Contains("reported: open http://www.privacy.example/privacy-policy", Do("click PRIVACY"));
        Assert.Contains("reported: open https://www.google.pl/", Do("press ForumButton"));
        // The language toggle writes Lang 1 and relabels the settings in Polish, so the way back
        // is clicked by its Polish label.
        Assert.Contains("[JĘZYK: POLSKI]", Do("click LANGUAGE: ENGLISH"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lang"));
        Assert.Contains("[LANGUAGE: ENGLISH]", Do("click JĘZYK: POLSKI"));
        Assert.Contains("scene: MainMenu", Do("click BACK"));
    }

    [Fact]
    public void NewGameShowsTheLoadingAndLoadsTheIsland()
    {
        Host.Start();
        Do("wait 0.1");
        // The loading object is inactive in the main menu and becomes active once NEW GAME loads
        // the Island scene.
        GameObject loading = GameObject.Find("MainMenu").GetComponent<MainMenu>().loading;
        Assert.False(loading.activeSelf);
        Assert.Contains("scene: Island", Do("click NEW GAME"));
        Assert.True(loading.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Load"));
        Assert.Equal(100, Stats.health);
    }
}
