/*
 * Draws the main menu with the immediate-mode GUI every frame. It shows a full-screen background
 * and Start and Exit buttons. Before a level has been started from this menu, it also shows a
 * credits panel and a phone/tablet toggle.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public GUISkin Az;
	public GUIStyle MyStyle;
	public Texture2D AbszolultHatter;
	public GUIStyle TelefonVagyPadStyle;
	public GUIStyle UjabbGUIStyle;
	public string TelefonVagy = "Telefon";
	public Texture2D HattereKredits;
	public bool DrawKredits = false;
	public GUIStyle UjStyle;
	// Use this for initialization
	void Start () {
		
		// The stored "TabletVagyTelo" value picks the toggle label: "0" or an unset key gives
		// CellPhone, "1" gives Tablet, and any other value keeps the inspector default.
		if (PlayerPrefs.GetString ("TabletVagyTelo").Length > 0) {
			if (PlayerPrefs.GetString ("TabletVagyTelo") == "0") {
				TelefonVagy = "CellPhone";
			}
			if (PlayerPrefs.GetString ("TabletVagyTelo") == "1") {
				TelefonVagy = "Tablet";
			}
		}else{
			TelefonVagy = "CellPhone";
		}
	}
	
	void OnGUI(){
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), AbszolultHatter);
		if (GUI.Button(new Rect(Screen.width/2 - 110, Screen.height - 80, 220,80), "Start", MyStyle)){
			Application.LoadLevel(1);
			// Setting this to 1 hides the credits and toggle block below on every later menu draw,
			// because that block checks for 0.
			AdatGyujto.NincsenKilepveAMenubol = 1;
		}

		if (GUI.Button (new Rect (Screen.width - 115,0, 100,60), "Exit", TelefonVagyPadStyle)) {
			
			Application.Quit ();
			
		}

		if (AdatGyujto.NincsenKilepveAMenubol == 0) {
			if (GUI.Button(new Rect(0, Screen.height - 50, 100,50), " Credits", UjabbGUIStyle)){
				DrawKredits = true;
			}
			// DrawKredits stays true across frames until the X button clears it.
			if (DrawKredits){
				GUI.DrawTexture(new Rect(Screen.width/2 - 125, Screen.height/2 - 125, 250,250), HattereKredits);
				if (GUI.Button(new Rect(Screen.width/2 + 85, Screen.height/2 - 135, 60,60), "X", UjabbGUIStyle)){
					DrawKredits = false;
				}
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 2 + 90, 300, 500), "www.tilepuzzle.example", UjStyle)) {
					Application.OpenURL("http://tilepuzzle.example/");
					
				}
				
				
				
				GUI.Label(new Rect(Screen.width/2 - 150, Screen.height/2 - 250, 300, 500), "Developed by\nJane Doe\n\nProgrammed by\nJohn Roe", UjabbGUIStyle);
				GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/2 + 100, 300, 500), "Sound from : www.freesfx.co.uk/");
			}


			// Each press flips the label and saves "1" for Tablet or "0" for CellPhone, the same
			// values Start reads back.
			if (GUI.Button (new Rect (15,0, 150,75), TelefonVagy, TelefonVagyPadStyle)) {

				if (TelefonVagy == "CellPhone"){
					TelefonVagy = "Tablet";
					PlayerPrefs.SetString("TabletVagyTelo", "1");
				}else{
					TelefonVagy = "CellPhone";
					PlayerPrefs.SetString("TabletVagyTelo", "0");
				}

			}
		}
	}
}
