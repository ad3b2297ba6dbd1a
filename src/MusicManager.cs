/*
 * Music player kept across scenes: the first instance becomes manager and survives scene loads,
 * and any later one destroys itself. Tracks are child AudioSources chosen by GameObject name
 * through PlayMusic, and playingTrackIndex holds the current one (-1 means none). Update follows
 * Settings.settings.music: 0 stops all sources, a change back to nonzero restarts the current
 * track, and any nonzero value is copied to its volume. Losing focus or pausing stops playback,
 * and returning resumes it.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public static MusicManager manager;
    private AudioSource[] _audioSources;
    public bool isPlaying;
    public string playingTrackName = "Nothing";
    public float playingTrackVolume;
    public int playingTrackIndex = -1;
    public int lastTrackIndex;
    public string lastTrackName = "Nothing";
    public float lastTrackVolume;
    public bool musicInit;
    public bool musicState;

    //To avoid duplication
    void Awake()
    {
        if (manager == null)
        {
            DontDestroyOnLoad(transform.gameObject);
            manager = this;
            _audioSources = GetComponentsInChildren<AudioSource>();
        }
        else if (manager != this)
        {
            Destroy(gameObject);
        }

        playingTrackIndex = -1;
        musicInit = false;
    }

    void OnApplicationFocus(bool hasFocus)
    {
        // Losing focus is handled the same as pausing.
        OnApplicationPause(!hasFocus);
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            for (var i = 0; i < _audioSources.Length; i++)
            {
                _audioSources[i].Stop();
            }
        }
        else
        {
            // Resumes only if music is on and a track has been chosen; Play after Stop starts the
            // clip from the beginning.
            if (Settings.settings.music != 0f)
            {
                if (playingTrackIndex != -1)
                {
                    _audioSources[playingTrackIndex].volume = Settings.settings.music;
                    _audioSources[playingTrackIndex].Play();
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        bool musicSetting = Settings.settings.music != 0f;

        // The first frame only records the setting, so just later changes trigger a stop or
        // restart.
        if (!musicInit)
        {
            musicInit = true;
            musicState = musicSetting;
        }

        if (musicState != musicSetting)
        {
            musicState = musicSetting;
            if (!musicState)
            {
                for (int i = 0; i < _audioSources.Length; i++)
                {
                    _audioSources[i].Stop();
                }
            }
            else
            {
                if (playingTrackIndex != -1)
                {
                    _audioSources[playingTrackIndex].volume = Settings.settings.music;
                    _audioSources[playingTrackIndex].Play();
                }
            }
        }

        if (playingTrackIndex != -1)
        {
            if (Settings.settings.music > 0f)
            {
                _audioSources[playingTrackIndex].volume = Settings.settings.music;
            }
        }
    }

    public void PlayMusic(string transformName)
    {
        for (var i = 0; i < _audioSources.Length; i++)
        {
            // Skips the source that is already current, so repeated calls with the same name do
            // not restart it.
            if (_audioSources[i].name == transformName && playingTrackIndex != i)
            {
                for (var j = 0; j < _audioSources.Length; j++)
                {
                    _audioSources[j].Stop();
                }

                playingTrackIndex = i;

                // With music at 0 the index is still recorded, so Update can start the track once
                // music is turned on.
                if (Settings.settings.music > 0f)
                    _audioSources[i].Play();

                break;
            }
        }
    }
}
