// Stand-in for the Unity engine (not the engine itself): application, input, time, files, images
// and sound as plain state. It renders nothing and plays nothing: the host reads and sets the state.
using System;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage { English, French, German, Russian, Unknown }

    public static class Application
    {
        public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>
        /// Where the game saves; the host sets it.
        /// </summary>
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "UnityEngine-data");

        /// <summary>
        /// From the machine's locale (LANG).
        /// </summary>
        public static SystemLanguage systemLanguage = FromLocale(Environment.GetEnvironmentVariable("LANG") ?? string.Empty);

        private static SystemLanguage FromLocale(string locale)
        {
            if (locale.StartsWith("ru"))
                return SystemLanguage.Russian;
            if (locale.StartsWith("fr"))
                return SystemLanguage.French;
            if (locale.StartsWith("de"))
                return SystemLanguage.German;
            if (locale.StartsWith("en"))
                return SystemLanguage.English;
            return SystemLanguage.Unknown;
        }

        public static void Quit()
        {
            EngineHost.quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            EngineHost.errors.Add(message.ToString());
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// The pointer and the fingers, as the host sets them.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool[] mouseButtons = new bool[3];
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            return mouseButtons[button];
        }
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public class Camera
    {
        public static Camera main = new Camera();

        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// An image file read as far as its size (PNG or JPEG); null when there is no such file.
        /// </summary>
        internal static Texture2D Read(string path)
        {
            if (!File.Exists(path))
                return null;
            byte[] b = File.ReadAllBytes(path);
            if (b.Length > 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
            // JPEG: walk the segments to the frame header (SOF0 to SOF15, not DHT, JPG or DAC).
            for (int i = 2; i + 8 < b.Length && b[i] == 0xFF; i += 2 + (b[i + 2] << 8 | b[i + 3]))
            {
                byte m = b[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                    return new Texture2D(b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
            }
            return new Texture2D(0, 0);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The Resources folder beside the program.
        /// </summary>
        public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// An image file under the Resources folder (path without its extension), else null.
        /// </summary>
        public static Object Load(string path)
        {
            foreach (string ext in new[] { ".png", ".jpg" })
            {
                Texture2D tex = Texture2D.Read(Path.Combine(folder, path + ext));
                if (tex != null)
                    return tex;
            }
            return null;
        }
    }

    /// <summary>
    /// A download of a file:// address; it is loaded at once.
    /// </summary>
    public class WWW
    {
        public Texture2D texture;
        public string error;
        public bool isDone = true;

        public WWW(string url)
        {
            texture = Texture2D.Read(new Uri(url).LocalPath);
            if (texture == null)
                error = "cannot read " + url;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForFixedUpdate
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;

        public Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.Scale(sprite == null ? Vector3.zero : (Vector3)sprite.rect.size, transform.lossyScale)); }
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
        public bool interactable = true;
    }
}
