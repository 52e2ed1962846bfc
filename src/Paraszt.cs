using UnityEngine;

/// <summary>
/// A pawn: taken when the player stands centred on it, which counts Spawner.JelenlegiParasztokSzama down.
/// </summary>
public class Paraszt : MonoBehaviour {

	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Jatekos") {
			// Exact float equality, so the pawn is taken only when the player stands precisely on it.
			if ( col.gameObject.transform.position.x == transform.position.x){
				if (col.gameObject.transform.position.z == transform.position.z){
					Spawner.JelenlegiParasztokSzama--;
					Destroy (gameObject);
				}
			}
		}
	}
}
