/*
 * Draws a level-select screen for the chosen chess piece with Unity's immediate-mode GUI, redrawn
 * on every OnGUI call. On the first call it takes the level count from AdatGyujto, based on which
 * piece flag is set, and lays out box positions five per row. On each pass it reads one
 * tab-separated PlayerPrefs record per level to pick a medal and show steps and time. It draws a
 * numbered button per level that loads scene 3, and shifts all rows up or down on touch or mouse
 * drags. A back button clears the piece flags and loads scene 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class PalyakGUI : MonoBehaviour {

	public int Lapozo = 0;
	public int maxoldal = 0;
	public bool Valtas = false;
	public bool Jobbra = false;
	public bool Balra = false;
	public float VarakozasiIdo = 0;
	/// <summary>
	/// Number of level boxes, set once from the selected piece's level count; it bounds both loops
	/// in OnGUI.
	/// </summary>
	public int AdatokAhonnan = 0;
	/// <summary>
	/// True while a touch or mouse drag is in progress, so the mouse start position is captured
	/// only once per press.
	/// </summary>
	public bool KiinduloPontMeghatarozva = false;
	public Texture2D NyertesTexture;
	public Texture2D Bronz;
	public Texture2D Silver;
	public Texture2D Arany;
	public int Iteralo = 0;


	public Texture2D AbszolultHatter;
	public Texture2D Back;

	private AudioSource source;

	public AudioClip elso;
	public AudioClip masodik;
	public AudioClip harmadik;
	/// <summary>
	/// The sound index is drawn once, guarded by EzkellS, so every later click on this component
	/// plays the same clip.
	/// </summary>
	public int Ezkell = 0;
	public bool EzkellS = false;
	public bool waitforGood = false;

	public Vector3 delta = Vector3.zero;
	Vector3 lastPos = Vector3.zero;
	/// <summary>
	/// Layout cursor for the first pass: Y of the current row, X offset, and the position within
	/// the row.
	/// </summary>
	public float VariableIpszilon = 10;
	public float VariableIksz = -125;
	public int BoxCounter = 1;
	public bool NotSpawned = true;
	/// <summary>
	/// Parallel to Ipszilonok, indexed by zero-based level; dragging edits only the Y list.
	/// </summary>
	public List<float> Ikszek = new List<float>();
	public List<float> Ipszilonok = new List<float>();
	public bool NotSpawnedTheButtons = true;
	public float waitforeffect = 1.0f;


	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnGUI()
	{
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), AbszolultHatter);


		// Flags are tested in order, so if several are set the last match, Queen, decides the
		// count.
		if(NotSpawned)
		{	
			if(AdatGyujto.KnightKivalasztva == true)
			{
				AdatokAhonnan = AdatGyujto.LovagPalya;
				AdatGyujto.HonnantolLeszAdvanced = 10;
			}
			
			
			if(AdatGyujto.RookKivalasztva == true)
			{
				AdatokAhonnan = AdatGyujto.BastyaPalya;
				AdatGyujto.HonnantolLeszAdvanced = 10;
			}
			
			
			if(AdatGyujto.BishopKivalasztva == true)
			{
				AdatokAhonnan = AdatGyujto.FutoPalya;
				AdatGyujto.HonnantolLeszAdvanced = 10;
			}
			
			
			if(AdatGyujto.QueenKivalasztva == true)
			{
				AdatokAhonnan = AdatGyujto.VezerPalya;
				AdatGyujto.HonnantolLeszAdvanced = 10;
			}

			// Worked layout: BoxCounter starts at 1, so X values are 10, 145, 280, 415 and 550. At
			// the fifth box Y grows by 135, X resets and the counter goes 0 then 1.
			for(int a = 0; a < AdatokAhonnan; a++)
			{	
				Ikszek.Add( VariableIksz + (BoxCounter * 135) );
				Ipszilonok.Add( VariableIpszilon );

				if(BoxCounter == 5)
				{
					VariableIpszilon = VariableIpszilon + 135;
					VariableIksz = -125;
					BoxCounter = 0;
				}

				BoxCounter++;
			}
			NotSpawned = false;
		}

		for(int a = 0; a < AdatokAhonnan; a++)
		{
			Iteralo++;
			string FiguraNeve = string.Empty;
			
			if(AdatGyujto.KnightKivalasztva == true)
			{
				FiguraNeve = "Knight" + "\t" ;
			}



			if(AdatGyujto.RookKivalasztva == true)
			{
				FiguraNeve = "Rook" + "\t" ;
			}



			if(AdatGyujto.BishopKivalasztva == true)
			{
				FiguraNeve = "Bishop" + "\t" ;
			}
	
	

			if(AdatGyujto.QueenKivalasztva == true)
			{
				FiguraNeve = "Queen" + "\t";
			}
	

			
			// The key is the piece name, a tab and the zero-based index, for example "Rook\t4" for
			// the button labelled 5.
			string MelyikPalyaVagyunk = string.Empty + a.ToString();

			string Osszesitve = FiguraNeve + MelyikPalyaVagyunk;

			if(PlayerPrefs.GetString(Osszesitve).Length > 0)
			{
				// Fields used: index 2 is steps, index 3 is time, and index 4 is a rating of 3, 2
				// or 1 that picks gold, silver or bronze.
				string[] Rekord = PlayerPrefs.GetString(Osszesitve).Split('\t');

				if(int.Parse(Rekord[4]) == 3) //ha az elsodlegessel jart arany
				{
					NyertesTexture = Arany;
				}
				else if(int.Parse(Rekord[4]) == 2) //ha a masodlaggal jart silver
				{
					NyertesTexture = Silver;
				}
				else if(int.Parse(Rekord[4]) == 1) //ha a harmadlagossal jart bronz
				{
					NyertesTexture = Bronz;
				}
				else
				{
					NyertesTexture = null;
				}
			}
			else
			{
				NyertesTexture = null;
			}



			if(NyertesTexture != null)
			{

				string[] Rekord = PlayerPrefs.GetString(Osszesitve).Split('\t');

				GUI.DrawTexture(new Rect(Ikszek[a], Ipszilonok[a], 125, 125 ), NyertesTexture);

				// Steps above 9 show the first two characters, so a stored 123 shows as "12".
				// Otherwise one character is shown.
				if(int.Parse(Rekord[2]) > 9)
				{
					GUI.Label(new Rect(Ikszek[a] + 35, Ipszilonok[a] + 90, 150, 50), Rekord[2].Substring(0,2) + " step(s)");
				}
				else
				{
					GUI.Label(new Rect(Ikszek[a] + 35, Ipszilonok[a] + 90, 150, 50), Rekord[2].Substring(0,1) + " step(s)");
				}
				// At most the first five characters of the stored time are shown.
				GUI.Label(new Rect(Ikszek[a] + 50, Ipszilonok[a] + 75, 50, 50), ((float.Parse(Rekord[3].Substring(0,Mathf.Min(5, Rekord[3].Length))) * 100f) / 100).ToString() + " s" );

			}

			// Labels are one-based, while HanyasPalya receives the zero-based index.
			if (GUI.Button(new Rect(Ikszek[a], Ipszilonok[a] , 125 , 125 ), string.Empty + (a+1)))
			{
				AdatGyujto.NincsenKilepveAMenubol = 3;


				Application.LoadLevel(3);
				AdatGyujto.HanyasPalya = a;

				if(EzkellS == false)
				{
					Ezkell = Random.Range(0,3);
					EzkellS = true;
				}
				
				switch(Ezkell)
				{
				case 0:
					source.PlayOneShot(elso, 0.5f);
					break;
					
				case 1:
					source.PlayOneShot(masodik, 0.5f);
					break;
					
				case 2:
					source.PlayOneShot(harmadik, 0.5f);
					break;
				}


				
				waitforeffect = 1.0f;
				waitforGood = true;
			}
		}

		if(Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Moved && Event.current.type == EventType.Repaint)
			{
				if(Input.touchCount == 1)
				{
					Vector2 value = touch.deltaPosition;
					
					if(!KiinduloPontMeghatarozva)
					{
						KiinduloPontMeghatarozva = true;
					}
					
					
					// Screen y grows upward while GUI y grows downward. A drag beyond the 2-pixel
					// dead zone moves every row 5 pixels per frame, in the repaint pass alone.
					if(value.y > 2)
					{	
						for(int a = 0; a < Ipszilonok.Count; a++)
						{
							Ipszilonok[a] = Ipszilonok[a] - 5;
						}
					}
					if(value.y < -2)
					{	
						for(int a = 0; a < Ipszilonok.Count; a++)
						{
							Ipszilonok[a] = Ipszilonok[a] + 5;
						}
					}
				}
			}
		}
		// Once no finger touches the screen, the drag state is released.
		if(Input.touchCount == 0)
		{
			KiinduloPontMeghatarozva = false;
		}


		//NAGY HöSZER AZZAL HOGY LAPOZUNK vagy fel vagy le
		
		if(Input.GetMouseButtonDown(0))
		{
			if(!KiinduloPontMeghatarozva)
			{
				lastPos = Input.mousePosition;
				KiinduloPontMeghatarozva = true;
			}
			
		}
		else if(Input.GetMouseButton(0))
		{
			
			// The delta is measured against the position saved on the last pass, so each pass
			// reacts only to new movement. A move of more than 3 pixels shifts every row 30
			// pixels.
			delta = Input.mousePosition - lastPos;
			if( delta.y > 3)
			{
				for(int a = 0; a < Ipszilonok.Count; a++)
				{
					Ipszilonok[a] = Ipszilonok[a] - 30;
				}
			}
			if(delta.y < -3)
			{
				for(int a = 0; a < Ipszilonok.Count; a++)
				{
					Ipszilonok[a] = Ipszilonok[a] + 30;
				}
			}
			
			// lastPos is updated after each comparison.
			lastPos = Input.mousePosition;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			KiinduloPontMeghatarozva = false;
		}
		
		// The back button is a 75-pixel square in the top-right corner.
		if (GUI.Button(new Rect(Screen.width - 75 , 0 , 75, 75 ), Back))
		{
			AdatGyujto.NincsenKilepveAMenubol = 1;

			if(EzkellS == false)
			{
				Ezkell = Random.Range(0,3);
				EzkellS = true;
			}
			
			switch(Ezkell)
			{
			case 0:
				source.PlayOneShot(elso, 0.5f);
				break;
				
			case 1:
				source.PlayOneShot(masodik, 0.5f);
				break;
				
			case 2:
				source.PlayOneShot(harmadik, 0.5f);
				break;
			}


			Application.LoadLevel(1);
			// The piece flags are cleared so the next visit depends on a fresh selection.
			AdatGyujto.RookKivalasztva = false;
			AdatGyujto.KnightKivalasztva = false;
			AdatGyujto.BishopKivalasztva = false;
			AdatGyujto.QueenKivalasztva = false;
		}

	}//onGUI

}
