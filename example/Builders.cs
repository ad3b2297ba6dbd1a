/*
 * Builds every scene of the game in code and registers each builder under its scene name in
 * EngineHost.scenes, so Register has to run before any scene is loaded by name. Small helpers
 * stack on one another: Node makes a named object under a parent at a local offset, Picture adds
 * an Image with a fresh blank sprite, Label adds a Text filled from a localization key, and Btn
 * puts a caption and a Button on a Picture. Each scene builder starts with Common, then adds its
 * own roots and windows. Hidden-object levels take their object list from the language sheet's key
 * order through LevelObjects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: the game's scenes, built in code with just the objects, names and components
/// that the scripts look up, and the values the engine's inspector would give them. Positions are
/// screen pixels from the bottom left. Art is missing, so every image is a blank placeholder.
/// </summary>
public static class Builders
{
    /// <summary>
    /// Root objects and windows are placed at this point, and every child position below is an
    /// offset from its parent, so window buttons at (-150, -80) sit left of and below the window's
    /// center.
    /// </summary>
    static readonly Vector2 center = new Vector2(960, 540);

    public static void Register()
    {
        // The four fixed scenes are entered first, so a Data.scenes entry of type 0 whose id
        // equals one of these names would overwrite that builder in the loop below.
        EngineHost.scenes["menu"] = BuildMenu;
        EngineHost.scenes["intro"] = BuildIntro;
        EngineHost.scenes["map"] = BuildMap;
        EngineHost.scenes["puzzle_5"] = BuildPuzzle;
        foreach (DataTypes.Scenes scene in Data.scenes)
        {
            // Only type 0 scenes get a level builder. Each lambda captures the foreach variable,
            // which C# makes fresh for every iteration, so every registered builder keeps its own
            // scene id rather than the last one.
            if (scene.type == 0)
                EngineHost.scenes[scene.id] = () => BuildLevel(scene.id);
        }
    }

    static GameObject Node(string name, Transform parent, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        // With a null parent the object stays a root of the scene, which is how Commands.Find and
        // Show reach windows by the first part of a path.
        if (parent != null)
            go.transform.SetParent(parent);
        // The position is set after parenting and as localPosition, so x and y are always relative
        // to the parent, or to the scene origin for roots.
        go.transform.localPosition = new Vector2(x, y);
        return go;
    }

    static Image Picture(string name, Transform parent, float x = 0, float y = 0)
    {
        Image image = Node(name, parent, x, y).AddComponent<Image>();
        // Each picture gets its own 64 by 64 texture and a sprite covering all of it with the
        // pivot in the middle, so no picture shares a texture with another.
        image.sprite = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
        return image;
    }

    static Text Label(string name, Transform parent, string key, float x = 0, float y = 0)
    {
        Text text = Node(name, parent, x, y).AddComponent<Text>();
        // A null key leaves the text empty without calling LocalizedString.Localize, as for the
        // dialog, score and slot labels built below.
        text.text = key == null ? string.Empty : LocalizedString.Localize(key);
        return text;
    }

    // A button with its caption on it.
    static Button Btn(string name, Transform parent, string key, float x = 0, float y = 0)
    {
        // The caption Text sits on the button's own object, not on a child, so Show prints the
        // caption on the same line as [button]; with a null key the button has no Text at all.
        GameObject go = Picture(name, parent, x, y).gameObject;
        if (key != null)
            go.AddComponent<Text>().text = LocalizedString.Localize(key);
        return go.AddComponent<Button>();
    }

    static GameObject Window(string name)
    {
        // Every window is a root at the center carrying a CanvasGroup, whose alpha Show prints
        // whenever it is not 1.
        GameObject go = Node(name, null, center.x, center.y);
        go.AddComponent<CanvasGroup>();
        return go;
    }

    // In every scene: the sounds, the music and the fader. Later copies of the two managers remove
    // themselves.
    static void Common()
    {
        // The effect sources and music tracks are children named by these strings, and each
        // manager is attached only after its children exist.
        GameObject audio = Node("audio", null);
        foreach (string sfx in new[] { "btn", "found", "bonus", "unlock", "win" })
            Node(sfx, audio.transform).AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>();

        GameObject music = Node("music", null);
        foreach (string track in new[] { "menu", "track1", "track2", "track3", "track4" })
            Node(track, music.transform).AddComponent<AudioSource>();
        music.AddComponent<MusicManager>();

        GameObject fader = Window("fader");
        fader.AddComponent<Fader>();
    }

    static void MessageBoxWindow()
    {
        GameObject box = Window("msgbox");
        Label("text", box.transform, null, 0, 80);
        Btn("msgboxyes", box.transform, "msgboxyes", -150, -80);
        Btn("msgboxno", box.transform, "msgboxno", 150, -80);
        Btn("msgboxok", box.transform, "msgboxok", 0, -80);
        box.AddComponent<MessageBox>();
    }

    static void TalkWindow(string finishEvent, params string[] characters)
    {
        // Unlike Window roots, the talk root has no CanvasGroup. The dialog frame sits 380 below
        // center with its two text columns at -300 and 300.
        GameObject talk = Node("talk", null, center.x, center.y);
        GameObject frame = Node("frame", talk.transform, 0, -380);
        Label("text", frame.transform, null, -300, 0);
        Label("textright", frame.transform, null, 300, 0);
        Btn("continue", frame.transform, "continue", 700, -100);
        GameObject chars = Node("characters", talk.transform);
        foreach (string character in characters)
            Picture(character, chars.transform, character.StartsWith("jenny") ? -600 : 600, -100);
        // finishEvent is set right after the component is added: the intro passes level:ho1, and
        // every other scene passes an empty string.
        talk.AddComponent<Talk>().finishEvent = finishEvent;
    }

    static void CloudsLayer()
    {
        GameObject clouds = Node("clouds", null, center.x, 900);
        clouds.AddComponent<Image>();
        clouds.AddComponent<Clouds>();
    }

    static void BuildMenu()
    {
        Common();
        CloudsLayer();

        GameObject menu = Node("menu", null, center.x, center.y);
        Btn("play", menu.transform, "play", 0, 150);
        Btn("options", menu.transform, "options", 0, 50);
        Button profiles = Btn("profiles", menu.transform, "profiles", 0, -50);
        // The current profile label is a child of the profiles button, 40 below it.
        Label("profile", profiles.transform, null, 0, -40);
        Btn("quit", menu.transform, "quit", 0, -150);
        menu.AddComponent<Menu>();

        GameObject newgame = Window("newgame");
        Label("text", newgame.transform, "enterprofile", 0, 120);
        // The new-profile window reuses the message box's button names, so the yes button shows
        // the msgboxok caption and the no button shows msgboxcancel.
        Node("InputField", newgame.transform, 0, 20).AddComponent<InputField>();
        Btn("msgboxyes", newgame.transform, "msgboxok", -150, -80);
        Btn("msgboxno", newgame.transform, "msgboxcancel", 150, -80);
        Btn("msgboxok", newgame.transform, "msgboxok", 0, -80);
        newgame.AddComponent<NewGame>();

        GameObject options = Window("options");
        foreach (string volume in new[] { "soundvolume", "musicvolume" })
        {
            // soundvolume sits at y 80 and musicvolume at -20, each with a label 300 to its left
            // that shows the localized text of the same key.
            Slider slider = Node(volume, options.transform, 0, volume == "soundvolume" ? 80 : -20).AddComponent<Slider>();
            Label("label", slider.transform, volume, -300, 0);
        }
        Btn("close", options.transform, "close", 0, -150);
        options.AddComponent<Options>();

        GameObject profileList = Window("profiles");
        GameObject list = Node("list", profileList.transform, 0, 100);
        for (int i = 0; i < 5; i++)
        {
            // Five slots at 70-pixel steps: slot0 at y 140, then 70, 0 and -70, and slot4 at -140,
            // all under a list placed 100 above the window's center.
            Button slot = Btn("slot" + i, list.transform, null, 0, -70 * i + 140);
            Label("name", slot.transform, null);
            // The asterisk is set directly without localizing, and every slot gets one.
            Label("current", slot.transform, null, -200, 0).text = "*";
        }
        Btn("new", profileList.transform, "new", -300, -300);
        Btn("select", profileList.transform, "select", -100, -300);
        Btn("delete", profileList.transform, "delete", 100, -300);
        Btn("close", profileList.transform, "close", 300, -300);
        profileList.AddComponent<Profiles>();

        MessageBoxWindow();

        GameObject splash = Node("splash", null, center.x, center.y);
        splash.AddComponent<Image>();
        splash.AddComponent<Splash>();
    }

    static void BuildIntro()
    {
        Common();
        TalkWindow("level:ho1", "jenny", "mom", "jenny_surprise");
    }

    static void BuildMap()
    {
        Common();
        CloudsLayer();
        // The dialog's flag is added before Map.Start saves the profile.
        TalkWindow(string.Empty, "jenny_win");

        GameObject map = Node("map", null, center.x, center.y);
        GameObject slot = Node("slot", map.transform);
        Picture("preview", slot.transform, 0, 40);
        Button unlock = Btn("unlock", slot.transform, "unlock", 0, -200);
        Label("price", unlock.transform, null, 0, -40);
        Btn("play", slot.transform, "play", 0, -200);
        Btn("selection", slot.transform, null);
        Picture("lock", slot.transform, 0, 40);
        Picture("mode", slot.transform, 200, 200);
        // mode and mode0 to mode3 share one spot at (200, 200); frame_1 to frame_4 count from 1
        // and sit on the slot's center.
        for (int j = 0; j < 4; j++)
            Picture("mode" + j, slot.transform, 200, 200);
        for (int j = 1; j <= 4; j++)
            Picture("frame_" + j, slot.transform);
        Label("name", slot.transform, null, 0, 250);

        Picture("star", map.transform, -800, 450);
        // The list node is made inline, so the layout group ends up at map/list/viewport/content,
        // with the mask on viewport.
        GameObject viewport = Node("viewport", Node("list", map.transform).transform);
        viewport.AddComponent<RectMask2D>();
        Node("content", viewport.transform).AddComponent<HorizontalLayoutGroup>().spacing = 650;
        Label("count", Node("top", map.transform, -700, 450).transform, null);
        Label("text", Node("about", map.transform, 0, -400).transform, null);
        Btn("left", map.transform, null, -850, 0);
        Btn("right", map.transform, null, 850, 0);
        Btn("close", map.transform, "close", 850, 450);
        Btn("shopbutton", map.transform, "buyfullversion", 600, 450);
        map.AddComponent<Map>();

        MessageBoxWindow();

        GameObject shop = Window("shop");
        Btn("cancel", shop.transform, "msgboxcancel", 150, -200);
        Button buynow = Btn("buynow", shop.transform, "buyfullversion", -150, -200);
        Label("price", buynow.transform, null, 0, -40);
        // buynow and connecting each carry a child named loading, so the two paths differ only by
        // parent: shop/buynow/loading and shop/connecting/loading.
        Picture("loading", buynow.transform);
        Button connecting = Btn("connecting", shop.transform, null);
        Picture("loading", connecting.transform);
        Btn("restore", shop.transform, "restorepurchase", 0, -300);
        shop.AddComponent<Shop>();
    }

    /// <summary>
    /// The objects of a level: the language sheet's object keys that stand beside the scene's name
    /// and description (before them, or after them where no objects come before).
    /// </summary>
    public static List<string> LevelObjects(string scene)
    {
        // The keys are copied into a list in sheet order so that IndexOf and positional walks can
        // be used; a list position is the row's position in Data.lang.
        var keys = new List<string>();
        for (int i = 0; i < Data.lang.Length; i++)
            keys.Add(Data.lang[i].id);
        var objects = new List<string>();
        // Walks backward from the row just before the name key and stops at the first non-object
        // key, at itemsleft, or at the start. If the name key is missing, IndexOf gives -1, i
        // starts at -2, and nothing is collected here. Objects found this way come out in reverse
        // sheet order.
        for (int i = keys.IndexOf("scene_" + scene + "_name") - 1; i >= 0 && IsObject(keys[i]) && keys[i] != "itemsleft"; i--)
        {
            // Duplicate keys keep only their first occurrence, compared as whole strings.
            if (!objects.Contains(keys[i]))
                objects.Add(keys[i]);
        }
        // The forward walk only runs when the backward walk found nothing, so a scene never mixes
        // objects from both sides.
        bool noneBefore = objects.Count == 0;
        // Starts just after the description key. If that key is missing, IndexOf gives -1 and the
        // walk begins at row 0 of the sheet.
        for (int i = keys.IndexOf("scene_" + scene + "_desc") + 1; noneBefore && i < keys.Count && IsObject(keys[i]); i++)
        {
            if (!objects.Contains(keys[i]))
                objects.Add(keys[i]);
        }
        return objects;
    }

    // The puzzle scenes' own texts (puzzle_1 ... puzzle_5_word_..., puzzle_reset) are no objects;
    // puzzle_piece is one.
    static bool IsObject(string key)
    {
        // For example, puzzle_piece and spaghetti are objects, while puzzle_reset,
        // puzzle_5_word_522, scene_ho14_name, desc1 and any tutorial key are not.
        return !key.StartsWith("scene_") && !(key.StartsWith("puzzle") && key != "puzzle_piece") && !key.StartsWith("tutorial") && !key.StartsWith("desc");
    }

    static void LevelInterface()
    {
        GameObject gui = Node("interface", null, center.x, center.y);
        GameObject list = Node("list", gui.transform, 0, -480);
        // Six item slots run from x -750 to 750 in steps of 300, each a Text with a silhouette
        // picture under it.
        for (int i = 0; i < 6; i++)
        {
            Text slot = Label("slot" + i, list.transform, null, -750 + 300 * i, 0);
            Picture("silhouette", slot.transform);
        }
        Label("score", gui.transform, null, -700, 480);
        Label("itemsleft", gui.transform, null, 700, 480);
        Btn("hint", gui.transform, "hint", 850, -480);
        Btn("quitmap", gui.transform, "quitmap", -850, -480);

        // Bonus, hint mark and wrong mark are built with their components and then deactivated;
        // Show skips inactive objects, so they appear in its output only once something activates
        // them.
        GameObject bonus = Node("bonus", gui.transform);
        bonus.AddComponent<Text>();
        bonus.AddComponent<Bonus>();
        bonus.SetActive(false);
        GameObject hintmark = Picture("hintmark", gui.transform).gameObject;
        hintmark.AddComponent<Hint>();
        hintmark.SetActive(false);
        GameObject wrong = Picture("wrong", gui.transform).gameObject;
        wrong.AddComponent<CanvasGroup>();
        wrong.AddComponent<Wrong>();
        wrong.SetActive(false);
        gui.AddComponent<HOInterface>();

        GameObject win = Window("win");
        Label("text", win.transform, "victory", 0, 150);
        Picture("star", win.transform).gameObject.AddComponent<StarAnimator>();
        Btn("continue", win.transform, "continue", 0, -150);
        win.AddComponent<Win>();

        MessageBoxWindow();
    }

    static void BuildLevel(string scene)
    {
        Common();

        GameObject level = Node("level", null, center.x, center.y);
        level.AddComponent<Image>();
        List<string> objects = LevelObjects(scene);
        for (int i = 0; i < objects.Count; i++)
        {
            // Ten objects fill a row, 180 apart, and rows are 160 apart going up: object 13 lands
            // at x -800 + 3 * 180 = -260 and y -300 + 1 * 160 = -140.
            float x = -800 + i % 10 * 180;
            float y = -300 + i / 10 * 160;
            Picture(objects[i], level.transform, x, y);
            // Every fourth object, counting from the first (0, 4, 8 and so on), also gets a
            // picture named with _shadow, 10 to the right of it and 10 below.
            if (i % 4 == 0)
                Picture(objects[i] + "_shadow", level.transform, x + 10, y - 10);
        }
        level.AddComponent<HiddenObjectScene>();

        LevelInterface();
        TalkWindow(string.Empty, "dad", "mom");
    }

    static void BuildPuzzle()
    {
        Common();

        GameObject board = Node("puzzle", null, center.x, center.y);
        // The Word component is given its three objects right after it is added, all created as
        // children of the board.
        Word word = board.AddComponent<Word>();
        word.window = Picture("window", board.transform).gameObject;
        word.selection = Picture("selection", board.transform).gameObject;
        word.letter = Label("letter", board.transform, null).gameObject;

        // The puzzle scene reuses the hidden-object interface, the win window and the message box.
        LevelInterface();
        TalkWindow(string.Empty, "dad");
    }
}
