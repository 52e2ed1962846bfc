using UnityEngine;

/// <summary>
/// Moves the rook along its row or column (the queen also diagonally) toward AdatGyujto.LepesHelye, one 2-unit tile at a time,
/// after checking by raycast that every tile on the path is free.
/// </summary>
public class CanIMoveThereRook : MonoBehaviour {
    public Vector3 UresVektor = new Vector3(0, 0, 0);
    public Vector3 JelenHelyter = new Vector3(0, 0, 0);
    public Vector3 ToMegyek = new Vector3(0, 0, 0);

    public int MennyitKellMenni;
    public bool MozgasMegNemJartLe = false;
	private AudioSource source;

	public AudioClip StepSound;

    public float Xfloat = 2;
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
                    MozgasMegNemJartLe = false;
                    AdatGyujto.PlayerISMoving = false;
                }
            }
            float Xkulonbseg = AdatGyujto.LepesHelye.x - JelenHelyter.x;
            float Zkulonbseg = AdatGyujto.LepesHelye.z - JelenHelyter.z;
            // A target in a direction the piece cannot take is left alone, as the bishop leaves it.
            if (MozgasMegNemJartLe == false && AdatGyujto.MozgasTiltva == false && AdatGyujto.NotWonTheStage == true && AdatGyujto.LepesHelye != UresVektor && JoIranyba(Xkulonbseg, Zkulonbseg))
            {
                // Tiles are 2 units apart, each probed by a downward ray from height 5.
                MennyitKellMenni = (int)(Mathf.Max(Mathf.Abs(Xkulonbseg), Mathf.Abs(Zkulonbseg)) / 2);
                for (int i = 0; i < MennyitKellMenni; i++)
                {
                    RaycastHit hit;
                    Vector3 forward = new Vector3(JelenHelyter.x + (i + 1) * Xkulonbseg / MennyitKellMenni, 5, JelenHelyter.z + (i + 1) * Zkulonbseg / MennyitKellMenni);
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
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The rook goes along its row or column.
    /// </summary>
    protected virtual bool JoIranyba(float Xkulonbseg, float Zkulonbseg)
    {
        return Xkulonbseg == 0 || Zkulonbseg == 0;
    }

    void GoFurther()
    {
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
        JelenHelyter = gameObject.transform.position;
    }
    void Teleportald(Vector3 Hova)
    {
        JelenHelyter = new Vector3(Hova.x * 2, 3, Hova.z * 2);
        AdatGyujto.LepesHelye = UresVektor;
        MozgasMegNemJartLe = false;
        ToMegyek = new Vector3(0, 0, 0);
        AdatGyujto.PlayerISMoving = false;
    }
}
