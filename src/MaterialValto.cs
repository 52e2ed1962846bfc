using UnityEngine;

public class MaterialValto : MonoBehaviour {
	public Material FeketeFeher;
	public Material Green;
	public Material Blue;
	// Use this for initialization
	void Start () {
		// The "Zene" preference picks the theme: "0" or an unset key gives FeketeFeher, "1" gives
		// Green, and any other value gives Blue.
		if (PlayerPrefs.GetString ("Zene") == "0" || PlayerPrefs.GetString ("Zene").Length == 0) {
			gameObject.GetComponent<Renderer>().material = FeketeFeher;
		}else
		if (PlayerPrefs.GetString ("Zene") == "1") {
			gameObject.GetComponent<Renderer>().material = Green;
		}else{
			gameObject.GetComponent<Renderer>().material = Blue;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
