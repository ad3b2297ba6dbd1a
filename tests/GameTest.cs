using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test of the game as the example runs it: the stand-in engine and the game's statics start
/// afresh, with the saves in a new folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());

    protected GameTest()
    {
        Directory.CreateDirectory(folder);
        Restart();
    }

    // No script threw and nothing logged an error.
    public void Dispose()
    {
        Directory.Delete(folder, true);
        Assert.Empty(EngineHost.errors);
    }

    /// <summary>
    /// Another run of the program over the same saves.
    /// </summary>
    protected void Restart()
    {
        EngineHost.Reset();
        foreach (Type type in typeof(Player).Assembly.GetTypes())
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!type.ContainsGenericParameters && !f.IsInitOnly && !f.IsLiteral)
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            }
        }
        Application.persistentDataPath = folder;
        Application.systemLanguage = SystemLanguage.English;
    }

    protected static string Run(string command)
    {
        return Commands.Run(command);
    }

    protected static GameObject Find(string path)
    {
        return Commands.Find(path);
    }

    protected static T Find<T>(string path)
    {
        return Commands.Find(path).GetComponent<T>();
    }

    protected static string Scene
    {
        get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
    }

    protected static Player Profile(string name, int stars, params string[] flags)
    {
        var profile = new Player();
        profile.Defaults();
        profile.name = name;
        profile.stars = stars;
        profile.settings.AddRange(flags);
        return profile;
    }

    /// <summary>
    /// The profile saved and made current, then the game started on the menu.
    /// </summary>
    protected void Start(Player profile, SystemLanguage language = SystemLanguage.English)
    {
        profile.Save();
        Settings.settings.profile = profile.id;
        Settings.settings.Save();
        Restart();
        Application.systemLanguage = language;
        Commands.Begin();
    }

    /// <summary>
    /// A profile that has reached the map before, on the map.
    /// </summary>
    protected void StartOnMap(int stars = 0)
    {
        Start(Profile("Anna", stars, "gamestart", "map"));
        Run("click menu/play");
        Run("wait 1.1");
        Assert.Equal("map", Scene);
    }

    protected static string Slot(string scene)
    {
        int i = Array.FindIndex(Data.scenes.ToArray(), s => s.id == scene);
        return "map/list/viewport/content/slot(Clone)" + (i > 0 ? "[" + i + "]" : string.Empty);
    }

    /// <summary>
    /// A level completed so many times, played from the map, its dialog seen before.
    /// </summary>
    protected void StartLevel(string scene, int completions, string name = "Anna")
    {
        Player profile = Profile(name, 0, "gamestart", "map", scene);
        profile.UnlockLevel(scene);
        for (int i = 0; i < completions; i++)
            profile.LevelComplete(scene);
        Start(profile);
        Run("click menu/play");
        Run("wait 1.1");
        Run("click " + Slot(scene) + "/play");
        Run("wait 1.1");
        Assert.Equal(scene, Scene);
    }
}
