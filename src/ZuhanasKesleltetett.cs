/*
 * Moves the object straight from its starting position to y 3 over about one second, as IdoMero
 * goes from 0 to 1 at rate 1. Once IdoMero reaches 1 it sets NemVoltSpawnMeg, which stops all
 * further movement; setting that public flag earlier stops it too.
 */
using UnityEngine;

public class ZuhanasKesleltetett : MonoBehaviour
{
    public float AmennyiIdoAlatt;
    public float IdoMero;
    public bool NemVoltSpawnMeg =false ;

    public Vector3 AhovaCsusszon = new Vector3(0, 0, 0);
    public Vector3 AhonnanCsusszon = new Vector3(0, 0, 0);

    public bool NemAdva = true;

    void Start()
    {
        AhonnanCsusszon = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {


        if (NemVoltSpawnMeg == false )
        {
            if (NemAdva)
            {
                AmennyiIdoAlatt = 1;
                NemAdva = false;
            }
            if (NemAdva == false)
            {

                transform.position = Vector3.Lerp(AhonnanCsusszon, new Vector3(AhonnanCsusszon.x, 3f, AhonnanCsusszon.z), IdoMero);

                if (IdoMero < 1)
                {

                    IdoMero += Time.deltaTime * AmennyiIdoAlatt;

                }
                else
                {

                    IdoMero = 1; NemVoltSpawnMeg = true;


                }

            }
        }

    }
}
