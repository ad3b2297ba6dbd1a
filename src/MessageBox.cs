/*
 * Modal popup with yes/no buttons or a single OK button. Show localizes the text key, attaches the
 * caller's handlers and starts a grow-in. Any button runs OK, which starts the shrink-out and
 * removes every listener, so the next Show starts clean. Update moves t between 0.8 and 1, uses it
 * as the scale with alpha rising from 0 to 1, and deactivates the object once it has shrunk back
 * to 0.8.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageBox : MonoBehaviour
{
    public static MessageBox wnd;

    private Button byes;
    private Button bno;
    private Button bok;

    private float t;
    private bool close;

    /// <summary>
    /// Sets wnd and hides the object, so Show works only after this Start has run.
    /// </summary>
    private void Start()
    {
        wnd = this;
        gameObject.SetActive(false);

        byes = transform.Find("msgboxyes").GetComponent<Button>();
        bno = transform.Find("msgboxno").GetComponent<Button>();
        bok = transform.Find("msgboxok").GetComponent<Button>();
    }

    public void Show(string text, bool showCancel = true, UnityEngine.Events.UnityAction ok = null, UnityEngine.Events.UnityAction cancel = null)
    {
        gameObject.SetActive(true);

        transform.Find("text").GetComponent<Text>().text = LocalizedString.Localize(text, false);

        close = false;
        t = 0.8f;

        // Every button closes the box whatever handler the caller adds.
        byes.onClick.AddListener(OK);
        bno.onClick.AddListener(OK);
        bok.onClick.AddListener(OK);

        bno.gameObject.SetActive(showCancel);
        byes.gameObject.SetActive(showCancel);
        // Passing false for showCancel shows only the OK button.
        bok.gameObject.SetActive(!showCancel);

        if (ok != null)
        {
            byes.onClick.AddListener(ok);
            bok.onClick.AddListener(ok);
        }

        if (cancel != null)
        {
            bno.onClick.AddListener(cancel);
        }

        // With t at 0.8 the box opens invisible at 80% scale; at t = 0.9 the alpha is 0.5.
        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / (1f - 0.8f);
        transform.localScale = new Vector2(t, t);
    }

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
            // Shrinks at 1 per second, so a fully open box closes in about 0.2 seconds.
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
