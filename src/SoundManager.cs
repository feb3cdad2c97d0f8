/*
 * Plays the audio source at the given index in sounds.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public AudioSource[] sounds;

    public void PlaySound(int index) {
        sounds[index].Play();
    }
}
