/*
 * Makes a board tile a click target for the player's next step, and removes the tile after the
 * player walks off it in levels below the advanced threshold.
 */
using UnityEngine;

public class OnClickItWillBeActivated : MonoBehaviour {
	public bool Destroyolhato;
	public bool Kezdet = true;
	private float Spawn = 1f;
	
	// Update is called once per frame
	void Update () {
		if (gameObject.tag != "AlapKocka") {
			// Layer 2 is Unity's Ignore Raycast layer, so only tiles tagged AlapKocka receive
			// clicks.
			gameObject.layer = 2;
			
		} else {
			gameObject.layer = 0;
		}

		// Kezdet turns false one second after spawn, so no tile is marked during its first second.
		if (Spawn > 0) {
			Spawn -= Time.deltaTime;
		} else {
			Kezdet = false;
		}
	}

	void OnMouseDown(){

		if (!AdatGyujto.PlayerISMoving) {
			AdatGyujto.LepesHelye = gameObject.transform.position;
				}
	}

	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Jatekos") {
			gameObject.tag = "Untagged";

			
			if ( col.gameObject.transform.position.x == gameObject.transform.position.x){
				if (col.gameObject.transform.position.z == gameObject.transform.position.z && !Kezdet){
					Destroyolhato = true;
				}
			}
		}
	}

	void OnTriggerExit(Collider col){
		
		if (col.gameObject.tag == "Jatekos") {
			gameObject.tag = "AlapKocka";
			if (Destroyolhato && AdatGyujto.HanyasPalya < AdatGyujto.HonnantolLeszAdvanced){
				Destroy (gameObject);
			}
		}
	}
}
