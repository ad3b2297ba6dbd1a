/*
 * Runs the game from the console. Main sets the data folder, Commands.Begin registers the scene
 * builders and loads the menu, and each typed line goes through Commands.Run, which acts on the
 * scene and then advances one frame of 1/30 second. Objects are addressed by slash paths from a
 * scene root, and Show prints paths in exactly the form Find reads, counting same-named siblings
 * with [n], so any path shown can be pasted into click, type or set. Drags and touches play out
 * over ten frames by writing Input's mouse and touch fields directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's start: it runs the scripts on the stand-in engine from the menu scene and plays them
/// through typed commands, one a line, running a frame after each.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // persistentDataPath is pointed at .hidden-object-game in the user's home folder before
        // any scene runs.
        Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".hidden-object-game");
        Commands.Begin();
        Console.WriteLine("Commands: show, click PATH, type PATH TEXT, set PATH VALUE, drag X1 Y1 X2 Y2, pan X1 Y1 X2 Y2, pinch D1 D2, focus on|off, wait SECONDS, quit");
        string line;
        // The loop ends when the game asks to quit, when input runs out and ReadLine returns null,
        // or on a line reading quit. quitRequested is tested first, so no further line is read
        // after the game quits.
        while (!EngineHost.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string output = Commands.Run(line);
            // Commands that print nothing, such as a successful click, leave no blank line.
            if (output.Length > 0)
                Console.WriteLine(output);
        }
    }
}

public static class Commands
{
    /// <summary>
    /// This is one engine step, and Run and the gesture helpers advance time only in whole steps of
    /// this size.
    /// </summary>
    public const float Frame = 1f / 30;

    /// <summary>
    /// Loads the first scene, "menu", and runs its first frame.
    /// </summary>
    public static void Begin()
    {
        Builders.Register();
        SceneManager.LoadScene("menu");
        EngineHost.Step(Frame);
        EngineHost.Step(Frame);
    }

    static void Frames(int count)
    {
        // Stops early once the game has asked to quit, so a long wait does not keep stepping a
        // finished game.
        for (int i = 0; i < count && !EngineHost.quitRequested; i++)
            EngineHost.Step(Frame);
    }

    static float Number(string text)
    {
        // The invariant culture makes 0.5 parse the same on every machine, while 0,5 throws a
        // FormatException that Run reports.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Runs one command and returns what it prints.
    /// </summary>
    public static string Run(string line)
    {
        // Words are split on single spaces with empty pieces dropped, while rest keeps everything
        // after the command word, inner spacing included: for "type a/b  hi  there", words[1] is
        // a/b and the typed text becomes "hi  there".
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return string.Empty;
        string rest = line.Trim().Substring(words[0].Length).Trim();
        string output = string.Empty;
        try
        {
            switch (words[0])
            {
                case "show":
                    output = Show();
                    break;
                case "click":
                    output = Click(rest);
                    break;
                case "type":
                    Find(words[1]).GetComponent<InputField>().text = rest.Substring(words[1].Length).Trim();
                    break;
                case "set":
                    Find(words[1]).GetComponent<Slider>().value = Number(words[2]);
                    break;
                case "drag":
                    Drag(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[3]), Number(words[4])));
                    break;
                case "pan":
                    Fingers(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[3]), Number(words[4])), 0, 0);
                    break;
                case "pinch":
                    Vector2 middle = new Vector2(Screen.width / 2, Screen.height / 2);
                    Fingers(middle, middle, Number(words[1]), Number(words[2]));
                    break;
                case "focus":
                    EngineHost.Focus(words[1] == "on");
                    break;
                case "wait":
                    // Run itself adds one frame after every command, so one is subtracted here.
                    // wait 1 gives 30 - 1 = 29 frames here plus that one; wait 0 gives -1, runs
                    // none and leaves only the one.
                    Frames((int)Math.Round(Number(words[1]) / Frame) - 1);
                    break;
                default:
                    // An unknown command returns before the frame step, so it does not advance
                    // time.
                    return "unknown command: " + words[0];
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException || e is ArgumentException)
        {
            output = "that does not fit: " + line.Trim();
        }
        // Every recognised command, even one that failed, advances exactly one frame.
        Frames(1);
        return output;
    }

    /// <summary>
    /// The object at a path of names from a root object. Among siblings of the same name, the
    /// second is name[1], the third name[2], and so on.
    /// </summary>
    public static GameObject Find(string path)
    {
        GameObject found = null;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int index = 0;
            int bracket = part.LastIndexOf('[');
            // bracket > 0 requires a name before the bracket: slot[2] gives name slot and index 2,
            // while a part like [2] is taken as a plain name.
            if (bracket > 0 && part.EndsWith("]"))
            {
                name = part.Substring(0, bracket);
                index = int.Parse(part.Substring(bracket + 1, part.Length - bracket - 2));
            }
            var siblings = new List<GameObject>();
            // The first part is matched among the active scene's roots, and later parts among the
            // current object's children.
            if (found == null)
                siblings.AddRange(SceneManager.GetActiveScene().GetRootGameObjects());
            else
                foreach (Transform child in found.transform)
                    siblings.Add(child.gameObject);
            // Inactive objects are matched and counted too. No match, or too few matches for the
            // index, throws from the list indexer.
            found = siblings.FindAll(s => s.name == name)[index];
        }
        return found;
    }

    static string Click(string path)
    {
        GameObject go = Find(path);
        // The pointer is placed on the object before the click is sent.
        Input.mousePosition = go.transform.position;
        Button button = go.GetComponent<Button>();
        // A missing Button and a click that EngineHost.Click refuses give the same message.
        if (button == null || !EngineHost.Click(button))
            return path + " cannot be clicked";
        return string.Empty;
    }

    // The mouse button is held from one point to the other over ten frames, then let go.
    static void Drag(Vector2 from, Vector2 to)
    {
        Input.mouseButtons[0] = true;
        // Eleven positions, both ends included, take one frame each: from (0, 0) to (100, 0) the
        // pointer passes 0, 10 and so on up to 100.
        for (int i = 0; i <= 10; i++)
        {
            Input.mousePosition = from + (to - from) * (i / 10f);
            Frames(1);
        }
        Input.mouseButtons[0] = false;
    }

    // One finger from one point to the other, or two fingers around a point from one distance
    // apart to the other, over ten frames, then lifted.
    static void Fingers(Vector2 from, Vector2 to, float apart, float apartAtEnd)
    {
        for (int i = 0; i <= 10; i++)
        {
            Vector2 at = from + (to - from) * (i / 10f);
            // d is half the current spacing, so the two fingers sit d on either side of the
            // center: pinch 100 200 starts them at ±50 and ends them at ±100.
            float d = (apart + (apartAtEnd - apart) * (i / 10f)) / 2;
            TouchPhase phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
            // With both spacings zero the gesture is a one-finger pan. pinch passes the screen
            // middle as both points, so its fingers only move apart or together.
            if (apart == 0 && apartAtEnd == 0)
                Input.touches = new[] { new Touch { fingerId = 0, position = at, phase = phase } };
            else
                Input.touches = new[] { new Touch { fingerId = 0, position = at + new Vector2(-d, 0), phase = phase }, new Touch { fingerId = 1, position = at + new Vector2(d, 0), phase = phase } };
            Frames(1);
        }
        // Lifting is given as an empty touch array, not as touches in an ended phase.
        Input.touches = new Touch[0];
    }

    /// <summary>
    /// The scene's name, every active object by its path with its text, whether it is a button
    /// that can be clicked, and its position, then the sounds playing.
    /// </summary>
    static string Show()
    {
        var sb = new StringBuilder("scene " + SceneManager.GetActiveScene().name + "\n");
        var sounds = new List<string>();
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
            Describe(root, root.name, sb, sounds);
        sb.Append("sounds: " + string.Join(", ", sounds));
        return sb.ToString();
    }

    static void Describe(GameObject go, string path, StringBuilder sb, List<string> sounds)
    {
        // An inactive object hides its whole subtree, children included, from the listing.
        if (!go.activeSelf)
            return;
        sb.Append(path);
        Text text = go.GetComponent<Text>();
        if (text != null)
            sb.Append(" \"" + text.text + "\"" + (text.color.Equals(Color.white) ? string.Empty : " " + text.color));
        InputField input = go.GetComponent<InputField>();
        if (input != null)
            sb.Append(" input \"" + input.text + "\"");
        Slider slider = go.GetComponent<Slider>();
        if (slider != null)
            sb.Append(" slider " + slider.value.ToString(CultureInfo.InvariantCulture));
        Button button = go.GetComponent<Button>();
        if (button != null && button.enabled && button.interactable)
            sb.Append(" [button]");
        Image image = go.GetComponent<Image>();
        if (image != null && !image.color.Equals(Color.white))
            sb.Append(" " + image.color);
        Vector2 scale = go.transform.localScale;
        if (!scale.Equals(Vector2.one))
            sb.Append(" scale " + scale);
        CanvasGroup group = go.GetComponent<CanvasGroup>();
        if (group != null && group.alpha != 1)
            sb.Append(" alpha " + group.alpha.ToString("0.##", CultureInfo.InvariantCulture));
        // The position printed is the world position, cast to Vector2.
        sb.Append(" at " + (Vector2)go.transform.position + "\n");
        AudioSource source = go.GetComponent<AudioSource>();
        // Only sources playing at this moment are listed, each with its volume to two decimals.
        if (source != null && source.isPlaying)
            sounds.Add(go.name + " " + source.volume.ToString("0.##", CultureInfo.InvariantCulture));

        var seen = new Dictionary<string, int>();
        foreach (Transform child in go.transform)
        {
            string name = child.name;
            // Same-named siblings are counted before Describe checks activity, so inactive
            // siblings still take an index, as they do in Find: the first child named x prints as
            // x and the second as x[1].
            seen[name] = seen.ContainsKey(name) ? seen[name] + 1 : 0;
            Describe(child.gameObject, path + "/" + name + (seen[name] > 0 ? "[" + seen[name] + "]" : string.Empty), sb, sounds);
        }
    }
}
