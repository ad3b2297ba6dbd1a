/*
 * Name-entry popup with the same grow and shrink animation as MessageBox. Show clears and focuses
 * the input field, stores the ok callback, and wires yes/OK to Accept and no to OK. Accept closes
 * only when the text has a non-space character and passes the text as typed to the callback;
 * otherwise it refocuses the field. Closing removes all listeners so the next Show starts clean.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewGame : MonoBehaviour
{
    public static NewGame wnd;

    private Button byes;
    private Button bno;
    private Button bok;

    private InputField input;

    private float t;
    private bool close;

    /// <summary>
    /// Callback stored by Show; Accept calls it with the entered name.
    /// </summary>
    private UnityEngine.Events.UnityAction<string> fnc;

    private void Start()
    {
        wnd = this;
        gameObject.SetActive(false);

        byes = transform.Find("msgboxyes").GetComponent<Button>();
        bno = transform.Find("msgboxno").GetComponent<Button>();
        bok = transform.Find("msgboxok").GetComponent<Button>();

        input = transform.Find("InputField").GetComponent<InputField>();
    }

    public void Show(bool showCancel = true, UnityEngine.Events.UnityAction<string> ok = null, UnityEngine.Events.UnityAction cancel = null)
    {
        gameObject.SetActive(true);

        if (input != null)
        {
            input.ActivateInputField();
        }

        input.text = "";

        close = false;
        t = 0.8f;

        byes.onClick.AddListener(Accept);
        bno.onClick.AddListener(OK);
        bok.onClick.AddListener(Accept);

        bno.gameObject.SetActive(showCancel);
        byes.gameObject.SetActive(showCancel);
        bok.gameObject.SetActive(!showCancel);

        fnc = ok;

        if (cancel != null)
        {
            bno.onClick.AddListener(cancel);
        }

        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / (1f - 0.8f);
        transform.localScale = new Vector2(t, t);
    }

    private void Accept()
    {
        // Spaces are removed only for the emptiness test: "  " gives length 0 and is rejected,
        // while " ab " passes and is sent with its spaces.
        var name = input.text.Replace(" ", "");
        if (fnc != null && name.Length > 0)
        {
            AudioManager.Sfx("btn");

            fnc(input.text);

            close = true;

            byes.onClick.RemoveAllListeners();
            bno.onClick.RemoveAllListeners();
            bok.onClick.RemoveAllListeners();
        }
        else
        {
            if (input != null)
            {
                input.ActivateInputField();
            }
        }
    }

    /// <summary>
    /// Closes without calling fnc; a cancel handler given to Show also runs from the no button.
    /// </summary>
    private void OK()
    {
        AudioManager.Sfx("btn");

        close = true;

        byes.onClick.RemoveAllListeners();
        bno.onClick.RemoveAllListeners();
        bok.onClick.RemoveAllListeners();
    }

    private void Update()
    {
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
            // Shrinks and fades over about 0.2 seconds, then deactivates at 0.8.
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
