/*
 * Holds the most recently awakened instance as a global handle. PlayAction restarts the source on
 * the action clip, and enemies trigger it each time they first sight the player.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public static MusicManager instance;
    public AudioSource source;
    public AudioClip action;
    public AudioClip calm;

    void Awake()
    {
        instance = this;
    }
    public void PlayAction()
    {
        source.Stop();
        source.clip = action;
        source.Play();
    }
}
