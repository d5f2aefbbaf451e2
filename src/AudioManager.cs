/*
 * Plays the assigned clip once through the assigned audio source whenever PlayOnceAtStart is
 * called.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioClip soundToPlay;
    public AudioSource source;

    public void PlayOnceAtStart()
    {
        source.PlayOneShot(soundToPlay);
    }
}
