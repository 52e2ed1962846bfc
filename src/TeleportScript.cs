/*
 * Moves the object to a point queued by TeleIde, which doubles the given x and z and fixes y at 3;
 * the next Update applies the move once and clears the flag.
 */
using UnityEngine;

public class TeleportScript : MonoBehaviour {

    public bool Teleported = false;
    
    public Vector3 NewVector = new Vector3(0,0,0);
    void Update()
    {
        if (Teleported == true)
        {
            gameObject.transform.position = NewVector;
            Teleported = false;
        }
    }
    void TeleIde(Vector3 Hova)
    {
        Teleported = true;
        NewVector = new Vector3(Hova.x * 2, 3, Hova.z * 2);
    }

}
