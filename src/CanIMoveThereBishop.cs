/*
 * Moves this piece diagonally to the cell requested in AdatGyujto.LepesHelye. After a 1.1 second
 * spawn delay it records its resting position. Each frame it then either finishes an animated move
 * or checks a new request. A request is valid when the x and z distances are equal and downward
 * rays hit "AlapKocka" on every 2-unit cell up to the target. GoFurther starts the move, counts a
 * step and sets the shared PlayerISMoving flag. The completion path clears LepesHelye and the
 * flag. NothingHappens rejects a request, and Teleportald resets the position state from a cell
 * coordinate.
 */
using UnityEngine;

public class CanIMoveThereBishop : MonoBehaviour {
    /// <summary>
    /// The zero vector means "no pending target" for AdatGyujto.LepesHelye.
    /// </summary>
    public Vector3 UresVektor = new Vector3(0, 0, 0);
    public Vector3 JelenHelyter = new Vector3(0, 0, 0);
    public Vector3 ToMegyek = new Vector3(0, 0, 0);

    public int MennyitKellMenni;
    public bool MozgasMegNemJartLe = false;
	private AudioSource source;

	public AudioClip StepSound;

    /// <summary>
    /// The interpolation parameter for the move. It starts at 2 so no animation runs until
    /// GoFurther resets it to 0.
    /// </summary>
    public float Xfloat = 2;
    /// <summary>
    /// Seconds to wait before the starting position is read, counted down in Update.
    /// </summary>
    public float Spawn = 1.1f;
    public bool NemKezdettMeg = true;

    // Use this for initialization
    void Start()
    {
        JelenHelyter = gameObject.transform.position;
		source = GetComponent<AudioSource> ();
    }

    // Update is called once per frame
    void Update()
    {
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
                // Xfloat grows by twice the frame time, so a move lasts about half a second,
                // roughly 30 frames at 60 fps.
                if (Xfloat < 1)
                {
                    Xfloat += Time.deltaTime * 2;
                    transform.position = Vector3.Lerp(JelenHelyter, ToMegyek, Xfloat);
                }
                else
                {
                    // The final step snaps exactly onto the target, because the last Lerp frame
                    // may stop short of it.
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
            Debug.Log(string.Empty + MozgasMegNemJartLe + " " + AdatGyujto.MozgasTiltva + " " + AdatGyujto.NotWonTheStage + " " + AdatGyujto.LepesHelye);
            // Accepts only diagonal requests. From (0,3,0), a target at x 6, z 6 passes, while x
            // 4, z 6 fails the equality and is left as it is.
            if (MozgasMegNemJartLe == false && AdatGyujto.MozgasTiltva == false && AdatGyujto.NotWonTheStage == true && AdatGyujto.LepesHelye != UresVektor && Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) == Mathf.Abs(AdatGyujto.LepesHelye.z - JelenHelyter.z))
            {
                if (AdatGyujto.LepesHelye.x > JelenHelyter.x && AdatGyujto.LepesHelye.z > JelenHelyter.z)
                {
                    // Cells are 2 units apart. A distance of 6 gives 3 probes, at offsets (2,2),
                    // (4,4) and (6,6), and the last of these is the destination itself.
                    MennyitKellMenni = (int)(Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) / 2);
                    for (int i = 0; i < MennyitKellMenni; i++)
                    {
                        RaycastHit hit;
                        // Each ray starts at height 5 and is 5 units long pointing down, so it
                        // only sees colliders between y 0 and y 5.
                        Vector3 forward = new Vector3(JelenHelyter.x + ((i + 1) * 2), 5, JelenHelyter.z + ((i + 1) * 2));
                        Ray ray = new Ray(forward, -Vector3.up);
                        // A probe that hits nothing neither blocks nor completes the move. If that
                        // happens on the last cell, no move starts and LepesHelye keeps its value.
                        if (Physics.Raycast(ray, out hit, 5))
                        {
                            if (hit.collider.tag == "AlapKocka")
                            {
                                // The move starts only on the last probe, so every earlier cell
                                // must have hit an "AlapKocka" collider.
                                if (i == MennyitKellMenni - 1)
                                {
                                    GoFurther();
                                }
                            }
                            else
                            {
                                // Any other tag blocks the path and drops the request.
                                NothingHappens();
                                AdatGyujto.LepesHelye = UresVektor;
                                break;
                            }
                        }
                    }
                }
                else if (AdatGyujto.LepesHelye.x > JelenHelyter.x && AdatGyujto.LepesHelye.z < JelenHelyter.z)
                {
                    MennyitKellMenni = (int)(Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) / 2);
                    for (int i = 0; i < MennyitKellMenni; i++)
                    {
                        RaycastHit hit;

                        // Same probe as the first quadrant with the z offset negated. The two
                        // branches below negate x, then both x and z.
                        Vector3 forward = new Vector3(JelenHelyter.x + ((i + 1) * 2), 5, JelenHelyter.z + ((i + 1) * -2));
                        Ray ray = new Ray(forward, -Vector3.up);
                        if (Physics.Raycast(ray, out hit, 5))
                        {
                            if (hit.collider.tag == "AlapKocka")
                            {
                                if (i == MennyitKellMenni - 1)
                                {
                                    GoFurther();
                                }
                            }
                            else
                            {
                                NothingHappens();
                                AdatGyujto.LepesHelye = UresVektor;
                                break;
                            }
                        }
                    }
                }
                else if (AdatGyujto.LepesHelye.x < JelenHelyter.x && AdatGyujto.LepesHelye.z < JelenHelyter.z)
                {
                    MennyitKellMenni = (int)(Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) / 2);
                    for (int i = 0; i < MennyitKellMenni; i++)
                    {
                        RaycastHit hit;

                        Vector3 forward = new Vector3(JelenHelyter.x + ((i + 1) * -2), 5, JelenHelyter.z + ((i + 1) * -2));
                        Ray ray = new Ray(forward, -Vector3.up);
                        if (Physics.Raycast(ray, out hit, 5))
                        {
                            if (hit.collider.tag == "AlapKocka")
                            {
                                if (i == MennyitKellMenni - 1)
                                {
                                    GoFurther();
                                }
                            }
                            else
                            {
                                NothingHappens();
                                AdatGyujto.LepesHelye = UresVektor;
                                break;
                            }
                        }
                    }
                }
                else if (AdatGyujto.LepesHelye.x < JelenHelyter.x && AdatGyujto.LepesHelye.z > JelenHelyter.z)
                {
                    MennyitKellMenni = (int)(Mathf.Abs(AdatGyujto.LepesHelye.x - JelenHelyter.x) / 2);
                    for (int i = 0; i < MennyitKellMenni; i++)
                    {
                        RaycastHit hit;

                        Vector3 forward = new Vector3(JelenHelyter.x + ((i + 1) * -2), 5, JelenHelyter.z + ((i + 1) * 2));
                        Ray ray = new Ray(forward, -Vector3.up);
                        if (Physics.Raycast(ray, out hit, 5))
                        {
                            if (hit.collider.tag == "AlapKocka")
                            {
                                if (i == MennyitKellMenni - 1)
                                {
                                    GoFurther();
                                }
                            }
                            else
                            {
                                NothingHappens();
                                AdatGyujto.LepesHelye = UresVektor;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the target lies at the same x and z as the piece, since none of
                    // the strict comparisons above hold.
                    NothingHappens();
                    AdatGyujto.LepesHelye = UresVektor;
                }
            }
        }
    }
    
    void GoFurther()
    {
        // Increments the step counter that the HUD shows against Spawner.MaximumLepesSzamlalo. The
        // destination is placed at height 3.
        AdatGyujto.PlayerISMoving = true;
		source.PlayOneShot (StepSound, 0.5f);
		Spawner.CurrentLepesSzamlalo++;
        ToMegyek = new Vector3(AdatGyujto.LepesHelye.x, 3, AdatGyujto.LepesHelye.z);
        Xfloat = 0;
        MozgasMegNemJartLe = true;
    }
    void NothingHappens()
    {
        AdatGyujto.LepesHelye = UresVektor;
        // Re-reads the resting position so the next request is measured from where the piece
        // actually stands.
        JelenHelyter = gameObject.transform.position;
    }
    void Teleportald(Vector3 Hova)
    {
        // Hova is scaled from cell coordinates to world units. For example, (3,0,4) becomes
        // (6,3,8). The transform itself is not moved here.
        JelenHelyter = new Vector3(Hova.x * 2, 3, Hova.z * 2);
        AdatGyujto.LepesHelye = UresVektor;
        MozgasMegNemJartLe = false;
        ToMegyek = new Vector3(0, 0, 0);
        AdatGyujto.PlayerISMoving = false;
    }
}
