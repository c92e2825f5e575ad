/*
 * Caches this object's AudioSource in a static field on Start so other scripts can play it or
 * change its volume.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    public static AudioSource red;
    // Use this for initialization
	void Start ()
    {
        red = GetComponent<AudioSource>();
	}

    public void playred()
    {
        red.Play();
    }
}
