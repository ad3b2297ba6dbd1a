using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The level's interface, in every level scene: the first six targets of Player.player.items in the
/// level's playmode, the score and the targets left, bonuses, the hint, the flash of a miss, the
/// quit button, and Win once the last target is gone.
/// </summary>
public class HOInterface : MonoBehaviour
{
    public static HOInterface gui;

    private List<Text> names;
    private List<Image> silhouettes;
    private Dictionary<GameObject, string> shown;

    private Text score;
    private Text itemsleft;
    private string scoreLabel;
    private string itemsleftLabel;

    private GameObject bonus;
    private GameObject hintmark;
    private GameObject wrong;

    private bool begun;
    private bool won;

    private void Start()
    {
        gui = this;

        names = new List<Text>();
        silhouettes = new List<Image>();
        shown = new Dictionary<GameObject, string>();
        foreach (Transform slot in transform.Find("list"))
        {
            names.Add(slot.GetComponent<Text>());
            silhouettes.Add(slot.Find("silhouette").GetComponent<Image>());
        }

        score = transform.Find("score").GetComponent<Text>();
        itemsleft = transform.Find("itemsleft").GetComponent<Text>();
        scoreLabel = LocalizedString.Localize("score");
        itemsleftLabel = LocalizedString.Localize("itemsleft");

        // Templates, copied for each bonus, hint and miss.
        bonus = transform.Find("bonus").gameObject;
        bonus.SetActive(false);
        hintmark = transform.Find("hintmark").gameObject;
        hintmark.SetActive(false);
        wrong = transform.Find("wrong").gameObject;
        wrong.SetActive(false);

        transform.Find("hint").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            if (Word.puzzle != null)
            {
                Word.puzzle.Hint();
            }
            else if (Player.player.items.Count > 0)
            {
                // Only the six listed targets can be found, so the hint shows one of them.
                int listed = Player.player.items.Count < 6 ? Player.player.items.Count : 6;
                Spawn(hintmark, Player.player.items[Random.Range(0, listed)].transform.position);
            }
        });

        transform.Find("quitmap").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            MessageBox.wnd.Show("quitlevel", true, () =>
            {
                Fader.fader.fadein = true;
                StartCoroutine(waitThenCallback(1, () =>
                {
                    SceneManager.LoadScene("map");
                }));
            });
        });

        // A tap on the level that reaches no target's button is a miss.
        HiddenObjectScene level = (HiddenObjectScene)FindObjectOfType(typeof(HiddenObjectScene));
        if (level != null)
        {
            Button b = level.gameObject.AddComponent<Button>();
            b.transition = Selectable.Transition.None;
            b.onClick.AddListener(() =>
            {
                Spawn(wrong, Input.mousePosition);
            });
        }
    }

    private IEnumerator waitThenCallback(float time, UnityEngine.Events.UnityAction callback)
    {
        yield return new WaitForSeconds(time);
        callback.Invoke();
    }

    private GameObject Spawn(GameObject template, Vector3 position)
    {
        GameObject go = Instantiate(template);
        go.transform.SetParent(transform);
        go.transform.position = position;
        go.SetActive(true);
        return go;
    }

    /// <summary>
    /// A bonus of prefix and points rises at go and flies to the score, which it raises on landing.
    /// </summary>
    public void AddBonus(GameObject go, int points, string prefix)
    {
        GameObject b = Spawn(bonus, go.transform.position);
        b.GetComponent<Text>().text = prefix + points;
        b.GetComponent<Bonus>().SetTargetPosition(score.transform.position, points);
    }

    private static string Mix(string text)
    {
        char[] letters = text.ToCharArray();
        for (int i = letters.Length - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            char c = letters[i];
            letters[i] = letters[j];
            letters[j] = c;
        }
        return new string(letters);
    }

    private void Update()
    {
        List<GameObject> items = Player.player.items;
        int playmode = Player.player.playmode;

        // Playmode 0 shows the names, 1 the silhouettes, 2 the names with their letters mixed up.
        for (int i = 0; i < names.Count; i++)
        {
            names[i].gameObject.SetActive(i < items.Count);
            if (i >= items.Count)
            {
                continue;
            }

            GameObject item = items[i];
            silhouettes[i].gameObject.SetActive(playmode == 1);
            if (playmode == 1)
            {
                names[i].text = string.Empty;
                silhouettes[i].sprite = item.GetComponent<Image>().sprite;
                silhouettes[i].color = Color.black;
            }
            else
            {
                // Each name is worked out once, so mixed-up letters keep their order.
                if (!shown.ContainsKey(item))
                {
                    string name = LocalizedString.Localize(item.name);
                    shown[item] = playmode == 2 ? Mix(name) : name;
                }
                names[i].text = shown[item];
            }
        }

        score.text = scoreLabel + " " + Player.player.score;
        itemsleft.text = itemsleftLabel + " " + items.Count;

        if (items.Count > 0)
        {
            begun = true;
        }
        else if (begun && !won)
        {
            won = true;
            Win.wnd.Show();
        }
    }
}
