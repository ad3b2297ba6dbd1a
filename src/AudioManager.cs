/*
 * Plays named sound effects through one persistent instance that gathers its children's
 * AudioSource components on Awake and destroys any later duplicate; static Sfx skips playback when
 * there is no instance or the sound setting is zero.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    public static AudioManager manager;

    private AudioSource [] _audioSources;

    public static void Sfx(string sfx){
        if (manager == null || Settings.settings.sound == 0f)
            return;
        manager.Play(sfx);
    }

    void Awake () {
        if (manager == null) {
            DontDestroyOnLoad (transform.gameObject);
            manager = this;
            _audioSources = GetComponentsInChildren<AudioSource> ();
        } else if (manager != this) {
            Destroy (gameObject);
        }
    }
    
    public void Play(string transformName){
        for (int i = 0; i < _audioSources.Length; i++) {
            // Lookup is by GameObject name: the first match plays and an unknown name plays
            // nothing.
            if (_audioSources[i].name == transformName) {
                _audioSources[i].volume = Settings.settings.sound;
                _audioSources[i].Stop ();
                _audioSources[i].Play ();
                break;
            }
        }
    }
}
