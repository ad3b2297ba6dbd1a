/*
 * Drives the level-select map: its sliding list of scene slots, unlocking with stars, the shop,
 * and the dialogs that run before and between levels. Each test starts on the map or from a
 * profile, clicks by object path, and waits out each slide or fade before asserting. Slots are
 * reached through Slot with a scene id. The content offset moves in 650-unit steps, so slot i sits
 * at the 960 centre when the offset is −650 × i.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests : GameTest
{
    /// <summary>
    /// Path of the scrolling content that holds the slots; its local x is the list's scroll offset.
    /// </summary>
    const string content = "map/list/viewport/content";

    [Fact]
    public void TheMapHasASlotPerScene_AndTheArrowsSlideToTheEnds()
    {
        StartOnMap();
        // There are twenty slots, one per Data.scenes entry, spaced 650 apart from 960. At the
        // start only ho1 is playable, ho2 is locked with a price of 2, and the left arrow is
        // hidden.
        Assert.Equal(20, Find(content).transform.Cast<Transform>().Count());
        Assert.Equal("Venice", Find<Text>(Slot("ho1") + "/name").text);
        Assert.True(Find(Slot("ho1") + "/play").activeSelf);
        Assert.True(Find(Slot("ho1") + "/mode0").activeSelf);
        Assert.True(Find(Slot("ho2") + "/lock").activeSelf);
        Assert.Equal("2", Find<Text>(Slot("ho2") + "/unlock/price").text);
        Assert.Equal(LocalizedString.Localize("scene_ho1_desc"), Find<Text>("map/about/text").text);
        Assert.False(Find("map/left").activeSelf);
        for (int i = 0; i < 20; i++)
            Assert.Equal(960f + 650 * i, Find(Slot(Data.scenes[i].id)).transform.position.x);

        Run("click " + Slot("ho4") + "/selection");
        // Selecting a slot sets activeSlot to that slot's index (ho4 is 3) and shows its
        // description.
        Assert.Equal(3, Player.player.activeSlot);
        Assert.Equal(LocalizedString.Localize("scene_ho4_desc"), Find<Text>("map/about/text").text);

        // Each right arrow slides the content one slot, and the 0.6 s wait lets the slide finish.
        // After 18 slides the offset is −650 × 18 = −11700, the last slot, and the right arrow
        // hides.
        Run("click map/right");
        Run("wait 0.6");
        Assert.Equal(4, Player.player.activeSlot);
        Assert.Equal(-650f, Find(content).transform.localPosition.x, 1);
        Assert.Equal(960f, Find(Slot("ho2")).transform.position.x, 1);
        Assert.True(Find("map/left").activeSelf);
        for (int i = 0; i < 17; i++)
        {
            Run("click map/right");
            Run("wait 0.6");
        }
        Assert.Equal(-11700f, Find(content).transform.localPosition.x, 1);
        Assert.False(Find("map/right").activeSelf);
        Assert.Equal(19, Player.player.activeSlot);
        Assert.Equal(LocalizedString.Localize("scene_puzzle_5_desc"), Find<Text>("map/about/text").text);
    }

    [Fact]
    public void TheListSnapsToTheNearestSlot()
    {
        StartOnMap();
        Transform list = Find(content).transform;
        // An offset left between slots drifts to the nearest one. −1000 / 650 ≈ 1.54 and −1500 /
        // 650 ≈ 2.31 both round to slot 2, offset −1300, which centres ho3.
        list.localPosition = new Vector2(-1000, 0);
        Run("wait 2");
        Assert.Equal(-1300f, list.localPosition.x, 1);
        list.localPosition = new Vector2(-1500, 0);
        Run("wait 2");
        Assert.Equal(-1300f, list.localPosition.x, 1);
        Assert.Equal(960f, Find(Slot("ho3")).transform.position.x, 1);

        // A save with the third slot selected opens with it at the centre.
        Player profile = Profile("Anna", 0, "gamestart", "map");
        profile.activeSlot = 2;
        // The saved offset and activeSlot are restored when the map opens from the menu.
        profile.mapPosition = new Vector2(-1300, 0);
        Start(profile);
        Run("click menu/play");
        Run("wait 1.1");
        Assert.Equal(960f, Find(Slot("ho3")).transform.position.x, 1);
    }

    [Fact]
    public void TooFewStarsSaySo_EnoughUnlockTheLevelWhenTheStarLands()
    {
        // The player starts with two stars here. ho13 costs more, so it only shows the morestars
        // message, while ho2's price of 2 is paid.
        StartOnMap(2);
        Run("click " + Slot("ho13") + "/unlock");
        Assert.Equal(LocalizedString.Localize("morestars"), Find<Text>("msgbox/text").text);
        Run("click msgbox/msgboxok");

        Run("click " + Slot("ho2") + "/unlock");
        // The star is still flying at 0.5 s, with stars still at 2. After another 0.6 s it has
        // landed: the count reads 0, and the slot shows play and mode0 instead of unlock.
        Run("wait 0.5");
        Assert.True(Find("map/star").activeSelf);
        Assert.Equal(2, Player.player.stars);
        Run("wait 0.6");
        Assert.False(Find("map/star").activeSelf);
        Assert.Equal("0", Find<Text>("map/top/count").text);
        Assert.False(Find(Slot("ho2") + "/unlock").activeSelf);
        Assert.True(Find(Slot("ho2") + "/play").activeSelf);
        Assert.True(Find(Slot("ho2") + "/mode0").activeSelf);

        // Loading the save confirms the stars were spent and that the unlocked level starts at
        // difficulty 0.
        var saved = new Player();
        saved.Load();
        saved.NewLevel("ho2");
        Assert.Equal(0, saved.stars);
        Assert.Equal(0, saved.difficulty);
    }

    [Fact]
    public void PlayLoadsTheLevel_CloseGoesBackToTheMenu_AndATrackPlays()
    {
        StartOnMap();
        // One of the four map tracks is playing. Close returns to the menu, and play leads back to
        // the map and on into ho1.
        Assert.Contains(new[] { 1, 2, 3, 4 }, i => Find<AudioSource>("music/track" + i).isPlaying);
        Run("click map/close");
        Run("wait 1.1");
        Assert.Equal("menu", Scene);

        Run("click menu/play");
        Run("wait 1.1");
        Run("click " + Slot("ho1") + "/play");
        Run("wait 1.1");
        Assert.Equal("ho1", Scene);
    }

    [Fact]
    public void TheShopPausesTheGame_BuyConnects_CancelOrFiveTapsClose()
    {
        StartOnMap();
        // Console output is captured so the purchase request line can be checked. The finally
        // block restores Console.Out even when an assert fails.
        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            // Each opening counts its own five taps.
            for (int opening = 0; opening < 2; opening++)
            {
                Run("click map/shopbutton");
                Assert.True(Find("shop").activeSelf);
                Assert.True(Player.player.pause);
                Run("click shop/buynow");
                Assert.True(Find("shop/connecting").activeSelf);
                // Four taps on the connecting panel keep the shop open, and the fifth closes it
                // and unpauses the game. The second opening needs five taps again, so the count
                // restarts with each opening.
                for (int i = 0; i < 4; i++)
                    Run("click shop/connecting");
                Run("wait 0.5");
                Assert.True(Find("shop").activeSelf);
                Run("click shop/connecting");
                Run("wait 0.5");
                Assert.False(Find("shop").activeSelf);
                Assert.False(Player.player.pause);
            }
            Assert.Contains("buying: fullversion", log.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
        // The buy request is logged, yet fullversion stays false after the shop closes.
        Assert.False(Settings.settings.fullversion);

        Run("click map/shopbutton");
        Run("click shop/cancel");
        Run("wait 0.5");
        Assert.False(Find("shop").activeSelf);
    }

    [Fact]
    public void DialogsShowTheSpeakerBright_LoadTheirLevel_AndPlayOncePerProfile()
    {
        // A profile without flags plays the intro first. The speaker is full white at scale 1,
        // while the listener is greyed to 0.8 at scale 0.9.
        Start(Profile("Anna", 0));
        Run("click menu/play");
        Run("wait 1.1");
        Assert.Equal("intro", Scene);
        Assert.Equal(LocalizedString.Localize("intro_0"), Find<Text>("talk/frame/text").text);
        Assert.Equal(Color.white, Find<Image>("talk/characters/jenny").color);
        Assert.Equal(1f, Find("talk/characters/jenny").transform.localScale.x);
        Assert.Equal(new Color(0.8f, 0.8f, 0.8f), Find<Image>("talk/characters/mom").color);
        Assert.Equal(0.9f, Find("talk/characters/mom").transform.localScale.x);

        // When the right-hand character speaks, the line moves to textright and the left text is
        // emptied.
        Run("click talk/frame/continue");
        Assert.Equal(string.Empty, Find<Text>("talk/frame/text").text);
        Assert.Equal(LocalizedString.Localize("intro_1"), Find<Text>("talk/frame/textright").text);
        Assert.Equal(Color.white, Find<Image>("talk/characters/mom").color);
        // Six lines in all finish the intro and load ho1 at difficulty 0. Two continues are
        // clicked in ho1 before quitting, and the map then shows a dialog that one click closes.
        for (int i = 0; i < 5; i++)
            Run("click talk/frame/continue");
        Run("wait 1.1");
        Assert.Equal("ho1", Scene);
        Assert.Equal(0, Player.player.difficulty);

        Run("click talk/frame/continue");
        Run("click talk/frame/continue");
        Run("click interface/quitmap");
        Run("click msgbox/msgboxyes");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
        Assert.True(Find("talk/frame").activeSelf);
        Run("click talk/frame/continue");
        Assert.False(Find("talk").activeSelf);

        // Coming back through the menu, the map no longer shows that dialog.
        Run("click map/close");
        Run("wait 1.1");
        Run("click menu/play");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
        Assert.False(Find("talk").activeSelf);

        // A level's dialog seen once stays seen after the menu loads the profile again.
        Player profile = Profile("Anna", 0, "gamestart", "map");
        profile.UnlockLevel("puzzle_5");
        Start(profile);
        foreach (bool dialog in new[] { true, false })
        {
            Run("click menu/play");
            Run("wait 1.1");
            Run("click " + Slot("puzzle_5") + "/play");
            Run("wait 1.1");
            Assert.Equal(dialog, Find("talk").activeSelf);
            Run("click talk/frame/continue");
            Run("click interface/quitmap");
            Run("click msgbox/msgboxyes");
            Run("wait 1.1");
            Run("click map/close");
            Run("wait 1.1");
        }
    }
}
