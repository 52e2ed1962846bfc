using UnityEngine;

/// <summary>
/// Teleporter tile: sends the player standing centred on it to the destination that Spawner hands on.
/// </summary>
public class HonnanHovaTeleport : MonoBehaviour {
	public Vector3 HovaTeleportal = new Vector3(0,0,0);

	// Use this for initialization
	void Start () {
		// Registers this teleporter in Spawner.Teleportok, which hands on the destinations in order.
		Spawner.Teleportok.Add (gameObject);
	}

	/// <summary>
	/// Expects "x.z" with integers, read as KapcsolasSpawn reads its entries: z negated, y 1.
	/// </summary>
	void AddKoordinates(string Koordinata){
		string[] Reszek = Koordinata.Split ('.');
		HovaTeleportal = new Vector3(int.Parse(Reszek[0]),1,int.Parse(Reszek[1]) * -1);
	}

	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Jatekos") {
			// Exact float equality, so it fires only when the player stands precisely centred on it.
			if ( col.gameObject.transform.position.x == transform.position.x){
				if (col.gameObject.transform.position.z == transform.position.z){
					col.gameObject.SendMessage("Teleportald", HovaTeleportal);
					col.gameObject.SendMessage("TeleIde", HovaTeleportal);
					col.gameObject.SendMessage("TeleportMent");
				}
			}
		}
	}
}
