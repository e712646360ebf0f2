/*
 * Plays sound effects through the AudioSource on this object and background music through a
 * separately assigned BGMAudioSource, loading clips from Resources under Sounds/. It registers
 * itself with TipManager in Awake, and each frame it sets the music volume to 0.5 or 0 from
 * GameManager.audioType.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    private AudioSource audioSource;
    private AudioListener listener;
    public AudioSource BGMAudioSource;
    private AudioClip ac;
    private void Awake() {
        TipManager.SetSoundManager(this);
        audioSource = GetComponent<AudioSource>();
    }
    public AudioListener Listener {
        get {
            if (listener == null) {
                // Found once by the MainCamera tag, then cached.
                listener = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioListener>();
            }
            return listener;
        }
    }

    private void Update()
    {
        if (TipManager.GameManager.audioType == AudioType.Nomal)
            BGMAudioSource.volume = 0.5f;//背景音乐设置成0.5
        else
            BGMAudioSource.volume = 0;
    }

    public void PlayAudioByName(string name,float value = 1) {
        // Loads the clip on every call; PlayOneShot lets it overlap effects already playing, with
        // value as the volume scale.
        var ac = Resources.Load<AudioClip>("Sounds/" + name);
        audioSource.clip = ac;
        audioSource.PlayOneShot(ac,value);
    }
    public void PlayMusicByName(string name) {
        var ac = Resources.Load<AudioClip>("Sounds/" + name);
        audioSource.clip = ac;
        // Play starts the assigned clip on audioSource itself, rather than as a one-shot.
        audioSource.Play();
    }
    public void PlayBGM() {
        ac = Resources.Load<AudioClip>("Sounds/BGM2");
        BGMAudioSource.clip = ac;
        BGMAudioSource.Play();
    }
    public void PauseAudio() {
        // Stops audioSource only; the background music keeps playing.
        audioSource.Stop();
    }
}
