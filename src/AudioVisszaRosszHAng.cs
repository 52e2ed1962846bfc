/*
 * Plays one of three clips at half volume, chosen at random, whenever other code sets the static
 * hangeffect flag.
 */
using UnityEngine;

public class AudioVisszaRosszHAng : MonoBehaviour
{

    //Script a vissza gomb rossz hangjakor
    public static bool hangeffect;
    AudioSource source;
    public AudioClip elso;
    public AudioClip masodik;
    public AudioClip harmadik;

    /// <summary>
    /// 5 means idle; values 0 to 2 pick a clip.
    /// </summary>
    public int randomizalt = 5;
    // Use this for initialization
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (hangeffect)
        {
            // Integer Range excludes 3, giving 0, 1 or 2.
            randomizalt = Random.Range(0, 3);
            hangeffect = false;
        }
        switch (randomizalt)
        {
            case 0:
                // Back to idle so the clip plays only once.
                randomizalt = 5;
                source.PlayOneShot(elso,0.5f);
                break;
            case 1:
                randomizalt = 5;
                source.PlayOneShot(masodik,0.5f);
                break;
            case 2:
                randomizalt = 5;
                source.PlayOneShot(harmadik,0.5f);
                break;
            case 5:
                break;

        }
    }
}
