/*
 * Stores this object's AudioSource in the static green field on Start, for playgreen and for menu
 * volume changes.
 */
using UnityEngine;

public class Audio2 : MonoBehaviour
{
    public static AudioSource green;
    // Use this for initialization
    void Start()
    {
        green = GetComponent<AudioSource>();
    }

    public void playgreen()
    {
        green.Play();
    }
}
