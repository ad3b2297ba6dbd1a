/*
 * Covers the start menu: the splash sequence, creating, choosing and deleting profiles, the quit
 * and options dialogs, the language and the fader and message-box animations. Tests either start
 * with a ready profile through Start(Profile(...)) or begin from nothing with Commands.Begin,
 * which shows the new-game name box. Restart runs the game again, with Commands.Begin where the
 * menu is needed. That lets a test check what persisted: profile files, the current profile index
 * and the volumes.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void TheSplashImagesFadeInAndOutInTurn_ThenTheMenu_AndNotOnTheWayBack()
    {
        // Two splash images follow each other. At 1.5 s the first is fully shown; by 3.5 s the
        // second has replaced it and is fading, with red below 0.6; by 6.5 s the splash is gone.
        Start(Profile("Anna", 0, "gamestart", "map"));
        Image splash = Find<Image>("splash");
        Run("wait 1.5");
        Sprite first = splash.sprite;
        Assert.NotNull(first);
        Assert.Equal(Color.white, splash.color);

        Run("wait 2");
        Assert.NotNull(splash.sprite);
        Assert.NotSame(first, splash.sprite);
        Assert.True(splash.color.r < 0.6f);

        Run("wait 3");
        Assert.False(Find("splash").activeSelf);

        // Returning from the map to the menu does not show the splash again.
        Run("click menu/play");
        Run("wait 1.1");
        Run("click map/close");
        Run("wait 1.1");
        Assert.Equal("menu", Scene);
        Run("wait 0.1");
        Assert.False(Find("splash").activeSelf);
    }

    [Fact]
    public void TheFirstRunAsksForANameWithoutCancel_RefusesABlankOne_AndGreetsProfile0()
    {
        // With no profile the name box opens without a cancel button. A name of only spaces is
        // refused, and the profile index stays −1.
        Commands.Begin();
        Run("wait 0.5");
        Assert.True(Find("newgame").activeSelf);
        Assert.False(Find("newgame/msgboxno").activeSelf);

        Run("click newgame/msgboxok");
        Find<InputField>("newgame/InputField").text = "   ";
        Run("click newgame/msgboxok");
        Run("wait 0.5");
        Assert.True(Find("newgame").activeSelf);
        Assert.Equal(-1, Settings.settings.profile);

        // A valid name creates profile index 0, written as profile0.json in the persistent data
        // path, and the menu greets it.
        Run("type newgame/InputField Anna");
        Run("click newgame/msgboxok");
        Run("wait 0.5");
        Assert.False(Find("newgame").activeSelf);
        Assert.Equal(0, Settings.settings.profile);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "profile0.json")));
        Assert.Equal("Welcome: Anna", Find<Text>("menu/profiles/profile").text);
    }

    [Fact]
    public void PlayGoesToTheIntroTheFirstTime_WithStarsForCheats_AndToTheMapLater()
    {
        Commands.Begin();
        // The cheat name gives 100 stars. Play starts a fade-in and, without the gamestart flag,
        // leads to the intro.
        Run("type newgame/InputField C H E A T S");
        Run("click newgame/msgboxok");
        Run("click menu/play");
        Assert.True(Fader.fader.fadein);
        Run("wait 1.1");
        Assert.Equal("intro", Scene);
        Assert.Equal(100, Player.player.stars);

        // After the gamestart flag is added to the save and the game restarts, play goes to the
        // map instead, and the stars are kept.
        var saved = new Player();
        saved.Load();
        saved.settings.Add("gamestart");
        saved.Save();
        Restart();
        Commands.Begin();
        Run("click menu/play");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
        Assert.Equal(100, Player.player.stars);
    }

    [Fact]
    public void QuitAsksFirst_NoKeepsTheGame_YesEndsIt()
    {
        Start(Profile("Anna", 0));
        Run("click menu/quit");
        // quitRequested records the request to end the game. Answering no leaves it false.
        Assert.Equal("Are you sure you want to quit the game?", Find<Text>("msgbox/text").text);
        Run("click msgbox/msgboxno");
        Run("wait 0.5");
        Assert.False(Find("msgbox").activeSelf);
        Assert.False(EngineHost.quitRequested);

        Run("click menu/quit");
        Run("click msgbox/msgboxyes");
        Assert.True(EngineHost.quitRequested);
    }

    [Fact]
    public void OptionsSetTheVolumesAtOnce_AndSaveThem()
    {
        Start(Profile("Anna", 0));
        Run("click menu/options");
        Assert.Equal(1f, Find<Slider>("options/musicvolume").value);
        Assert.True(Find<AudioSource>("music/menu").isPlaying);

        // Sliders apply at once: music 0 stops the menu track, and sound 0.5 sets the button
        // volume. Both values are read back after Restart, which shows they were saved.
        Run("set options/soundvolume 0.5");
        Run("set options/musicvolume 0");
        Assert.False(Find<AudioSource>("music/menu").isPlaying);
        Run("click options/close");
        Assert.Equal(0.5f, Find<AudioSource>("audio/btn").volume);
        Run("wait 0.5");
        Assert.False(Find("options").activeSelf);

        Restart();
        Assert.Equal(0.5f, Settings.settings.sound);
        Assert.Equal(0f, Settings.settings.music);
    }

    [Fact]
    public void ProfilesAreMadeSelectedAndDeleted_FiveAtMost()
    {
        Start(Profile("Anna", 0));
        Run("click menu/profiles");
        Assert.Equal("Anna", Find<Text>("profiles/list/slot0/name").text);
        Assert.True(Find("profiles/list/slot0/current").activeSelf);
        Assert.False(Find("profiles/list/slot1").activeSelf);

        // From the profiles screen the name box has a cancel button. Yes creates Ben as index 1
        // and makes him current.
        Run("click profiles/new");
        Assert.True(Find("newgame/msgboxno").activeSelf);
        Run("type newgame/InputField Ben");
        Run("click newgame/msgboxyes");
        Assert.Equal(1, Settings.settings.profile);
        Assert.Equal("Welcome: Ben", Find<Text>("menu/profiles/profile").text);

        Run("click profiles/list/slot0");
        Run("click profiles/select");
        Assert.Equal("Welcome: Anna", Find<Text>("menu/profiles/profile").text);
        Assert.True(Find("profiles/list/slot0/current").activeSelf);
        Assert.False(Find("profiles/list/slot1/current").activeSelf);

        // Deleting Anna empties slot 0, and the current profile falls back to Ben at index 1.
        Run("click profiles/delete");
        Run("click msgbox/msgboxyes");
        Assert.False(Find("profiles/list/slot0").activeSelf);
        Assert.Equal(1, Settings.settings.profile);
        Assert.Equal("Welcome: Ben", Find<Text>("menu/profiles/profile").text);

        // Four more names bring the count to five, with Cleo filling the freed slot 0. A sixth
        // attempt shows the limit message instead of the name box.
        foreach (string name in new[] { "Cleo", "Dan", "Eve", "Fay" })
        {
            Run("click profiles/new");
            Run("type newgame/InputField " + name);
            Run("click newgame/msgboxyes");
            Run("wait 0.3");
        }
        Assert.Equal("Cleo", Find<Text>("profiles/list/slot0/name").text);
        Run("click profiles/new");
        Assert.Equal("You can't create more than 5 profiles.", Find<Text>("msgbox/text").text);
        Assert.False(Find("newgame").activeSelf);
    }

    [Fact]
    public void DeletingTheLastProfileAsksForANewName_AndItStartsFresh()
    {
        // Deleting the only profile sets the index to −1 and reopens the name box without a cancel
        // button. The new profile starts with 0 stars and takes nothing from the deleted one.
        Start(Profile("Anna", 7));
        Run("click menu/profiles");
        Run("click profiles/delete");
        Run("click msgbox/msgboxyes");
        Run("wait 0.1");
        Assert.Equal(-1, Settings.settings.profile);
        Assert.True(Find("newgame").activeSelf);
        Assert.False(Find("newgame/msgboxno").activeSelf);

        Run("type newgame/InputField Ben");
        Run("click newgame/msgboxok");
        var saved = new Player();
        Assert.True(saved.Load());
        Assert.Equal("Ben", saved.name);
        Assert.Equal(0, saved.stars);
        Assert.Equal("Welcome: Ben", Find<Text>("menu/profiles/profile").text);
    }

    [Fact]
    public void TheMenuLoadsTheProfileWhenItChanges_NotEveryFrame()
    {
        Start(Profile("Anna", 0));
        // Writing another profile's file while the menu is open leaves the greeting on Anna,
        // because the menu reloads only when the current profile changes.
        Profile("Ben", 0).Save();
        Run("wait 0.1");
        Assert.Equal("Welcome: Anna", Find<Text>("menu/profiles/profile").text);
    }

    [Fact]
    public void TheProfileAndTheCurrentOneAreKeptForTheNextRun()
    {
        Commands.Begin();
        Run("type newgame/InputField Anna");
        Run("click newgame/msgboxok");

        Restart();
        Commands.Begin();
        Run("wait 0.5");
        Assert.False(Find("newgame").activeSelf);
        Assert.Equal("Welcome: Anna", Find<Text>("menu/profiles/profile").text);
    }

    [Fact]
    public void EveryTextIsInTheSystemsLanguage()
    {
        // Start's second argument sets the system language. Each greeting is checked whole because
        // the wording and punctuation differ per language.
        var greetings = new[]
        {
            (SystemLanguage.Russian, "Добро пожаловать: Anna"),
            (SystemLanguage.English, "Welcome: Anna"),
            (SystemLanguage.French, "Bienvenue: Anna"),
            (SystemLanguage.German, "Willkommen, Anna"),
        };
        foreach (var (language, greeting) in greetings)
        {
            Start(Profile("Anna", 0), language);
            Assert.Equal(greeting, Find<Text>("menu/profiles/profile").text);
        }
    }

    [Fact]
    public void TheFaderCloudsAndWindowsMove()
    {
        Start(Profile("Anna", 0));
        Transform clouds = Find("clouds").transform;
        // The cloud copy starts at −1920 and the clouds drift right over time. The fader stays
        // clear while the menu is idle.
        Assert.Equal(-1920f, Find("clouds/clouds(Clone)").transform.localPosition.x);
        float x = clouds.position.x;
        Run("wait 1");
        Assert.True(clouds.position.x > x);
        Assert.Equal(0f, Find<CanvasGroup>("fader").alpha);

        // The message box scales up and fades in over 0.5 s, and after no it fades out within 0.3
        // s. Play then darkens the fader past half and blocks input during the scene change.
        Run("click menu/quit");
        Assert.True(Find("msgbox").transform.localScale.x < 0.9f);
        Run("wait 0.5");
        Assert.Equal(1f, Find<CanvasGroup>("msgbox").alpha);
        Run("click msgbox/msgboxno");
        Run("wait 0.1");
        Assert.True(Find<CanvasGroup>("msgbox").alpha < 1);
        Run("wait 0.2");
        Assert.False(Find("msgbox").activeSelf);

        Run("click menu/play");
        Run("wait 0.5");
        Assert.True(Find<CanvasGroup>("fader").alpha >= 0.5f);
        Assert.True(Find<CanvasGroup>("fader").blocksRaycasts);
    }
}
