using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Lornelor;

/// <summary>
/// A profile (its stars, score, flags and how often each level was completed) and the level being
/// played. Player.player is the current one; each profile is saved in a file of its own.
/// </summary>
public class Player
{
    private static Player _player;

    public static Player player
    {
        get
        {
            if (_player == null)
            {
                _player = new Player();
                _player.Defaults();
            }
            return _player;
        }
    }

    public int id;
    public string name;
    public int stars;
    public int score;

    // Flags: "gamestart" once the map was reached, and each scene whose dialog was seen.
    public List<string> settings = new List<string>();

    public int activeSlot;
    public Vector3 mapPosition;

    // Completions per level; a level missing here is locked.
    private Dictionary<string, int> levels = new Dictionary<string, int>();

    // The level being played.
    public List<GameObject> items = new List<GameObject>();
    public List<GameObject> foundobjects = new List<GameObject>();
    public bool pause;
    public int difficulty;
    public int playmode;

    /// <summary>
    /// difficulty is how often the level was completed, -1 while it is locked; playmode follows it:
    /// 0 names, 1 silhouettes, 2 mixed-up letters.
    /// </summary>
    public void NewLevel(string level)
    {
        difficulty = levels.ContainsKey(level) ? levels[level] : -1;
        playmode = difficulty < 0 ? 0 : difficulty % 3;

        items.Clear();
        foundobjects.Clear();
    }

    public void UnlockLevel(string level)
    {
        if (!levels.ContainsKey(level))
        {
            levels[level] = 0;
        }
    }

    public void LevelComplete(string level)
    {
        UnlockLevel(level);
        levels[level]++;
    }

    public void Defaults()
    {
        name = LocalizedString.Localize("defaultplayer", false);
        stars = 0;
        score = 0;
        settings.Clear();
        levels.Clear();
        activeSlot = 0;
        mapPosition = Vector3.zero;
    }

    private string FilePath()
    {
        return Path.Combine(Application.persistentDataPath, "profile" + id + ".json");
    }

    public void Save()
    {
        JSONObject json = new JSONObject();
        json["name"] = name;
        json["stars"] = stars;
        json["score"] = score;
        json["activeSlot"] = activeSlot;
        json["mapPosition"]["x"] = mapPosition.x;
        json["mapPosition"]["y"] = mapPosition.y;

        JSONArray flags = new JSONArray();
        foreach (string flag in settings)
        {
            flags.Add(flag);
        }
        json["settings"] = flags;

        JSONObject completed = new JSONObject();
        foreach (KeyValuePair<string, int> level in levels)
        {
            completed[level.Key] = level.Value;
        }
        json["levels"] = completed;

        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath(), json.ToString());
    }

    /// <summary>
    /// Reads the saved profile of id over the current values; false, changing nothing, when there is
    /// no save.
    /// </summary>
    public bool Load()
    {
        if (!File.Exists(FilePath()))
        {
            return false;
        }

        JSONNode json = JSON.Parse(File.ReadAllText(FilePath()));
        name = json["name"].Value;
        stars = json["stars"].AsInt;
        score = json["score"].AsInt;
        activeSlot = json["activeSlot"].AsInt;
        mapPosition = new Vector2(json["mapPosition"]["x"].AsFloat, json["mapPosition"]["y"].AsFloat);

        settings.Clear();
        foreach (JSONNode flag in json["settings"].Children)
        {
            settings.Add(flag.Value);
        }

        levels.Clear();
        foreach (KeyValuePair<string, JSONNode> level in json["levels"].AsObject)
        {
            levels[level.Key] = level.Value.AsInt;
        }
        return true;
    }

    public void Delete()
    {
        File.Delete(FilePath());
    }
}
