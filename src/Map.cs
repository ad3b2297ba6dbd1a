/*
 * Builds the scrollable level-selection map from Data.scenes, with one slot per scene cloned from
 * a hidden template, and keeps the selected slot, scroll position and star count in Player.player.
 * Start finds the child objects and runs PopulateList before it wires the arrow buttons, because
 * their handlers index the slots list that PopulateList fills. The arrows scroll the content one
 * slot width through MoveUpdate and move the highlight, and clicking a slot highlights it
 * directly. An unlock first flies a star sprite to the slot with MoveStar and only then spends
 * stars and saves. Play and close fade out and load a scene one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Collections;

public class Map : UIElement
{
    /// <summary>
    /// Assigned in Start, so other scripts can reach the map through it only after Start has run.
    /// </summary>
    public static Map wnd;

    private GameObject list;
    private Text about;
    private Text stars;

    private GameObject content;

    /// <summary>
    /// Width of one slot in content units. It sets how far one arrow press scrolls, the content
    /// width, and the limit for the right arrow in Update.
    /// </summary>
    private float slotSize = 650;
    /// <summary>
    /// Set while MoveUpdate scrolls; Update skips Snap while it is true.
    /// </summary>
    private bool moving;

    private Button left;
    private Button right;

    /// <summary>
    /// Holds the "selection" button of each slot in Data.scenes order, so index i matches both
    /// Player.player.activeSlot and Data.scenes[i].
    /// </summary>
    private List<GameObject> slots;
    private GameObject star;

    private GameObject shopbutton;

    private bool fullversion;

    /// <summary>
    /// Hidden template that PopulateList clones once per scene.
    /// </summary>
    private GameObject emptyslot;

    private void Start()
    {
        emptyslot = transform.Find("slot").gameObject;
        emptyslot.SetActive(false);

        // Marks and saves the profile as having reached the map; Menu reads this flag to choose
        // between the intro and the map.
        if (!Player.player.settings.Contains("gamestart"))
        {
            Player.player.settings.Add("gamestart");
            Player.player.Save();
        }

        star = transform.Find("star").gameObject;
        star.SetActive(false);

        wnd = this;

        list = transform.Find("list").gameObject;

        stars = transform.Find("top/count").GetComponent<Text>();
        about = transform.Find("about/text").GetComponent<Text>();

        // PopulateList needs emptyslot, list and about from the lines above, and UpdateStars needs
        // stars.
        PopulateList();
        UpdateStars();

        left = transform.Find("left").GetComponent<Button>();
        left.onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            MoveContent(Vector3.right);

            foreach (GameObject slot in slots)
            {
                // Near-transparent black is the unselected look; white at about 0.62 alpha is the
                // highlight.
                slot.GetComponent<Image>().color = new Color(0, 0, 0, 0.01f);
            }

            Player.player.activeSlot--;

            // Keeps activeSlot a valid index into slots and Data.scenes; for example, pressing
            // left at slot 0 gives -1, which is set back to 0.
            if (Player.player.activeSlot < 0)
            {
                Player.player.activeSlot = 0;
            }

            slots[Player.player.activeSlot].GetComponent<Image>().color = new Color(1, 1, 1, 0.6156863f);

            about.text = LocalizedString.Localize("scene_" + Data.scenes[Player.player.activeSlot].id + "_desc", false);
        });

        right = transform.Find("right").GetComponent<Button>();
        right.onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            MoveContent(Vector3.left);

            foreach (GameObject slot in slots)
            {
                slot.GetComponent<Image>().color = new Color(0, 0, 0, 0.01f);
            }

            Player.player.activeSlot++;

            if (Player.player.activeSlot > slots.Count - 1)
            {
                // Same clamp at the top end: with 20 slots the index never exceeds 19.
                Player.player.activeSlot = slots.Count - 1;
            }

            slots[Player.player.activeSlot].GetComponent<Image>().color = new Color(1, 1, 1, 0.6156863f);

            about.text = LocalizedString.Localize("scene_" + Data.scenes[Player.player.activeSlot].id + "_desc", false);
        });

        transform.Find("close").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            Fader.fader.fadein = true;
            // Disabling close stops a second click from queuing another load during the one-second
            // fade.
            transform.Find("close").GetComponent<Button>().interactable = false;
            StartCoroutine(waitThenCallback(1, () =>
            {
                SceneManager.LoadScene("menu");
            }));
        });

        Debug.Log("fullversion " + Settings.settings.fullversion);
        fullversion = Settings.settings.fullversion;

        shopbutton = transform.Find("shopbutton").gameObject;
        // The shop button shows only when Settings.settings.fullversion is false.
        shopbutton.SetActive(!fullversion);
        shopbutton.GetComponent<Button>().onClick.AddListener(() => { AudioManager.Sfx("btn"); Shop.wnd.Show(); });

        if (MusicManager.manager != null)
        {
            // Random.Range with ints excludes the upper bound, so this picks track1 to track4;
            // PlayMusic ignores names with no matching source.
            MusicManager.manager.PlayMusic("track" + Random.Range(1, 5));
        }
    }

    private void MoveContent(Vector3 v)
    {
        StartCoroutine(MoveUpdate(v));
    }

    /// <summary>
    /// Scrolls content by slotSize along v in about a quarter second. Each frame t and the content
    /// both advance by deltaTime*slotSize*4, so a 650 slot moves at 2600 units per second. Each
    /// step is copied to mapPosition so PopulateList can restore the scroll later.
    /// </summary>
    private IEnumerator MoveUpdate(Vector3 v)
    {
        var t = 0f;
        moving = false;
        while (t < slotSize)
        {
            t += Time.deltaTime * slotSize * 4;
            moving = true;
            if (content != null)
            {
                var pos = content.transform.localPosition;
                pos = pos + v * slotSize * Time.deltaTime * 4;
                content.transform.localPosition = pos;
                Player.player.mapPosition = pos;
            }

            yield return new WaitForFixedUpdate();
        }

        moving = false;
    }

    /// <summary>
    /// Moves the star from its resting position toward world position v over about one second,
    /// spinning it 360 degrees per second. It then puts the star back, hides it and calls fnc. lr
    /// picks at random which side the path bulges to.
    /// </summary>
    private IEnumerator MoveStar(Vector3 v, UnityEngine.Events.UnityAction fnc)
    {
        var t = 0f;
        var defaultPos = star.transform.position;
        star.gameObject.SetActive(true);
        bool lr = Random.Range(0, 100) > 50f;
        while (t < 1)
        {
            t += Time.deltaTime;
            var pos = v * slotSize * Time.deltaTime * 4;

            // The sideways bulge is zero at both ends and peaks at t = 0.5, where sin(0.5π) = 1.
            float offset = Mathf.Sin(t * Mathf.PI) * ((defaultPos - pos).magnitude) * 0.005f;

            star.transform.position = (v - defaultPos) * t + defaultPos + (lr ? Vector3.left * offset : Vector3.right * offset);

            star.transform.eulerAngles -= Vector3.forward * Time.deltaTime * 360;

            yield return new WaitForFixedUpdate();
        }
        // The star is hidden before fnc runs, so star.activeSelf is false again and the unlock
        // buttons accept clicks.
        star.transform.position = defaultPos;
        star.gameObject.SetActive(false);
        fnc.Invoke();

        moving = false;
    }

    private void UpdateStars()
    {
        stars.text = Player.player.stars.ToString();
    }

    /// <summary>
    /// Clears the content, then builds, wires and labels one slot per Data.scenes entry, and
    /// finally sizes the content to the slot count. A slot counts as locked when
    /// Player.player.difficulty is -1 right after NewLevel(e.id) for that scene.
    /// </summary>
    private void PopulateList()
    {
        slots = new List<GameObject>();
        content = list.transform.Find("viewport/content").gameObject;

        // The saved scroll is restored only when a slot other than the first is selected.
        if (Player.player.activeSlot != 0)
        {
            content.transform.localPosition = Player.player.mapPosition;
        }

        // Removes any existing children so only the generated slots remain; Unity's Destroy takes
        // effect after the current update.
        foreach (Transform child in content.transform)
        {
            Destroy(child.gameObject);
        }

        int i = 0;

        foreach (DataTypes.Scenes e in Data.scenes)
        {
            Texture2D tex = Resources.Load("scenes/" + e.id) as Texture2D;

            GameObject slot = GameObject.Instantiate(emptyslot);

            if (tex)
            {
                GameObject preview = slot.transform.Find("preview").gameObject;
                // The sprite covers the whole texture, with its pivot at (0,0).
                Sprite sp = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2());
                preview.GetComponent<Image>().sprite = sp;
            }

            slot.transform.SetParent(content.transform);
            // SetParent keeps the world transform by default, so the scale is reset to the
            // template's.
            slot.transform.localScale = emptyslot.transform.localScale;
            slot.SetActive(true);

            Button unlock = slot.transform.Find("unlock").GetComponent<Button>();
            Button play = slot.transform.Find("play").GetComponent<Button>();
            
            Button selection = slot.transform.Find("selection").GetComponent<Button>();

            unlock.transform.Find("price").GetComponent<Text>().text = "" + e.unlock;

            GameObject padlock = slot.transform.Find("lock").gameObject;

            slots.Add(selection.gameObject);

            Player.player.NewLevel(e.id);

            // Scenes that cost 0 stars are unlocked the first time they are seen, and NewLevel
            // runs again before difficulty is checked below.
            if (Player.player.difficulty == -1 && e.unlock == 0)
            {
                Player.player.UnlockLevel(e.id);
                Player.player.NewLevel(e.id);
            }

            List<GameObject> modes = new List<GameObject>();
            GameObject mode = slot.transform.Find("mode").gameObject;

            // All four mode icons (mode0 to mode3) and all four frames are hidden, and at most one
            // of each is shown later.
            for (int j = 0; j < 4; j++)
            {
                GameObject m = slot.transform.Find("mode" + j).gameObject;
                modes.Add(m);
                m.SetActive(false);
            }

            List<GameObject> frames = new List<GameObject>();

            for (int j = 1; j <= 4; j++)
            {
                GameObject m = slot.transform.Find("frame_" + j).gameObject;
                frames.Add(m);
                m.SetActive(false);
            }

            // Each rebuild shows a random decorative frame.
            frames[Random.Range(0, frames.Count)].SetActive(true);

            if (Player.player.difficulty == -1)
            {
                unlock.gameObject.SetActive(true);
                play.gameObject.SetActive(false);
                padlock.SetActive(true);
                mode.SetActive(false);
            }
            else
            {
                unlock.gameObject.SetActive(false);
                play.gameObject.SetActive(true);
                padlock.SetActive(false);
                // Scenes of type 0 show the icon for the player's playmode, which must be 0 to 3
                // to index modes. Other types always show mode3.
                if (e.type == 0)
                {
                    modes[Player.player.playmode].SetActive(true);
                }
                else
                {
                    modes[3].SetActive(true);
                }
            }

            // Only the active slot keeps the template colour as its highlight.
            if (i == Player.player.activeSlot)
            {
                about.text = LocalizedString.Localize("scene_" + e.id + "_desc", false);
            }
            else
            {
                selection.GetComponent<Image>().color = new Color(0, 0, 0, 0.01f);
            }

            // A per-iteration copy of i is captured, because capturing i itself would give every
            // handler the final count.
            var id = i;
            selection.onClick.AddListener(() =>
            {
                AudioManager.Sfx("btn");

                foreach (GameObject other in slots)
                {
                    other.GetComponent<Image>().color = new Color(0, 0, 0, 0.01f);
                }

                Player.player.activeSlot = id;

                selection.GetComponent<Image>().color = new Color(1, 1, 1, 0.6156863f);
                about.text = LocalizedString.Localize("scene_" + e.id + "_desc", false);
            });

            slot.transform.Find("name").GetComponent<Text>().text = LocalizedString.Localize("scene_" + e.id + "_name", false);

            play.onClick.AddListener(() =>
            {
                AudioManager.Sfx("btn");
                Fader.fader.fadein = true;
                // Loads the scene named by e.id after the one-second fade, so each scene id must
                // be a scene name in the build.
                StartCoroutine(waitThenCallback(1, () =>
                {
                    var scene = e.id;

                    Player.player.UnlockLevel(scene);
                    Player.player.NewLevel(scene);

                    SceneManager.LoadScene(scene);
                }));
            });

            unlock.onClick.AddListener(() =>
            {
                // Stars are spent when the star lands, so no other unlock starts while one flies.
                if (star.activeSelf)
                {
                    return;
                }
                // Stars are checked on click but spent only in the callback after the flight.
                if (Player.player.stars < e.unlock)
                {
                    MessageBox.wnd.Show("morestars", false);
                    return;
                }
                else
                {
                    AudioManager.Sfx("unlock");

                    // Disabled so the same button cannot start a second flight.
                    unlock.interactable = false;

                    StartCoroutine(MoveStar(unlock.transform.position, () =>
                    {
                        unlock.gameObject.SetActive(false);

                        Player.player.stars -= e.unlock;
                        Player.player.UnlockLevel(e.id);

                        UpdateStars();

                        play.gameObject.SetActive(true);
                        padlock.SetActive(false);
                        mode.SetActive(true);
                        if (e.type == 0)
                        {
                            modes[Player.player.playmode].SetActive(true);
                        }
                        else
                        {
                            modes[3].SetActive(true);
                        }

                        // The unlock and the reduced star count persist only through this save.
                        Player.player.Save();
                    }));
                }
            });

            i++;
        }

        // The content width is the slot count times slotSize minus 1300; for example, 20 scenes
        // give 20*650-1300 = 11700.
        var size = content.GetComponent<RectTransform>().sizeDelta;
        size.x = i * slotSize - 1300;
        content.GetComponent<RectTransform>().sizeDelta = size;

        // Needs activeSlot to be in range for Data.scenes.
        about.text = LocalizedString.Localize("scene_" + Data.scenes[Player.player.activeSlot].id + "_desc", false);
    }

    private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
    {
        yield return new WaitForSeconds(time);
        callback.Invoke();
    }

    /// <summary>
    /// Calls Snap on every frame in which mouse button 0 is up and no scroll is running. It also
    /// hides the arrows at the ends: left once content x is at or above -100, and right once x
    /// reaches -slotSize*18, which is -11700 for 650.
    /// </summary>
    private void Update()
    {
        if (!Input.GetMouseButton(0) && !moving)
        {
            Snap(list, slotSize, true, false);
        }

        if (content.transform.localPosition.x >= -100)
        {
            left.gameObject.SetActive(false);
        }
        else
        {
            left.gameObject.SetActive(true);
        }

        if (content.transform.localPosition.x <= -slotSize * 18)
        {
            right.gameObject.SetActive(false);
        }
        else
        {
            right.gameObject.SetActive(true);
        }
    }
}
