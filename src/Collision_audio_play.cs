/*
 * Fetches this object's AudioSource on Start, replacing any Inspector value, and plays it whenever
 * play is called.
 */
using UnityEngine;

public class Collision_audio_play : MonoBehaviour
{
    public AudioSource ads;
	// Use this for initialization
	void Start ()
    {
        ads = GetComponent<AudioSource>();
	}

    public void play()
    {
       ads.Play();
    }
}
