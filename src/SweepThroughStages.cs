/*
 * A Unity menu scene with four swipeable piece buttons and an options panel. Start loads three
 * PlayerPrefs choices into the button size and the two dropdown labels. Update turns mouse or
 * touch drags into page changes and slides the four buttons by whole pixels. OnGUI draws either
 * the options panel or the buttons, and writes picks to PlayerPrefs and the static AdatGyujto
 * fields before loading another scene. Update and OnGUI share the page offsets and the
 * OptionsMenuMegnyilhat flag, which switches off drag handling while the panel is open.
 */
using UnityEngine;

public class SweepThroughStages : MonoBehaviour
{
    /// <summary>
    /// Side length in pixels of each piece button; Start sets it to 350 or 450 from the
    /// TabletVagyTelo preference.
    /// </summary>
    public float PadVagyTelo =350 ;
    /// <summary>
    /// Labels shown on the two dropdown buttons; Start fills them from stored indices and a list
    /// pick replaces them.
    /// </summary>
    public string slectedItem = "None";
    public string slectedItem3 = "None";
    /// <summary>
    /// True while no dropdown list is open; opening one clears it, so the other can't open until a
    /// pick or the panel's close button sets it back.
    /// </summary>
    public bool NoothingClickedYet = true;

    /// <summary>
    /// Swipe requests: a drag sets Valtas and one direction, and Update consumes or drops all three
    /// in the same frame.
    /// </summary>
    public bool Valtas = false;
    public bool Jobbra = false;
    public bool Balra = false;
    public Texture2D Lo;
    public Texture2D Bastya;
    public Texture2D Futo;
    public Texture2D Vezer;

    /// <summary>
    /// Each X is subtracted from the screen center to place a button, so a larger X moves it left;
    /// the four start 500 px apart, matching the 500 px each page change slides them.
    /// </summary>
    private float LovagX = 200;
    private float LovagY = 200;

    private float BastyaX = -300;
    private float BastyaY = 200;

    private float FutoX = -800;
    private float FutoY = 200;

    private float VezerX = -1300;
    private float VezerY = 200;
    public string[] items;
    /// <summary>
    /// The piece-package dropdown; its list opens below it and reaches over Box3, which is why
    /// OnGUI hides the second dropdown while this list is open.
    /// </summary>
    public Rect Box = new Rect( 300 , 130 , 300 , 50);
    private bool editing = false;

    public string[] items3;
    public Rect Box3 = new Rect(300, 200, 300, 50);
    private bool editing3 = false;

    /// <summary>
    /// Pixels still to slide: the plain fields push X up, moving buttons left, and the N fields
    /// push X down; Update spends them and adds 500 per page.
    /// </summary>
    private float LovagXLerpSzam;
    private float LovagXLerpSzamN;
    private float BastyaXLerpSzam;
    private float BastyaXLerpSzamN;
    private float FutoXLerpSzam;
    private float FutoXLerpSzamN;
    private float VezerXLerpSzam;
    private float VezerXLerpSzamN;
    /// <summary>
    /// Seconds left before a drag may set a direction again; each direction set restarts it at 0.5.
    /// </summary>
    public float VarakozasiIdo=0;
    /// <summary>
    /// Current page, kept between 0 and 3 so each of the four buttons can be brought into view.
    /// </summary>
    public int OldalCounter = 0;

    public GUIStyle MyStyle;

    public Texture2D OptionsHattere;

    public bool OptionsMenuMegnyilhat = false;

    /// <summary>
    /// Mouse movement since the previous frame while the left button is held; lastPos holds the
    /// point it is measured from.
    /// </summary>
    public Vector3 delta = Vector3.zero;
    private Vector3 lastPos = Vector3.zero;

    public Texture2D AbszolultHatter;

    private AudioSource source;
    public AudioClip Click;
    public Texture2D BackTexture;
    public Texture2D OptionsHAtter;

    public GUIStyle Gomboknak;
    // Use this for initialization
    void Start()
    {
		// TabletVagyTelo "0" or a missing key gives 350 and "1" gives 450; any other stored text
		// leaves the Inspector value.
		if (PlayerPrefs.GetString("TabletVagyTelo").Length > 0) {
						if (PlayerPrefs.GetString ("TabletVagyTelo") == "0") {
								PadVagyTelo = 350;

						}
						if (PlayerPrefs.GetString ("TabletVagyTelo") == "1") {
								PadVagyTelo = 450;
						}
				} else {
			PadVagyTelo =350;
		}
        source = GetComponent<AudioSource>();
        if (PlayerPrefs.GetString("Zene").Length > 0)
        {
            // Stored indices map to labels in the same order OnGUI writes them back; a number with
            // no case leaves the previous label.
            switch (int.Parse(PlayerPrefs.GetString("Zene")))
            {
                case 0:
                    slectedItem3 = "Basic";
                    break;
                case 1:
                              slectedItem3 = "Green";
                    break;
                case 2:
                               slectedItem3 = "Blue";
                    break;

            }

        }
        else
        {
            slectedItem3 = "Basic";
        }
        if (PlayerPrefs.GetString("SakkTipus").Length > 0)
        {
            // SakkTipus 0 to 4 maps to Alternative, Classic, Iron, Rustic and Simple, the same
            // order the options list stores.
            switch (int.Parse(PlayerPrefs.GetString("SakkTipus")))
            {
                case 0:
                    slectedItem = "Alternative";
                    break;
                case 1:
                    slectedItem = "Classic";
                    break;
                case 2:
                    slectedItem = "Iron";
                    break;
                case 3:
                    slectedItem = "Rustic";
                    break;
                case 4:
                    slectedItem = "Simple";
                    break;

            }

        }
        else
        {
            slectedItem = "Classic";
        }
    }
   
    //LovagXLerpSzam Mozgato Cuccak
    // Update is called once per frame

    void Update()
    {
        // Each step moves X by whole pixels, and the last one by no more than the remainder, so a
        // 500 remainder moves X by exactly 500 and the rounding below keeps X where it is.
        float Lepes = Mathf.Round(Time.deltaTime * 1000);
        // Trace at about 60 frames per second, where Lepes is 17: a 500 remainder takes 29 steps
        // of 17 (493 px), then a step of 7, and leaves -10, which the next frame resets to 0. At
        // about 1000 px per second a page slide lasts near 0.5 s, the same as the swipe cooldown.
        if (LovagXLerpSzam > 0)
        {
            LovagX += Mathf.Min(Lepes, LovagXLerpSzam); LovagXLerpSzam -= Lepes;
        }
        else
        {
            LovagXLerpSzam = 0;
            LovagX = Mathf.Round(LovagX);
        }
        if (BastyaXLerpSzam > 0)
        {
            BastyaX += Mathf.Min(Lepes, BastyaXLerpSzam); BastyaXLerpSzam -= Lepes;
        }
        else
        {
            BastyaXLerpSzam = 0;
            BastyaX = Mathf.Round(BastyaX);
        }
        if (FutoXLerpSzam > 0)
        {
            FutoX += Mathf.Min(Lepes, FutoXLerpSzam); FutoXLerpSzam -= Lepes;
        }
        else
        {
            FutoXLerpSzam = 0;
            FutoX = Mathf.Round(FutoX);
        }
        if (VezerXLerpSzam > 0)
        {
            VezerX += Mathf.Min(Lepes, VezerXLerpSzam); VezerXLerpSzam -= Lepes;
        }
        else
        {
            VezerXLerpSzam = 0;
            VezerX = Mathf.Round(VezerX);
        }




        ////LovagXLerpSzamN Mozgato Cuccak
        if (LovagXLerpSzamN > 0)
        {
            // The N remainders run the same way in the other direction; when both kinds are
            // pending in one frame their steps cancel out.
            LovagX -= Mathf.Min(Lepes, LovagXLerpSzamN); LovagXLerpSzamN -= Lepes;
        }
        else
        {
            LovagXLerpSzamN = 0;
            LovagX = Mathf.Round(LovagX);
        }
        if (BastyaXLerpSzamN > 0)
        {
            BastyaX -= Mathf.Min(Lepes, BastyaXLerpSzamN); BastyaXLerpSzamN -= Lepes;
        }
        else
        {
            BastyaXLerpSzamN = 0;
            BastyaX = Mathf.Round(BastyaX);
        }
        if (FutoXLerpSzamN > 0)
        {
            FutoX -= Mathf.Min(Lepes, FutoXLerpSzamN); FutoXLerpSzamN -= Lepes;
        }
        else
        {
            FutoXLerpSzamN = 0;
            FutoX = Mathf.Round(FutoX);
        }
        if (VezerXLerpSzamN > 0)
        {
            VezerX -= Mathf.Min(Lepes, VezerXLerpSzamN); VezerXLerpSzamN -= Lepes;
        }
        else
        {
            VezerXLerpSzamN = 0;
            VezerX = Mathf.Round(VezerX);
        }
        //Dragging to Work
        if (OptionsMenuMegnyilhat == false)
        {
            // The cooldown only counts down while the panel is closed, so time spent in options
            // doesn't use it up.
            if (VarakozasiIdo > 0)
            {
                VarakozasiIdo -= Time.deltaTime;
            }
            if (Input.touchCount > 0)
            {
                // Only the first touch is read.
                var touch = Input.GetTouch(0);

                if (touch.phase == TouchPhase.Moved)
                {
                    var deltaPosition = touch.deltaPosition;
                    // A finger move over 5 px in a frame turns a page, as a mouse drag does.
                    if (Mathf.Abs(deltaPosition.x) > 5)
                    {
                        Valtas = true;
                        // During the cooldown Valtas is still set but no direction is, so the
                        // block below just clears it.
                        if (VarakozasiIdo <= 0)
                        {
                            if (deltaPosition.x > 0)
                            {
                                VarakozasiIdo = .5f;
                                Jobbra = true;
                            }
                            if (deltaPosition.x < 0)
                            {
                                Balra = true;
                                VarakozasiIdo = .5f;
                            }
                        }

                    }


                }

            }
            // The press only records the start point; after that each frame is measured against
            // the previous one, so a slow drag under 5 px per frame never turns a page.
            if (Input.GetMouseButtonDown(0))
            {
                lastPos = Input.mousePosition;

            }
            else if (Input.GetMouseButton(0))
            {
                delta = Input.mousePosition - lastPos;
                if (Mathf.Abs(delta.x) > 5)
                {
                    Valtas = true;
                    if (VarakozasiIdo <= 0)
                    {
                        if (delta.x > 0)
                        {
                            VarakozasiIdo = .5f;
                            Jobbra = true;
                        }
                        if (delta.x < 0)
                        {
                            Balra = true;
                            VarakozasiIdo = .5f;
                        }
                    }

                }

                lastPos = Input.mousePosition;
            }
            ////BALRA RIGHT LOGICA/////

            if (Valtas == true)
            {
                // Balra moves one page forward up to page 3; a swipe past either end is dropped
                // but has still started the 0.5 s cooldown.
                if (Balra == true && OldalCounter != 3)
                {
                    OldalCounter += 1;


                    LovagXLerpSzam += 500;
                    BastyaXLerpSzam += 500;
                    VezerXLerpSzam += 500;
                    FutoXLerpSzam += 500;
                    Balra = false;
                    Valtas = false;
                }
                else if (Jobbra != true)
                {
                    // Reached when Balra was refused or never set, unless Jobbra still waits for
                    // the check below.
                    Balra = false;
                    Valtas = false;
                }

                // Jobbra steps back toward page 0 by queuing the N remainders.
                if (Jobbra == true && OldalCounter != 0)
                {
                    OldalCounter -= 1;
                    LovagXLerpSzamN += 500;
                    BastyaXLerpSzamN += 500;
                    VezerXLerpSzamN += 500;
                    FutoXLerpSzamN += 500;
                    Jobbra = false;
                    Valtas = false;

                }
                else if (Balra != true)
                {
                    Jobbra = false;
                    Valtas = false;
                }

            }
        }
        
    }


void OnGUI()
{
    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), AbszolultHatter);//Hatter
    // Drawn in both menu states, so scene 0 stays one tap away even with the panel open.
    if (GUI.Button(new Rect(0, 0, 75, 75), BackTexture))
    {
        AdatGyujto.NincsenKilepveAMenubol = 0;
        source.PlayOneShot(Click, 0.5f);
        Application.LoadLevel(0);
    }
    if (OptionsMenuMegnyilhat == true)
    {
        GUI.DrawTexture(new Rect(0 , 0, Screen.width, Screen.height), OptionsHattere);

        // Closing the panel also closes any open list and resets the guard, so the panel reopens
        // with both dropdowns collapsed.
        if (GUI.Button(new Rect((Screen.width - 100 ), 0 , 75, 75), BackTexture))
        {
            source.PlayOneShot(Click, 0.5f);
            OptionsMenuMegnyilhat = false;
            NoothingClickedYet = true ;
            editing = false;
            editing3 = false;

        }


        GUI.Label(new Rect(100 , 125 , 250, 40), "Package of Chess figures:" , MyStyle);
        GUI.Label(new Rect(100, 200 , 250, 40), "Block color :", MyStyle);


        if (GUI.Button(Box, slectedItem,Gomboknak))
        {
            // The guard keeps this list from opening while the other list is open.
            if (NoothingClickedYet == true)
            {
                editing = true;
                NoothingClickedYet = false;
            }
        }
        if (editing == true)
        {

            for (var i = 0; i < items.Length; i++)
            {
                // Item i is placed Box.height*(i+1)+10+5i below Box.y: with Box at y 130 and
                // height 50, item 0 sits at 190 and item 1 at 245.
                if (GUI.Button(new Rect(Box.x, Box.height * i + Box.y + Box.height + 10 + (i * 5), Box.width, Box.height), items[i],Gomboknak))
                {
                    source.PlayOneShot(Click, 0.5f);
                    slectedItem = items[i];
                    editing = false;

                    // Each name maps to the index Start reads back from SakkTipus and is stored
                    // both in PlayerPrefs and in AdatGyujto.SakkTipus; a name outside these five
                    // changes neither.
                    if (slectedItem == "Alternative")
                    {
                        source.PlayOneShot(Click, 0.5f);
                        AdatGyujto.SakkTipus= 0;
                        PlayerPrefs.SetString("SakkTipus", "0");
                    }
                    if (slectedItem == "Classic")
                    {
                        source.PlayOneShot(Click, 0.5f);
                        AdatGyujto.SakkTipus = 1;
                        PlayerPrefs.SetString("SakkTipus", "1");
                    }
                    if (slectedItem == "Iron")
                    {
                        source.PlayOneShot(Click, 0.5f);
                        AdatGyujto.SakkTipus = 2;
                        PlayerPrefs.SetString("SakkTipus", "2");
                    }
                    if (slectedItem == "Rustic")
                    {
                        source.PlayOneShot(Click, 0.5f);
                        AdatGyujto.SakkTipus = 3;
                        PlayerPrefs.SetString("SakkTipus", "3");
                    }
                    if (slectedItem == "Simple")
                    {
                        source.PlayOneShot(Click, 0.5f);
                        AdatGyujto.SakkTipus = 4;
                        PlayerPrefs.SetString("SakkTipus", "4");
                    }
                    
                    NoothingClickedYet = true;
                }
            }
        }
        // The second dropdown is drawn only while the first list is closed, since that list covers
        // its place.
        if (editing == false)
        {

                if (GUI.Button(Box3, slectedItem3,Gomboknak))
                {
                    if (NoothingClickedYet == true)
                    {
                        editing3 = true;
                        NoothingClickedYet = false;
                    }

                }


                if (editing3 == true)
                {

                    for (var i = 0; i < items3.Length; i++)
                    {
                        // Same spacing from Box3: item 0 sits at y 260 and item 1 at 315.
                        if (GUI.Button(new Rect(Box3.x, Box3.height * i + Box3.y + Box3.height + 10 + (i * 5), Box3.width, Box3.height), items3[i],Gomboknak))

                        {
                            source.PlayOneShot(Click, 0.5f);
                            slectedItem3 = items3[i];
                            editing3 = false;

                            // Basic, Green and Blue store 0, 1 and 2 under Zene, the mapping Start
                            // uses to rebuild the label.
                            if (slectedItem3 == "Basic")
                           {
                                source.PlayOneShot(Click, 0.5f);
                               PlayerPrefs.SetString("Zene", "0"); AdatGyujto.ZeneTipus = 0;

                           }
                         if (slectedItem3 == "Green")
                         {
                             source.PlayOneShot(Click, 0.5f);
                             
                           AdatGyujto.ZeneTipus = 1; PlayerPrefs.SetString("Zene", "1");
                         }
                         if (slectedItem3 == "Blue")
                         {
                             source.PlayOneShot(Click, 0.5f);
                           AdatGyujto.ZeneTipus = 2; PlayerPrefs.SetString("Zene", "2");
                         }
                          
                            NoothingClickedYet = true;

                        }
                    }
                }
            
        }



    }

    // The piece buttons and the options button appear only while the panel is closed.
    if (OptionsMenuMegnyilhat == false)
    {
        if (GUI.Button(new Rect(0, Screen.height - 80, 80, 80), OptionsHAtter))
        {
            source.PlayOneShot(Click, 0.5f);
            OptionsMenuMegnyilhat = true;
        }
        // The position is the screen center minus the current offset, so the slide computed in
        // Update moves the buttons here.
        if (GUI.Button(new Rect(((Screen.width / 2) - LovagX), ((Screen.height / 2) - LovagY), PadVagyTelo,PadVagyTelo), Lo))
        {
            source.PlayOneShot(Click, 0.5f);
            AdatGyujto.NincsenKilepveAMenubol = 2;
            Application.LoadLevel(2);
            // AdatGyujto fields are reached through the type, so they are static and stay set
            // across the scene change.
            AdatGyujto.KnightKivalasztva = true;


        }
        if (GUI.Button(new Rect(((Screen.width / 2) - BastyaX), ((Screen.height / 2) - BastyaY), PadVagyTelo,PadVagyTelo), Bastya))
        {
            source.PlayOneShot(Click, 0.5f);
            AdatGyujto.NincsenKilepveAMenubol = 2;
            Application.LoadLevel(2);
            AdatGyujto.RookKivalasztva = true;
        }
        if (GUI.Button(new Rect(((Screen.width / 2) - FutoX), ((Screen.height / 2) - FutoY),PadVagyTelo,PadVagyTelo ), Futo))
        {
            source.PlayOneShot(Click, 0.5f);
            AdatGyujto.NincsenKilepveAMenubol = 2;
            Application.LoadLevel(2);
            AdatGyujto.BishopKivalasztva = true;
        }
        if (GUI.Button(new Rect(((Screen.width / 2) - VezerX), ((Screen.height / 2) - VezerY), PadVagyTelo,PadVagyTelo), Vezer))
        {
            source.PlayOneShot(Click, 0.5f);
            AdatGyujto.NincsenKilepveAMenubol = 2;
            Application.LoadLevel(2);
            AdatGyujto.QueenKivalasztva = true;

        }
    }

}
}
