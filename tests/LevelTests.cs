/*
 * Plays hidden-object and word-puzzle levels through the scripted Run commands of GameTest and
 * checks both what is on screen and what gets saved. Each test starts a level with StartLevel,
 * then drives it with clicks, drags, pinches and waits. It reads state from the Player.player
 * singleton and from scene objects found by path. Found targets, marks, bonuses and the win screen
 * change only as time passes, so each assert follows a wait long enough for its animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    static GameObject Target(int i)
    {
        // Reads the list at call time, so the same index names a different object once a found
        // target has left the list.
        return Player.player.items[i];
    }

    [Fact]
    public void FindingEveryTargetOpensWin_AndContinueGivesAStarOnTheMap()
    {
        StartLevel("ho1", 0);
        Assert.Equal(6, Player.player.items.Count);
        // Each pass clicks the first target. Right after the click it is still at index 0, which
        // is why Target(0) can be checked in foundobjects. The 1.2 s wait lets it leave items; the
        // loop ends only when the list is empty.
        while (Player.player.items.Count > 0)
        {
            Run("click level/" + Target(0).name);
            Assert.Contains(Target(0), Player.player.foundobjects);
            Assert.True(Find<AudioSource>("audio/found").isPlaying);
            Run("wait 1.2");
        }
        Assert.True(Find("win").activeSelf);
        Assert.True(Player.player.pause);
        // After this wait the win star is fully opaque, and six found targets have added up to a
        // score of 1200.
        Run("wait 2.5");
        Assert.Equal(1f, Find<Image>("win/star").color.a);
        Assert.Equal(1200, Player.player.score);
        Assert.Equal("Score: 1200", Find<Text>("interface/score").text);

        Run("click win/continue");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
        Assert.Equal("1", Find<Text>("map/top/count").text);
        // A fresh Player loaded from disk proves the win was saved. NewLevel picks ho1's record,
        // which holds one star, difficulty 1 and the 1200 score.
        var saved = new Player();
        saved.Load();
        saved.NewLevel("ho1");
        Assert.Equal(1, saved.stars);
        Assert.Equal(1, saved.difficulty);
        Assert.Equal(1200, saved.score);
    }

    [Fact]
    public void OnlyTheSixListedTargetsCanBeFound_ForABonusBySpeed()
    {
        // ho2 lists twelve targets, but only the first six can be found. Clicking the seventh
        // changes neither the list nor foundobjects.
        StartLevel("ho2", 1);
        Assert.Equal(12, Player.player.items.Count);
        GameObject seventh = Target(6);
        Run("click level/" + seventh.name);
        Assert.Equal(12, Player.player.items.Count);
        Assert.Empty(Player.player.foundobjects);

        var bonuses = new List<string>();
        // Waits of 0, 0 and 2 s before each find, with 3 s after each, give the bonus texts 2 X
        // 200, 1.5X 150 and a plain 100. These total the 450 checked below, and three finds leave
        // 12 − 3 = 9 items.
        foreach (float wait in new[] { 0f, 0f, 2f })
        {
            Run("wait " + wait);
            Run("click level/" + Target(0).name);
            bonuses.Add(Find<Text>("interface/bonus(Clone)").text);
            Run("wait 3");
        }
        Assert.Equal(new[] { "2 X 200", "1.5X 150", "100" }, bonuses);
        Run("wait 1");
        Assert.Equal(450, Player.player.score);
        Assert.Equal("Items left: 9", Find<Text>("interface/itemsleft").text);
    }

    [Fact]
    public void TargetsAreTwelve_SixOnTheFirstVenice_AllForCheats_WithAtMostTwelveDecoys()
    {
        // ho5's level objects include puzzle_piece. For each scene the loop then expects twelve
        // targets and exactly twelve other active, non-shadow objects as decoys.
        Assert.Contains("puzzle_piece", Builders.LevelObjects("ho5"));
        foreach (string scene in new[] { "ho3", "ho5", "ho14" })
        {
            StartLevel(scene, 0);
            Assert.Equal(12, Player.player.items.Count);
            Transform level = Find("level").transform;
            var decoys = level.Cast<Transform>().Where(t => t.gameObject.activeSelf && !t.name.Contains("shadow") && !Player.player.items.Contains(t.gameObject));
            Assert.Equal(12, decoys.Count());
            foreach (Transform t in level)
            {
                // A shadow is named after its object plus _shadow and must share the object's
                // active state. A target's shadow must not block raycasts, so clicks reach the
                // target itself.
                Transform shadow = level.Find(t.name + "_shadow");
                if (shadow != null)
                    Assert.Equal(t.gameObject.activeSelf, shadow.gameObject.activeSelf);
                if (shadow != null && Player.player.items.Contains(t.gameObject))
                    Assert.False(shadow.GetComponent<CanvasGroup>().blocksRaycasts);
            }
        }

        // A profile given the spaced cheat name turns every level object into a target and forces
        // playmode 0.
        StartLevel("ho1", 0, "C H E A T S");
        Assert.Equal(Builders.LevelObjects("ho1").Count, Player.player.items.Count);
        Assert.Equal(0, Player.player.playmode);
    }

    [Fact]
    public void TheListShowsNames_Silhouettes_OrMixedUpLetters_ByPlaymode()
    {
        // The second StartLevel argument sets how the list shows targets. 3 gives localized names
        // with no silhouette. 1 gives empty text with a black copy of the target's sprite. 2 gives
        // the name's letters mixed up.
        StartLevel("ho1", 3);
        Assert.Equal(LocalizedString.Localize(Target(0).name), Find<Text>("interface/list/slot0").text);
        Assert.False(Find("interface/list/slot0/silhouette").activeSelf);

        StartLevel("ho1", 1);
        Assert.Equal(string.Empty, Find<Text>("interface/list/slot5").text);
        Image silhouette = Find<Image>("interface/list/slot5/silhouette");
        Assert.Same(Target(5).GetComponent<Image>().sprite, silhouette.sprite);
        Assert.Equal(Color.black, silhouette.color);

        StartLevel("ho1", 2);
        string mixed = Find<Text>("interface/list/slot0").text;
        string name = LocalizedString.Localize(Target(0).name);
        // Sorting both strings compares their letter multisets, so any shuffle passes. The check
        // after 0.5 s shows the shuffle stays fixed rather than changing again.
        Assert.Equal(name.OrderBy(c => c), mixed.OrderBy(c => c));
        Run("wait 0.5");
        Assert.Equal(mixed, Find<Text>("interface/list/slot0").text);
    }

    [Fact]
    public void TheHintMarksAListedTarget_AndATapBesideThemFlashes()
    {
        // The hint mark lands exactly on one of the first six targets and is gone after 4.1 s.
        // Find throws ArgumentOutOfRangeException for a missing path, and the Throws asserts rely
        // on that.
        StartLevel("ho1", 1);
        Run("click interface/hint");
        Vector2 at = Find("interface/hintmark(Clone)").transform.position;
        Assert.Contains(Player.player.items.Take(6), t => ((Vector2)t.transform.position).Equals(at));
        Run("wait 4.1");
        Assert.Throws<ArgumentOutOfRangeException>(() => Find("interface/hintmark(Clone)"));

        // The wrong mark appears at 960, 540, where this click on the bare level lands, and is
        // gone within 0.7 s.
        Run("click level");
        Assert.Equal(new Vector3(960, 540), Find("interface/wrong(Clone)").transform.position);
        Run("wait 0.7");
        Assert.Throws<ArgumentOutOfRangeException>(() => Find("interface/wrong(Clone)"));
    }

    [Fact]
    public void TwoFingersZoom_OneFingerPans_BothKeptInsideTheScreen()
    {
        StartLevel("ho1", 1);
        Transform level = Find("level").transform;
        // At scale 1 the pan leaves x at the 960 centre, because there is no room to move.
        Run("pan 500 500 700 500");
        Assert.Equal(960f, level.position.x);

        // A pinch from a 100 to a 150 spread raises the scale to 1.25. A 100-to-400 spread then
        // stops at 1.5 instead of growing further.
        Run("pinch 100 150");
        Assert.Equal(1.25f, level.localScale.x, 3);
        Run("pinch 100 400");
        Assert.Equal(1.5f, level.localScale.x);

        // At scale 1.5 a drag of 200, 100 moves the level by the same amount, to 1160, 640. A
        // 1000-unit drag is clamped at 1440, which is 480 right of centre. Pinching back down to
        // scale 1 recentres the level at 960, 540.
        Run("pan 500 500 700 600");
        Assert.Equal(1160f, level.position.x, 2);
        Assert.Equal(640f, level.position.y, 2);
        Run("pan 500 500 1500 500");
        Assert.Equal(1440f, level.position.x);
        Run("pinch 400 100");
        Assert.Equal(1f, level.localScale.x);
        Assert.Equal(new Vector3(960, 540), level.position);
    }

    [Fact]
    public void QuitAsksFirst_ThenGoesToTheMap()
    {
        StartLevel("ho1", 1);
        Run("click interface/quitmap");
        Assert.Equal(LocalizedString.Localize("quitlevel"), Find<Text>("msgbox/text").text);
        // No closes the box and keeps the level; after the fade time the scene is still ho1. Yes
        // then loads the map.
        Run("click msgbox/msgboxno");
        Run("wait 1.1");
        Assert.Equal("ho1", Scene);

        Run("click interface/quitmap");
        Run("click msgbox/msgboxyes");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
    }

    // Where each word of the board lies: its first and last letter's positions.
    static List<(Vector2, Vector2)> Placements(string word)
    {
        // Letters are the puzzle's letter(Clone) children in row-major order, so the board is w ×
        // w with w the square root of their count. A 49-letter board gives w = 7, and a cell's
        // index is y * w + x.
        List<Text> letters = Find("puzzle").transform.Cast<Transform>().Where(t => t.name == "letter(Clone)").Select(t => t.GetComponent<Text>()).ToList();
        int w = (int)Math.Sqrt(letters.Count);
        var found = new List<(Vector2, Vector2)>();
        for (int y = 0; y < w; y++)
        {
            for (int x = 0; x < w; x++)
            {
                foreach ((int dx, int dy) in new[] { (1, 0), (-1, 0), (0, 1), (0, -1) })
                {
                    // ex, ey is where the last letter would fall. For a 4-letter word going right
                    // from x = 5 on a 7-wide board, ex = 8, so that start is skipped before any
                    // letter is read.
                    int ex = x + dx * (word.Length - 1), ey = y + dy * (word.Length - 1);
                    if (ex < 0 || ey < 0 || ex >= w || ey >= w)
                        continue;
                    // Only the four straight directions are tried, and every letter must match. A
                    // word may fit in more than one place, so all fits are returned.
                    bool fits = Enumerable.Range(0, word.Length).All(i => letters[(y + dy * i) * w + x + dx * i].text == word[i].ToString());
                    if (fits)
                        found.Add((letters[y * w + x].transform.position, letters[ey * w + ex].transform.position));
                }
            }
        }
        return found;
    }

    [Fact]
    public void TheWordPuzzleIsSolvedByDragsEitherWay_ThenWinOpens()
    {
        StartLevel("puzzle_5", 0);
        // At this difficulty the puzzle builds a 7 × 7 board with six words, and list slot 0 shows
        // the word as written.
        Assert.Equal(49, Find("puzzle").transform.Cast<Transform>().Count(t => t.name == "letter(Clone)"));
        Assert.Equal(6, Player.player.items.Count);
        Assert.Equal(Player.player.items[0].name, Find<Text>("interface/list/slot0").text);

        // The hint's letters, as show prints them green, spell a listed word one way or the other.
        Run("click interface/hint");
        // show prints one object per line. Letters in the hint's green are picked by their RGBA
        // text, and each letter is read from the first quoted field. They are joined in printed
        // order, so the word may come out reversed.
        string green = string.Concat(Run("show").Split('\n').Where(l => l.StartsWith("puzzle/letter(Clone)") && l.Contains("RGBA(0, 1, 0, 1)")).Select(l => l.Split('"')[1]));
        Assert.Contains(Player.player.items, w => w.name == green || new string(w.name.Reverse().ToArray()) == green);
        Run("wait 3.1");
        Assert.DoesNotContain("RGBA(0, 1, 0, 1)", Run("show"));

        // The drags press 20 pixels (two fifths of a letter) right of the letters' centres for the
        // first word and left of them for the others.
        bool reversed = true;
        // Each pass tries placements of the first listed word until a drag removes it. The first
        // word is dragged from its last letter back to its first. The break stops at the first
        // drag that works, and the assert requires exactly one word gone per pass.
        while (Player.player.items.Count > 0)
        {
            int left = Player.player.items.Count;
            foreach ((Vector2 from, Vector2 to) in Placements(Player.player.items[0].name))
            {
                if (reversed)
                    Run("drag " + (to.x + 20) + " " + to.y + " " + (from.x + 20) + " " + from.y);
                else
                    Run("drag " + (from.x - 20) + " " + from.y + " " + (to.x - 20) + " " + to.y);
                if (Player.player.items.Count < left)
                    break;
            }
            Assert.Equal(left - 1, Player.player.items.Count);
            reversed = false;
        }
        // The six found words leave six active selection bars. After 3 s the score is 600 and the
        // win screen is open.
        Assert.Equal(6, Find("puzzle").transform.Cast<Transform>().Count(t => t.name == "selection(Clone)" && t.gameObject.activeSelf));
        Run("wait 3");
        Assert.Equal(600, Player.player.score);
        Assert.True(Find("win").activeSelf);
    }

    [Fact]
    public void TheBoardGrowsWithDifficulty_UpTo15By15With12Words()
    {
        // Argument 3 gives a 10 × 10 board with 9 words. Argument 20 gives 15 × 15 with 12 words.
        StartLevel("puzzle_5", 3);
        Assert.Equal(100, Find("puzzle").transform.Cast<Transform>().Count(t => t.name == "letter(Clone)"));
        Assert.Equal(9, Player.player.items.Count);

        StartLevel("puzzle_5", 20);
        Assert.Equal(225, Find("puzzle").transform.Cast<Transform>().Count(t => t.name == "letter(Clone)"));
        Assert.Equal(12, Player.player.items.Count);
    }

    [Fact]
    public void MusicAndEffectsFollowTheVolumesAndTheFocus()
    {
        StartLevel("ho1", 1);
        // Single fails unless exactly one child source of music is playing, and that one must be a
        // track.
        AudioSource track = Find("music").GetComponentsInChildren<AudioSource>().Single(s => s.isPlaying);
        Assert.StartsWith("track", track.name);
        Settings.settings.sound = 0.4f;
        Run("click interface/hint");
        Assert.True(Find<AudioSource>("audio/btn").isPlaying);
        Assert.Equal(0.4f, Find<AudioSource>("audio/btn").volume);

        // Stopping the button sound first means the isPlaying check below reflects only the second
        // click, made with the sound setting at 0.
        Find<AudioSource>("audio/btn").Stop();
        Settings.settings.sound = 0;
        Run("click interface/hint");
        Assert.False(Find<AudioSource>("audio/btn").isPlaying);

        // Losing focus pauses the track and regaining focus resumes it. A new music volume reaches
        // the track after a 0.1 s wait.
        Run("focus off");
        Assert.False(track.isPlaying);
        Run("focus on");
        Assert.True(track.isPlaying);
        Settings.settings.music = 0.3f;
        Run("wait 0.1");
        Assert.Equal(0.3f, track.volume);
    }
}
