/*
 * Main menu that wires the play, quit, options and profiles buttons. Each frame it keeps the menu
 * music playing, reloads the player when the selected profile changes, and opens NewGame when no
 * profile exists (profile -1). Play loads the chosen profile and, after a one-second fade, goes to
 * the intro if the profile lacks the "gamestart" flag and to the map otherwise; Map sets that
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class Menu : MonoBehaviour
{
    private Text profile;
    /// <summary>
    /// Last seen Settings.settings.profile. It starts at -2, so the first Update with a real
    /// profile loads that profile.
    /// </summary>
    private int prevProfile;

	void Start ()
    {
        transform.Find("play").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");

            // The player is reset to defaults and given the selected profile id before Load reads
            // it.
            Player.player.Defaults();
            Player.player.id = Settings.settings.profile;
            Player.player.Load();

            Fader.fader.fadein = true;

            if (!Player.player.settings.Contains("gamestart"))
            {
                // A profile with this exact name starts with 100 stars.
                if (Player.player.name == "C H E A T S")
                {
                    Player.player.stars = 100;
                }

                // The settings list is cleared and saved before the intro runs.
                Player.player.settings.Clear();
                Player.player.Save();
                StartCoroutine(waitThenCallback(1, () =>
                {
                    SceneManager.LoadScene("intro");
                }));
            }
            else
            {
                StartCoroutine(waitThenCallback(1, () =>
                {
                    SceneManager.LoadScene("map");
                }));
            }
        });

        transform.Find("quit").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            MessageBox.wnd.Show("quittext", true, () =>
            {
                Debug.Log("Quit");
                Application.Quit();
            });
        });

        transform.Find("options").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            Options.wnd.Show();
        });

        transform.Find("profiles").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            Profiles.wnd.Show();
        });

        profile = transform.Find("profiles/profile").GetComponent<Text>();
        prevProfile = -2;
        // Stays empty until Update loads a profile.
        profile.text = "";
    }

    private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
    {
        yield return new WaitForSeconds(time);
        callback.Invoke();
    }

	void Update ()
    {
        // Safe to call every frame, because PlayMusic skips the source that is already at
        // playingTrackIndex.
        MusicManager.manager.PlayMusic("menu");

        // Reloads only on a change to a real profile, then shows the welcome line with the
        // player's name.
        if (prevProfile != Settings.settings.profile && Settings.settings.profile != -1)
        {
            Player.player.id = Settings.settings.profile;
            Player.player.Load();

            profile.text = LocalizedString.Localize("welcome", false) + " " + Player.player.name;
        }
        prevProfile = Settings.settings.profile;


        // The activeSelf guard opens the window once instead of every frame. Its callback creates
        // profile 0 with the entered name and saves both settings and player.
        if (!NewGame.wnd.gameObject.activeSelf && Settings.settings.profile == -1)
        {
            NewGame.wnd.Show(false, (name) =>
            {
                Settings.settings.profile = 0;
                Player.player.id = 0;
                Player.player.name = name;
                Settings.settings.Save();
                Player.player.Save();
            });
        }
    }
}
