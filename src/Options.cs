/*
 * Runs a volume panel that grows from 80% to full size while fading in, and shrinks and fades out
 * once closed. The sliders write straight into Settings.settings and the close button saves them.
 * Show loads the stored volumes and restarts the animation, which Update drives through t.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sound and music volumes from 0 (muted) to 1, applied as the sliders move and saved on close.
/// Opens and closes like MessageBox.
/// </summary>
public class Options : MonoBehaviour
{
    public static Options wnd;

    private Slider sound;
    private Slider music;

    private float t;
    private bool close;

    private void Start()
    {
        wnd = this;
        // Show relies on Start having found the sliders, so it has to run after this.
        gameObject.SetActive(false);

        sound = transform.Find("soundvolume").GetComponent<Slider>();
        music = transform.Find("musicvolume").GetComponent<Slider>();

        sound.onValueChanged.AddListener((value) =>
        {
            Settings.settings.sound = value;
        });
        music.onValueChanged.AddListener((value) =>
        {
            Settings.settings.music = value;
        });

        transform.Find("close").GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Sfx("btn");
            Settings.settings.Save();
            close = true;
        });
    }

    public void Show()
    {
        gameObject.SetActive(true);

        sound.value = Settings.settings.sound;
        music.value = Settings.settings.music;

        close = false;
        t = 0.8f;

        // Alpha maps t from the range 0.8 to 1 onto 0 to 1. For example, t of 0.9 gives (0.9 −
        // 0.8) / 0.2 = 0.5, and t of 0.8 makes the panel start invisible at 80% scale.
        gameObject.GetComponent<CanvasGroup>().alpha = (t - 0.8f) / (1f - 0.8f);
        transform.localScale = new Vector2(t, t);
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
