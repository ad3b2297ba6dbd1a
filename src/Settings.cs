using System.IO;
using UnityEngine;
using Lornelor;

/// <summary>
/// The game's settings, read from their save file on first use. sound and music run from 0 to 1,
/// and 0 mutes; profile is the current profile's id, -1 while there is none.
/// </summary>
public class Settings
{
    private static Settings _settings;

    public static Settings settings
    {
        get
        {
            if (_settings == null)
            {
                _settings = new Settings();
                _settings.Load();
            }
            return _settings;
        }
    }

    public float sound = 1f;
    public float music = 1f;
    public int profile = -1;

    // Nothing in this code buys the full version.
    public bool fullversion = false;

    // This run only: Splash skips its images once the menu has been seen.
    public bool menuVisited;

    private static string FilePath()
    {
        return Path.Combine(Application.persistentDataPath, "settings.json");
    }

    private void Load()
    {
        if (!File.Exists(FilePath()))
        {
            return;
        }

        JSONNode json = JSON.Parse(File.ReadAllText(FilePath()));
        sound = json["sound"].AsFloat;
        music = json["music"].AsFloat;
        profile = json["profile"].AsInt;
    }

    public void Save()
    {
        JSONObject json = new JSONObject();
        json["sound"] = sound;
        json["music"] = music;
        json["profile"] = profile;

        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath(), json.ToString());
    }
}
