/*
 * Plays TeleSound once at half the AudioSource's volume whenever TeleportMent runs.
 */
using UnityEngine;

public class TeleportationSound : MonoBehaviour
{
    public AudioClip TeleSound;
    private AudioSource source;

    private void Start()
    {
        // TeleportMent relies on this cached source, so Start must run first.
        source = GetComponent<AudioSource>();
    }

    void TeleportMent ()
    {
        source.PlayOneShot(TeleSound,0.5f);
    }

}
