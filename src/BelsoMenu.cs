/*
 * Runs the in-level HUD and the background music. Start picks banner and background textures from
 * the "Zene" preference. It then destroys this object unless exactly one object tagged "Zene"
 * exists. While AdatGyujto.NincsenKilepveAMenubol is 3, Start restores the sound mode from the
 * "Mute" preference ("0" music, "1" listener off, "2" effects only). Update counts down Tartam,
 * rotates three clips and re-finds the cameras by name. It keeps the object across scene loads
 * only while that flag stays 3. OnGUI draws the quit, restart, sound and camera buttons, plus the
 * timer, the move counter and the stage label.
 */
using UnityEngine;

public class BelsoMenu : MonoBehaviour
{
	public Camera Perspektiv;
	public Camera Orthograpich;
	public Texture2D KameraSima;
	public Texture2D KameraOrto;
	public Texture2D KameraJelenlegi;
	public Texture2D SoundOn;
	public Texture2D SoundOff;
	public Texture2D EffectsOn;
	public Texture2D SoundKepe;
	public Texture2D Kilep;
	public Texture2D Ujra;
	public Texture2D Banner;
	public Texture2D Logo;
	public Texture2D ClassicLogo;
	public Texture2D AdvancedLogo;
	private AudioSource source;
	public AudioClip Mozart;
	public AudioClip CurrentlyPlaying;
	public Texture2D[] items;
	private bool editing = false;
	public GameObject Nain;
	public Texture2D Hattere;
	public GUIStyle MyStile;
	public GUIStyle MyStile2;
	public Texture2D BannerBasic;
	public Texture2D BannerGreen;
	public Texture2D BannerBlue;
	public Texture2D HattereBasic;
	public Texture2D HattereGreen;
	public Texture2D HattereBlue;
	public int CurrentlyPlayedMusic;
	public AudioClip MasodikZene;
	public AudioClip HamadikZene;
	/// <summary>
	/// Set true once Tartam runs out, which lets Update start the next track. Each track start
	/// clears it again.
	/// </summary>
	public bool HaventPlayed = true;
	/// <summary>
	/// Seconds left of the current track, counted down in Update. The starting 213 matches the
	/// length that Update assigns when the first track restarts.
	/// </summary>
	public float Tartam = 213; //a zene hossza
	/// <summary>
	/// When true, the Tartam countdown is frozen. Sound modes "1" and "2" set it this way.
	/// </summary>
	public bool TartamStopper;

	void Start ()
	{ 
		// The stored string goes through int.Parse, so a non-numeric value throws. A number
		// outside 0-2 leaves Banner and Hattere at their inspector values.
		if (PlayerPrefs.GetString ("Zene").Length > 0) {
			switch (int.Parse (PlayerPrefs.GetString ("Zene"))) {
			case 0:
				Banner = BannerBasic;
				Hattere = HattereBasic;
				break;
			case 1:
				Banner = BannerGreen;
				Hattere = HattereGreen;
				break;
			case 2:
				Banner = BannerBlue;
				Hattere = HattereBlue;
				break;
			}
		} else {
			Banner = BannerBasic;
			Hattere = HattereBasic;
		}
		Nain = GameObject.Find ("Main Camera");
		if (GameObject.FindGameObjectsWithTag ("Zene").Length == 1) {
	
		} else {
			Destroy (gameObject);
		}
		// Sound and camera-icon setup only runs while the flag is 3. Update destroys the object in
		// every other state.
		if (AdatGyujto.NincsenKilepveAMenubol == 3) {
			source = GetComponent<AudioSource> ();
			source.Stop (); //megallitjuk a zenet
			if (PlayerPrefs.GetString ("Mute").Length > 0) {
				if (PlayerPrefs.GetString ("Mute") == "0") {
					TartamStopper = false;
					CurrentlyPlayedMusic = 0;
					CurrentlyPlaying = Mozart;
					Nain.GetComponent<AudioListener> ().enabled = true;
					source.PlayOneShot (Mozart, 0.5f);
					SoundKepe = SoundOn;
				}
				if (PlayerPrefs.GetString ("Mute") == "1") {
					TartamStopper = true;
					Nain.GetComponent<AudioListener> ().enabled = false;
					SoundKepe = SoundOff;
				}
				if (PlayerPrefs.GetString ("Mute") == "2") {
					TartamStopper = true;
					CurrentlyPlaying = null;
					Nain.GetComponent<AudioListener> ().enabled = true;
					SoundKepe = EffectsOn;
				}
		
			} else {
				// No "Mute" preference is saved yet, so music is the default and "0" is written
				// back for later loads.
				CurrentlyPlaying = Mozart;
				SoundKepe = SoundOn;
				source.PlayOneShot (Mozart, 0.5f);
				PlayerPrefs.SetString ("Mute", "0");
			}
			// The button icon shows the current camera mode. KameraOrtoNem true means the
			// perspective camera is in front.
			if (AdatGyujto.KameraOrtoNem == true) {
				KameraJelenlegi = KameraSima;
			} else {
				KameraJelenlegi = KameraOrto;
			}
		}
	}

	void Update ()
	{
		if (TartamStopper == false) {
			if (Tartam > 0) {
				Tartam -= Time.deltaTime;
			} else {
				Tartam = 0;
				HaventPlayed = true;
			}
		}
		// The tracks rotate 0 to 1 to 2 to 0. Each branch sets Tartam to the next track's length
		// in seconds and advances CurrentlyPlayedMusic once the source has gone silent.
		if (CurrentlyPlayedMusic == 0 && source.isPlaying == false && PlayerPrefs.GetString ("Mute") == "0" && HaventPlayed) {
			// Clearing HaventPlayed also keeps the next if from firing in this same frame, even
			// though it tests the index just incremented.
			HaventPlayed = false;
			Tartam = 131;
			CurrentlyPlayedMusic++;
			source.PlayOneShot (MasodikZene, 0.5f);
		}
		if (CurrentlyPlayedMusic == 1 && source.isPlaying == false && PlayerPrefs.GetString ("Mute") == "0" && HaventPlayed) {
			HaventPlayed = false;
			Tartam = 118;
			CurrentlyPlayedMusic++;
			source.PlayOneShot (HamadikZene, 0.5f);
		}
		if (CurrentlyPlayedMusic == 2 && source.isPlaying == false && PlayerPrefs.GetString ("Mute") == "0" && HaventPlayed) {
			HaventPlayed = false;
			Tartam = 213;
			CurrentlyPlayedMusic = 0;
			source.PlayOneShot (Mozart, 0.5f);
		}
		// The cameras are looked up again every frame, so these references point at the cameras of
		// whichever scene is currently loaded.
		Orthograpich = GameObject.Find ("Camera").GetComponent<Camera> ();
		Perspektiv = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		if (AdatGyujto.Katt) {
			Debug.Log ("Meghal");
			AdatGyujto.Katt = false;
			Destroy (gameObject);
			Orthograpich = GameObject.Find ("Camera").GetComponent<Camera> ();
			Perspektiv = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		}
		// During a scene load the view goes back to perspective. The camera with the higher depth
		// renders on top, so "Main Camera" at 0 covers "Camera" at -1.
		if (Application.isLoadingLevel) {
			Orthograpich = GameObject.Find ("Camera").GetComponent<Camera> ();
			Perspektiv = GameObject.Find ("Main Camera").GetComponent<Camera> ();
			KameraJelenlegi = KameraSima;
			AdatGyujto.KameraOrtoNem = true;
			Orthograpich.depth = -1;
			Perspektiv.depth = 0;
		}
		Nain = GameObject.Find ("Main Camera");
		// Any other flag value, such as the 2 set by the quit button, stops the music and removes
		// this object.
		if (AdatGyujto.NincsenKilepveAMenubol == 3) {
			DontDestroyOnLoad (gameObject);
		} else {
			source.Stop ();
			Destroy (gameObject);
		}
	}

	void OnGUI ()
	{
		if (AdatGyujto.NincsenKilepveAMenubol == 3) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, 50), Banner);
			// The advanced logo shows once the stage index reaches the threshold. For example,
			// threshold 10 with stage 10 gives AdvancedLogo, and stage 9 gives ClassicLogo.
			if (AdatGyujto.HonnantolLeszAdvanced <= AdatGyujto.HanyasPalya) {
				Logo = AdvancedLogo;
			} else {
				Logo = ClassicLogo;
			} 
			GUI.DrawTexture (new Rect (Screen.width - 100, Screen.height - 80, 100, 80), Logo);
			if (GUI.Button (new Rect (Screen.width - 50, 0, 50, 50), Kilep)) {
				AudioVisszaRosszHAng.hangeffect = true;
				// Setting the flag to 2 makes the next Update stop the music and destroy this
				// object. The Spawner teleport list, switch list, timer and step count are then
				// reset for a fresh start.
				AdatGyujto.NincsenKilepveAMenubol = 2;
				AdatGyujto.NotWonTheStage = true;
				GameObject go = GameObject.FindGameObjectWithTag ("Midpoint");
				go.SendMessage ("SetupAgain", 0.2f);
				Application.LoadLevel (2);
				Spawner.Teleportok.Clear ();
				Spawner.Kapcsolok.Clear ();
				Spawner.Timer = 0;
				Spawner.CurrentLepesSzamlalo = 0;
			}			  
			// Restart reloads scene 3 and resets the same Spawner state. The flag stays 3, so this
			// object and its music survive the reload.
			if (GUI.Button (new Rect (Screen.width - 110, 0, 50, 50), Ujra)) {
				AdatGyujto.NotWonTheStage = true;
				Application.LoadLevel (3);
				GameObject go = GameObject.FindGameObjectWithTag ("Midpoint");
				go.SendMessage ("SetupAgain", 0.2f);
				Spawner.Teleportok.Clear ();
				Spawner.Kapcsolok.Clear ();
				Spawner.Timer = 0;
				Spawner.CurrentLepesSzamlalo = 0;
			}	
			if (GUI.Button (new Rect (Screen.width - 170, 0, 50, 50), SoundKepe)) {
				editing = true;
			}
			if (editing) {
				// The sound options open as a column under the sound button. Item i sits at y =
				// 50*i+50, so the second item is drawn at y = 100.
				for (int i = 0; i < items.Length; i++) {
					if (GUI.Button (new Rect (Screen.width - 170, 50 * i + 50, 50, 50), items [i])) {
						SoundKepe = items [i];
						editing = false;
						// Setting HaventPlayed false with Tartam at 213 means the rotation waits
						// for the full countdown before it advances to the next track.
						if (SoundKepe == SoundOn) {
							TartamStopper = false;
							HaventPlayed = false;
							Tartam = 213;
							if (!source.isPlaying) {
								source.PlayOneShot (Mozart, 0.5f);
							}
							Nain.GetComponent<AudioListener> ().enabled = true;
							PlayerPrefs.SetString ("Mute", "0");
						}
						if (SoundKepe == SoundOff) {
							TartamStopper = true;
							source.Stop ();
							Nain.GetComponent<AudioListener> ().enabled = false;
							PlayerPrefs.SetString ("Mute", "1");
						}
						// Effects-only keeps the AudioListener enabled but stops the music and
						// freezes the countdown, stored as "2".
						if (SoundKepe == EffectsOn) {
							Debug.Log ("Ja");
							TartamStopper = true;
							Nain.GetComponent<AudioListener> ().enabled = true;
							source.Stop ();
							CurrentlyPlaying = null;
							PlayerPrefs.SetString ("Mute", "2");
						}
					}
				}
			}
			// Swaps the two camera depths between 0 and -1 and flips KameraOrtoNem along with the
			// icon.
			if (GUI.Button (new Rect (Screen.width - 230, 0, 50, 50), KameraJelenlegi)) {
				if (AdatGyujto.KameraOrtoNem == true) {
					KameraJelenlegi = KameraOrto;
					AdatGyujto.KameraOrtoNem = false;
					Orthograpich.depth = 0;
					Perspektiv.depth = -1;
				} else {
					KameraJelenlegi = KameraSima;
					AdatGyujto.KameraOrtoNem = true;
					Orthograpich.depth = -1;
					Perspektiv.depth = 0;
				}
			}
		}
		// The timer and counter are drawn in every state, not only while the flag is 3.
		GUI.DrawTexture (new Rect (Screen.width / 2 - 200, 0, 160, 25), Hattere);
		// Keeps two decimals by truncation: a timer of 12.3456 becomes (int)1234.56 = 1234, then
		// 12.34.
		GUI.Label (new Rect (Screen.width / 2 - 200, 0, 160, 25), string.Empty + (int)((Spawner.Timer) * 100) / 100f, MyStile2);
		GUI.DrawTexture (new Rect (Screen.width / 2 - 20, 0, 160, 25), Hattere);
		GUI.Label (new Rect (Screen.width / 2 - 20, 0, 160, 25), string.Empty + Spawner.CurrentLepesSzamlalo + " / " + Spawner.MaximumLepesSzamlalo, MyStile2);
		// HanyasPalya counts from zero, so index 0 is shown as "1. Stage".
		GUI.Label (new Rect (50, 0, 100, 50), (AdatGyujto.HanyasPalya + 1).ToString () + ". Stage", MyStile);
	}
}
