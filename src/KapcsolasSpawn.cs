/*
 * Spawns a set of cubes once, when the player stands exactly on this switch. Each switch registers
 * itself in Spawner.Kapcsolok at Start, and its target grid places build up in
 * VektorokKapcsolando.
 */
using UnityEngine;
using System.Collections.Generic;

public class KapcsolasSpawn : MonoBehaviour {
	public GameObject BlackKapcsolando,WhiteKapcsolando;
	public List<Vector3> VektorokKapcsolando = new List<Vector3>();
	public bool EgyIdezes = true;
	public bool NotSummonedCubesYet = true;
	// Use this for initialization
	void Start () {
		Spawner.Kapcsolok.Add (gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}

		void KapomAzAdatokat(string Koordinata){


		// Expects two integers in the form "x.z"; "3.4" gives (3, 1, -4), with z negated.
		string[] Reszek = Koordinata.Split ('.');
		VektorokKapcsolando.Add (new Vector3(int.Parse(Reszek[0]),1,int.Parse(Reszek[1]) * -1));

	}

	
	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "Jatekos") {
			if ( col.gameObject.transform.position.x == transform.position.x){
				if (col.gameObject.transform.position.z == transform.position.z&& NotSummonedCubesYet){
						Debug.Log("WTF");
					for (int q = 0; VektorokKapcsolando.Count >q ; q++)
					{
						EgyIdezes = true;
						// Grid places are doubled into world units and dropped from height 100, so
						// (3, 1, -4) lands at (6, 100, -8).
						float HelyX = VektorokKapcsolando[q].x * 2;
						float HelyZ = VektorokKapcsolando[q].z * 2;
						if (EgyIdezes){
							// The colour comes from the parity of the grid place, as Spawner colours the board.
							if ((VektorokKapcsolando[q].x + VektorokKapcsolando[q].z)%2 == 0){
								Instantiate(BlackKapcsolando,new Vector3(HelyX,100,HelyZ), transform.rotation);
							}else{
								Instantiate(WhiteKapcsolando,new Vector3(HelyX,100,HelyZ), transform.rotation);
							}
							EgyIdezes = false;
						}

						if (q == VektorokKapcsolando.Count - 1){

							// With an empty list the loop never runs, so this flag stays true.
							NotSummonedCubesYet = false;
						}
					}
				}
			}
		}
	}

}
