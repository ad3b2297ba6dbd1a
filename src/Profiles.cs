using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// The saved profiles by name, one slot each (ids 0 to 4), the current one marked. Picking a slot
/// and pressing select makes it current; new asks for a name and makes a profile under the first
/// free id; delete removes the picked profile's save. Opens and closes like MessageBox.
/// </summary>
public class Profiles : MonoBehaviour
{
    public static Profiles wnd;

    private List<Button> slots;
    private int picked;
    private int listed;

    private float t;
    private bool close;

    private void Start()
    {
        wnd = this;
        gameObject.SetActive(false);

        slots = new List<Button>();
        foreach (Transform slot in transform.Find("list"))
        {
            var id = slots.Count;
            Button b = slot.GetComponent<Button>();
            b.onClick.AddListener(() =>
            {
                AudioManager.Sfx("btn");
                picked = id;
                Refresh();
            });
            slots.Add(b);
        }

        transform.Find("select").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            if (Saved(picked))
            {
                Settings.settings.profile = picked;
                Settings.settings.Save();
                Refresh();
            }
        });

        transform.Find("new").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            int free = FirstId(false);
            if (free == -1)
            {
                MessageBox.wnd.Show("toomanyprofiles", false);
                return;
            }
            NewGame.wnd.Show(true, (name) =>
            {
                Player profile = new Player();
                profile.Defaults();
                profile.id = free;
                profile.name = name;
                profile.Save();

                Settings.settings.profile = free;
                Settings.settings.Save();
                picked = free;
                Refresh();
            });
        });

        transform.Find("delete").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            MessageBox.wnd.Show("deleteprofile", true, () =>
            {
                Player profile = new Player();
                profile.id = picked;
                profile.Delete();

                // The current profile passes to another saved one, or to none: Menu then asks for a
                // name, and the profile it makes starts fresh.
                if (picked == Settings.settings.profile)
                {
                    Settings.settings.profile = FirstId(true);
                    if (Settings.settings.profile == -1)
                    {
                        Player.player.Defaults();
                    }
                    Settings.settings.Save();
                }
                picked = Settings.settings.profile;
                Refresh();
            });
        });

        transform.Find("close").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            close = true;
        });
    }

    // Profiles other than the one played are read through a Player of their own.
    private static bool Saved(int id)
    {
        Player profile = new Player();
        profile.id = id;
        return profile.Load();
    }

    // The first id that has a save (or has none), -1 when there is no such id.
    private int FirstId(bool saved)
    {
        for (int i = 0; i < slots.Count; i++)
        {
            if (Saved(i) == saved)
            {
                return i;
            }
        }
        return -1;
    }

    private void Refresh()
    {
        listed = Settings.settings.profile;
        for (int i = 0; i < slots.Count; i++)
        {
            Player profile = new Player();
            profile.id = i;
            slots[i].gameObject.SetActive(profile.Load());
            slots[i].transform.Find("name").GetComponent<Text>().text = profile.name;
            slots[i].transform.Find("current").gameObject.SetActive(i == Settings.settings.profile);
            slots[i].GetComponent<Image>().color = i == picked ? new Color(1, 1, 1, 0.6156863f) : new Color(0, 0, 0, 0.01f);
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);

        picked = Settings.settings.profile;
        Refresh();

        close = false;
        t = 0.8f;

        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / (1f - 0.8f);
        transform.localScale = new Vector2(t, t);
    }

    private void Update()
    {
        // Menu makes a profile when the last one is gone, perhaps while this window is open.
        if (listed != Settings.settings.profile)
        {
            Refresh();
        }

        if (!close)
        {
            t += Time.deltaTime;
            if (t > 1f)
            {
                t = 1f;
            }
        }
        else
        {
            t -= Time.deltaTime;
            if (t < 0.8f)
            {
                t = 0.8f;
                gameObject.SetActive(false);
            }
        }

        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / (1f - 0.8f);
        transform.localScale = new Vector2(t, t);
    }
}
