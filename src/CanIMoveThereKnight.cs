/*
 * Moves this piece in an L shape to the cell in AdatGyujto.LepesHelye. It uses the same spawn
 * delay, half-second Lerp animation and completion steps as the diagonal mover. Unlike that mover,
 * it does not check the path in between.
 */
using UnityEngine;

public class CanIMoveThereKnight : MonoBehaviour {
    public Vector3 UresVektor = new Vector3(0, 0, 0);
    public Vector3 JelenHelyter = new Vector3(0, 0, 0);
    public Vector3 ToMegyek = new Vector3(0, 0, 0);

    /// <summary>
    /// These flags are only reset to false within this class. The final branch clears LepesHelye
    /// only when both are true.
    /// </summary>
    public bool NemANegyes = false;
    public bool NemAKettes = false;
    public bool MozgasMegNemJartLe = false;
	private AudioSource source;
	public AudioClip StepSound;

    public float Xfloat = 2;
    public float Spawn = 1.1f;
    public bool NemKezdettMeg = true;

	// Use this for initialization
	void Start () {
        JelenHelyter = gameObject.transform.position;
		source = GetComponent<AudioSource> ();
    }
	
	// Update is called once per frame
	void Update () {
        if (Spawn > 0)
        {
            Spawn -= Time.deltaTime;
        }
        else if (NemKezdettMeg == true)
        {
            JelenHelyter = gameObject.transform.position;
            NemKezdettMeg = false;
        }
        if (NemKezdettMeg == false)
        {
            if (MozgasMegNemJartLe == true)
            {
                if (Xfloat < 1)
                {
                    Xfloat += Time.deltaTime * 2;
                    transform.position = Vector3.Lerp(JelenHelyter, ToMegyek, Xfloat);
                }
                else
                {
                    gameObject.transform.position = ToMegyek;
                    AdatGyujto.LepesHelye = UresVektor;
                    JelenHelyter = gameObject.transform.position;
                    if (transform.position == JelenHelyter)
                    {
                        MozgasMegNemJartLe = false;
                        AdatGyujto.PlayerISMoving = false;
                    }
                }
            }
            if (MozgasMegNemJartLe == false && AdatGyujto.MozgasTiltva == false && AdatGyujto.NotWonTheStage == true && AdatGyujto.LepesHelye != UresVektor)
            {
                // Cells are 2 units apart, so 4 and 2 mean two cells by one. From (0,3,0), a
                // target at x 4, z 2 passes. A target at x 4, z 4 fails and leaves LepesHelye as
                // it is.
                if (Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) == 4 && Mathf.Abs(AdatGyujto.LepesHelye.z - JelenHelyter.z) == 2)
                {
                    NemANegyes = false;
                    NemAKettes = false;
                    MehetekElore();
                }
                else 
                if (Mathf.Abs(AdatGyujto.LepesHelye.z - JelenHelyter.z) == 4 && Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) == 2)
                    {
                    NemANegyes = false;
                    NemAKettes = false;
                    MehetekElore();
                }
                else
                if (NemANegyes == true && NemAKettes == true)
                {
                    AdatGyujto.LepesHelye = UresVektor;
                }
                
            }
        }
    }
    void Teleportald(Vector3 Hova)
    {
        // Converts Hova from cell coordinates to world units at height 3. For example, (1,0,2)
        // becomes (2,3,4).
        JelenHelyter = new Vector3(Hova.x * 2, 3, Hova.z * 2);
        AdatGyujto.LepesHelye = UresVektor;
        MozgasMegNemJartLe = false;
        ToMegyek = new Vector3(0, 0, 0);
        AdatGyujto.PlayerISMoving = false;
    }
    void MehetekElore()
    {
        // Sets the shared moving flag, which the completion step in Update clears again.
        AdatGyujto.PlayerISMoving = true;
		source.PlayOneShot (StepSound, 0.5f);
		Spawner.CurrentLepesSzamlalo++;
       
        ToMegyek = new Vector3(AdatGyujto.LepesHelye.x, 3, AdatGyujto.LepesHelye.z);
        // Resetting Xfloat to 0 restarts the animation on the next frame.
        Xfloat = 0;
        MozgasMegNemJartLe = true;
    }
}
