/*
 * Drops the object straight down from its starting position to y 1 at a rate drawn once, and plays
 * a landing sound once. Update advances IdoMero by deltaTime times that rate, and Vector3.Lerp
 * clamps it, so an overshoot above 1 still lands on the end point.
 */
using UnityEngine;

public class Zuhanas : MonoBehaviour {


    public float AmennyiIdoAlatt;
    public float IdoMero;

    public Vector3 AhovaCsusszon = new Vector3(0,0,0);
    public Vector3 AhonnanCsusszon = new Vector3(0,0,0);

    public bool NemAdva =true;
    public bool HaventPlayed = true;
    private AudioSource source;
    public AudioClip Koppanas;
    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        AhonnanCsusszon = gameObject.transform.position;
    }
	
	// Update is called once per frame
	void Update () {
	
        // The sound fires on the first frame y reads exactly 1, and HaventPlayed keeps it from
        // repeating.
        if (gameObject.transform.position.y == 1 && HaventPlayed)
        {
            source.PlayOneShot(Koppanas, 0.5f); HaventPlayed = false;
        }
        if (NemAdva)
        {
			// Random.Range with ints excludes 100, so the rate is 1.0 to 1.98 per second; a draw
			// of 75 gives 1.5, a fall of about 0.67 s.
			AmennyiIdoAlatt = UnityEngine.Random.Range(50, 100)/50f; 
            NemAdva = false;
        }
        if (NemAdva == false)
        {

            transform.position = Vector3.Lerp(AhonnanCsusszon, new Vector3(AhonnanCsusszon.x, 1f,AhonnanCsusszon.z), IdoMero);

            if (IdoMero < 1)
            {

                IdoMero += Time.deltaTime * AmennyiIdoAlatt;

            }
            else
            {

                IdoMero = 1;



            }

        }
        
	}
}
