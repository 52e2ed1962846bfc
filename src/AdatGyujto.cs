/*
 * Keeps the game's shared state in static fields and loads the saved settings and the stage lists
 * when the scene starts. Start reads the PlayerPrefs for the device layout, music, graphics and
 * chess piece, and loads one stage list per piece from Resources. Update sets label positions,
 * checks whether the last stage is reached and copies the list sizes into the static stage counts.
 * When a stage is won, OnGUI draws the result panel, and its buttons switch scenes. They also save
 * the best steps, time and stars for each piece and stage through SaveTheRecord or
 * SaveTheRecordAfterChange.
 */
using UnityEngine;
using System.Collections.Generic;

//Description: Egy központi helyen tárolja a játékmenet legtöbb fontosabb adatát.. Illetve
//itt toltom be első reseten a mentett adatokat is
public class AdatGyujto : MonoBehaviour
{
    /// <summary>
    /// Picture drawn in the middle of the screen, behind the buttons and the labels, once the stage
    /// is won.
    /// </summary>
    public Texture2D NyeresHattere;
    public Texture2D NewRecord;
    /// <summary>
    /// Drawn over the whole screen before the win panel, so the panel covers the game scene.
    /// </summary>
    public Texture2D Sotetitett;
    public Texture2D UjraGomb;
    public Texture2D KovetkezoGomb;
    public Texture2D BackGomb;
    /// <summary>
    /// Taken from this GameObject in Start and used for the click sound of every win-panel button.
    /// </summary>
    AudioSource source;
    public AudioClip Click;
    //Ezt fogom eltárolni a mentésre
    public static int HanyasPalya = 0;
    //Ezt fogomm eltárolni a mentésre
    public static bool KnightKivalasztva = false;
    /// <summary>
    /// Only one of the four piece flags is expected to be true. If several are set, the key code
    /// below uses the last in the order Knight, Rook, Bishop, Queen.
    /// </summary>
    public static bool QueenKivalasztva = false;
    public static bool BishopKivalasztva = false;
    public static bool RookKivalasztva = false;
    //Mi a mentett sakk figura
    public static int SakkTipus = 1;
    /// <summary>
    /// Start overwrites this from the "Grafika" PlayerPrefs value, or with 0 if the value is
    /// missing.
    /// </summary>
    public static int Grafika = 0;
    public static int ZeneTipus = 0;
    //hány darab pályája van a sakkfigurának
    public static int LovagPalya = 0;
    public static int BastyaPalya = 0;
    public static int FutoPalya = 0;
    public static int VezerPalya = 0;
    /// <summary>
    /// One line of the KnightStages text per entry. Szamlalo2 holds Queen, Szamlalo3 Bishop and
    /// Szamlalo4 Rook. HanyasPalya is compared with Count - 1, so stage indices start at 0.
    /// </summary>
    public List<string> Szamlalo1 = new List<string>();
    public List<string> Szamlalo2 = new List<string>();
    public List<string> Szamlalo3 = new List<string>();
    public List<string> Szamlalo4 = new List<string>();
    /// <summary>
    /// Seconds that Update waits before it copies the list sizes into the static stage counts.
    /// </summary>
    float visszasz = 0.2f;
    //Ezt kapcsolom be hogy a jatek folyamán megjelenjen elött a textura a hatter helyett
    public static int CameraBeallit = 0;
    //Nem a főmenübe vagyunk
    public static bool KameraOrtoNem = true;
    //Ha valaki épp mozog abban az esetben kikapcsilom a kamermérsegélt
    public static bool PlayerISMoving = false;
    //Nem nyert pályán vagyunk
    public static bool NotWonTheStage = true;
    //Elmozgattam e már valamitk
    public static bool MozgasTiltva = false;
    //mozgatás helye
    public static Vector3 LepesHelye = new Vector3(0, 0, 0);
    //Ha nincs kilépve a menübe, ha 0
    public static int NincsenKilepveAMenubol = 0;
    //Melyik mozgammal írta át
    public static int HonnantolLeszAdvanced = 0;
    /// <summary>
    /// Style for the step and time labels of the win panel.
    /// </summary>
    public GUIStyle MyStile2;
    //Elérte a megfelelő pályát e
    //EZt fogom mentem
    public static bool ElerteAMaxot = false;
    /// <summary>
    /// Set to true only when Next is pressed on the last stage of the chosen piece.
    /// </summary>
    public static bool Katt = false;
    /// <summary>
    /// Y position of the step labels. MasodikHelyEgy is the y position of the time labels. Both
    /// depend on the saved "TabletVagyTelo" value.
    /// </summary>
    public float MasodikHelyKetto = 0.0f;
    public float MasodikHelyEgy = 0.0f;
    //Start is called before the first frame update
    //Átállítom hogy honnan olvasom be a ttxt-t
    void Start()
    {
        // An empty or missing "TabletVagyTelo" value falls through to the phone layout. Any value
        // other than "0" or "1" leaves both positions at 0.
        if (PlayerPrefs.GetString("TabletVagyTelo").Length > 0)
        {
            if (PlayerPrefs.GetString("TabletVagyTelo") == "0")
            {
                MasodikHelyEgy = 185.0f;
                MasodikHelyKetto = 240.0f;
            }
            if (PlayerPrefs.GetString("TabletVagyTelo") == "1")
            {
                MasodikHelyEgy = 265.0f;
                MasodikHelyKetto = 305.0f;
            }
        }
        else
        {
            //Telefon
            MasodikHelyEgy = 185.0f;
            MasodikHelyKetto = 240.0f;
        }
        // The four loads must come before Update reads the list sizes. Each call appends to its
        // list, so a second call would duplicate the stages.
        source = GetComponent<AudioSource>();
        //Ez tölti be a PalyaSzamlalo1 value-t ezzel számítom ki hogy hány darab pályával rendelkezik amit elérhet az acatboard

        LoadingMapTextFileKnight();
        LoadingMapTextFileQueen();
        LoadingMapTextFileBishop();
        LoadingMapTextFileRook();

        // Each setting is stored as a string. A missing value keeps the default, while a value
        // that int.Parse cannot read throws.
        if (PlayerPrefs.GetString("Zene").Length > 0)
        {
            ZeneTipus = int.Parse(PlayerPrefs.GetString("Zene"));
        }
        else
        {
            ZeneTipus = 0;
        }
        if (PlayerPrefs.GetString("Grafika").Length > 0)
        {
            Grafika = int.Parse(PlayerPrefs.GetString("Grafika"));
        }
        else
        {
            Grafika = 0;
        }
        if (PlayerPrefs.GetString("SakkTipus").Length > 0)
        {
            SakkTipus = int.Parse(PlayerPrefs.GetString("SakkTipus"));
        }
        else
        {
            SakkTipus = 1;
        }
    }

    //Update is called once per frame
    void Update()
    {
        //MondjukX a max kilepveAMenubol
        //Majd az XY[-1-et ellenorzom hogy elértem e a pálya maxpntját
        if (HanyasPalya == Szamlalo1.Count - 1)
        {
            ElerteAMaxot = true;
        }
        else
        {
            ElerteAMaxot = false;
        }
        // These positions run on every frame and replace the ones Start set. For example, the
        // phone time label moves from 185 to 190 after the first frame.
        if (PlayerPrefs.GetString("TabletVagyTelo").Length > 0)
        {
            if (PlayerPrefs.GetString("TabletVagyTelo") == "0")
            {
                MasodikHelyEgy = 190.0f;
                MasodikHelyKetto = 235.0f;
            }
            if (PlayerPrefs.GetString("TabletVagyTelo") == "1")
            {
                MasodikHelyEgy = 260.0f;
                MasodikHelyKetto = 305.0f;
            }
        }
        else
        {
            //Telefon
            MasodikHelyEgy = 190.0f;
            MasodikHelyKetto = 235.0f;
        }
        //Idő számlálás
        if (visszasz > 0)
        {
            visszasz -= Time.deltaTime;
        }
        // Once the delay has passed, the counts are copied again on every frame. Later changes to
        // the lists therefore reach the static counts too.
        if (visszasz <= 0)
        {
            LovagPalya = Szamlalo1.Count;
            BastyaPalya = Szamlalo4.Count;
            FutoPalya = Szamlalo3.Count;
            VezerPalya = Szamlalo2.Count;
        }
    }
    /// <summary>
    /// Bekapcsolom, ha nyert
    /// új game object, ha nyert csupán csak ide van csatolva
    /// </summary>
    void OnGUI()
    {
        //Ha nyertunk, akkro aktív lesz egy Gameobject
        if (NotWonTheStage == false)
        {
            // GUI.DrawTexture with the full screen size, so the darkening covers the whole game
            // view.
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Sotetitett);
            GUI.DrawTexture(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), NyeresHattere);
            //Ugyanaz a bekapcsolt GameObject, csupán egy script van rajta, ami plusszba csinálja azt hogy a visszaszamlálás újraindul
            if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 + 100, 75, 75), UjraGomb))
            {
                NotWonTheStage = true;
                Application.LoadLevel(3);

                //Innen meghívom a Midpointos scriptet
                GameObject Midpont = GameObject.FindGameObjectWithTag("Midpoint");
                // The object tagged "Midpoint" must exist, otherwise FindGameObjectWithTag returns
                // null and the SendMessage call throws.
                Midpont.SendMessage("SetupAgain", 0.2f);
                SaveTheRecord();
                //Listek kitorlese
                Spawner.Teleportok.Clear();
                Spawner.Kapcsolok.Clear();
                source.PlayOneShot(Click, 0.5f);

            }
            if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 50, 100, 100), KovetkezoGomb))
            {
                source.PlayOneShot(Click, 0.5f);
                NotWonTheStage = true;

                GameObject Midpont = GameObject.FindGameObjectWithTag("Midpoint");
                Midpont.SendMessage("SetupAgain", 0.2f);
                Spawner.Teleportok.Clear();
                Spawner.Kapcsolok.Clear();
                // Each piece checks its own list: Knight Szamlalo1, Rook Szamlalo4, Bishop
                // Szamlalo3, Queen Szamlalo2. On that list's last index, Next goes to scene 2
                // instead of another stage.
                if (KnightKivalasztva == true && HanyasPalya == Szamlalo1.Count - 1)
                {
                    //Ha elértük a pálya végét
                    Katt = true;
                    Debug.Log("UtolsoPalyaTovabb");
                    Application.LoadLevel(2);
                    SaveTheRecord();
                }
                else if (RookKivalasztva == true && HanyasPalya == Szamlalo4.Count - 1)
                {
                    //Ha elértük a pálya végét
                    Debug.Log("UtolsoPalyaTovabb");
                    Katt = true;
                    Application.LoadLevel(2);
                    SaveTheRecord();
                }
                else if (BishopKivalasztva == true && HanyasPalya == Szamlalo3.Count - 1)
                {
                    //Ha elértük a pálya végét
                    Debug.Log("UtolsoPalyaTovabb");
                    Katt = true;
                    Application.LoadLevel(2);
                    SaveTheRecord();
                }
                else if (QueenKivalasztva == true && HanyasPalya == Szamlalo2.Count - 1)
                {
                    //Ha elértük a pálya végét
                    Debug.Log("UtolsoPalyaTovabb");
                    Katt = true;
                    Application.LoadLevel(2);
                    SaveTheRecord();
                }
                else
                {
                    // HanyasPalya is raised before the save, so SaveTheRecordAfterChange subtracts
                    // 1 to store the stage that was just won. Example: win stage 4 → HanyasPalya 5
                    // → the key uses stage 4.
                    HanyasPalya++;
                    Application.LoadLevel(3);
                    SaveTheRecordAfterChange();
                }
            }
            if (GUI.Button(new Rect(Screen.width / 2 + 125, Screen.height / 2 + 100, 75, 75), BackGomb))
            {
                // Back to scene 2 with NincsenKilepveAMenubol set to 2, then the same reset and
                // save as Restart.
                NincsenKilepveAMenubol = 2;
                source.PlayOneShot(Click, 0.5f);
                Application.LoadLevel(2);
                NotWonTheStage = true;
                //Innen meghívom a Midpointos scriptet
                GameObject Midpont = GameObject.FindGameObjectWithTag("Midpoint");
                Midpont.SendMessage("SetupAgain", 0.2f);
                SaveTheRecord();
                //Listek kitorlese
                Spawner.Teleportok.Clear();
                Spawner.Kapcsolok.Clear();
            }

            // Builds the PlayerPrefs key the same way as the save methods: the piece name, a tab
            // and the stage number, for example "Knight\t5". With no piece flag set, the key is
            // only the number.
            string FiguraNeve = string.Empty;
            if (KnightKivalasztva == true)
            {
                FiguraNeve = "Knight" + "\t";
            }
            if (RookKivalasztva == true)
            {
                FiguraNeve = "Rook" + "\t";
            }
            if (BishopKivalasztva == true)
            {
                FiguraNeve = "Bishop" + "\t";
            }
            if (QueenKivalasztva == true)
            {
                FiguraNeve = "Queen" + "\t";
            }
            string MelyikPalya = string.Empty + HanyasPalya;

            string PalyaSzovege = FiguraNeve + MelyikPalya;
            // A saved value looks like "Knight\t5\t12\t3.5\t3", so the split gives the name, the
            // stage, the steps in [2], the time in [3] and the stars in [4].
            string[] Rekord = PlayerPrefs.GetString(PalyaSzovege).Split('\t');
            //LepesCounter, Lepesszam MostaniLepesSzam Ido MostaniIdo
            GUI.Label(new Rect(Screen.width / 2 - 60, MasodikHelyKetto, 100, 25), Spawner.CurrentLepesSzamlalo.ToString() + "step(s)", MyStile2);
            GUI.Label(new Rect(Screen.width / 2 - 60, MasodikHelyEgy, 100, 25), Spawner.Timer.ToString() + " s", MyStile2);
            if (PlayerPrefs.GetString(PalyaSzovege).Length > 0)
            {
                GUI.Label(new Rect(Screen.width / 2 + 75, MasodikHelyKetto, 100, 25), Rekord[2] + "step(s)", MyStile2);
                GUI.Label(new Rect(Screen.width / 2 + 75, MasodikHelyEgy, 100, 25), Rekord[3] + " s", MyStile2);
                // Fewer steps mark a new record. With equal steps only, a shorter time also marks
                // one. For example, saved 12 steps in 4.0 s against 12 steps in 3.5 s draws
                // NewRecord.
                if (int.Parse(Rekord[2]) > Spawner.CurrentLepesSzamlalo)
                {
                    GUI.DrawTexture(new Rect(Screen.width / 2 + 25, Screen.height / 2 - 225, 200, 200), NewRecord);
                }
                else
                {
                    if (int.Parse(Rekord[2]) == Spawner.CurrentLepesSzamlalo)
                    {
                        if (float.Parse(Rekord[3]) > Spawner.Timer)
                        {
                            GUI.DrawTexture(new Rect(Screen.width / 2 + 25, Screen.height / 2 - 225, 200, 200), NewRecord);
                        }
                    }
                }
            }
            else
            {
                //ITT A TEXTURA
                GUI.DrawTexture(new Rect(Screen.width / 2 + 25, Screen.height / 2 - 225, 200, 200), NewRecord);
                GUI.Label(new Rect(Screen.width / 2 + 85, MasodikHelyEgy, 100, 25), "None", MyStile2);
                GUI.Label(new Rect(Screen.width / 2 + 85, MasodikHelyKetto, 100, 25), "None", MyStile2);
            }
        }
    }
    /// <summary>
    /// Reads the text asset from a Resources folder and adds each '\n'-separated piece to
    /// Szamlalo1. A trailing newline leaves an empty last entry, which also counts in Count. If the
    /// asset is missing, TxtFile is null and the .text access throws.
    /// </summary>
    void LoadingMapTextFileKnight()
    {
        TextAsset TxtFile = Resources.Load("KnightStages") as TextAsset;
        string[] Adatok = TxtFile.text.Split("\n"[0]);
        foreach (string element in Adatok)
        {
            Szamlalo1.Add(element);
        }
    }
    /// <summary>
    /// Same as the Knight loader, for QueenStages into Szamlalo2.
    /// </summary>
    void LoadingMapTextFileQueen()
    {
        TextAsset TxtFile = Resources.Load("QueenStages") as TextAsset;
        string[] Adatok = TxtFile.text.Split("\n"[0]);
        foreach (string element in Adatok)
        {
            Szamlalo2.Add(element);
        }
    }
    /// <summary>
    /// Same as the Knight loader, for BishopStages into Szamlalo3.
    /// </summary>
    void LoadingMapTextFileBishop()
    {
        TextAsset TxtFile = Resources.Load("BishopStages") as TextAsset;
        string[] Adatok = TxtFile.text.Split("\n"[0]);
        foreach (string element in Adatok)
        {
            Szamlalo3.Add(element);
        }
    }
    /// <summary>
    /// Same as the Knight loader, for RookStages into Szamlalo4.
    /// </summary>
    void LoadingMapTextFileRook()
    {
        TextAsset TxtFile = Resources.Load("RookStages") as TextAsset;
        string[] Adatok = TxtFile.text.Split("\n"[0]);
        foreach (string element in Adatok)
        {
            Szamlalo4.Add(element);
        }
    }
    /// <summary>
    /// Ezt fogom menteni, ez fog felelni azért hiogy a karkter, aki végig lett járva 
    /// x darab pályán, hány lépés alatt tette meg ezt
    /// </summary>
    void SaveTheRecord()
    {
        // Saves the result of the current HanyasPalya under a key such as "Knight\t5". It keeps
        // the better of the saved result and this run, and then zeroes the Spawner counter and
        // timer. The reset means it must run once per finished stage, after the run's values are
        // complete.
        string FiguraNeve = string.Empty;
        if (KnightKivalasztva == true)
        {
            FiguraNeve = "Knight" + "\t";
        }
        if (RookKivalasztva == true)
        {
            FiguraNeve = "Rook" + "\t";
        }
        if (BishopKivalasztva == true)
        {
            FiguraNeve = "Bishop" + "\t";
        }
        if (QueenKivalasztva == true)
        {
            FiguraNeve = "Queen" + "\t";
        }
        string MelyikPalya = string.Empty + HanyasPalya;
        //Átmeneti pont
        string DeAzErtekAmitIratok = "\t" + Spawner.CurrentLepesSzamlalo + "\t";
        string IdoSzovege = Spawner.Timer.ToString();
        string PalyaSzovege = FiguraNeve + MelyikPalya + DeAzErtekAmitIratok + IdoSzovege;
        //Indítókarakterlánc

        //Knight		5	112	0,5
        string PalyaSzovegeMindem = FiguraNeve + MelyikPalya;
        if (PlayerPrefs.GetString(PalyaSzovegeMindem) != null)
        {
            if (PlayerPrefs.GetString(PalyaSzovegeMindem).Length > 0)
            {
                //Ha nap megvan a neve ez legyen a string
                string[] Rekord = PlayerPrefs.GetString(PalyaSzovegeMindem).Split('\t');

                //Itt az eddig elért
                if (int.Parse(Rekord[2]) > int.Parse(DeAzErtekAmitIratok))
                {
                    // The new Rekord[2] keeps its surrounding tabs. The write below joins
                    // Rekord[1], Rekord[2] and Rekord[3] without extra tabs, which gives
                    // "Knight\t5\t10\t2.1\t3".
                    Rekord[2] = DeAzErtekAmitIratok;
                    Rekord[3] = IdoSzovege;
                    string MiAzErtek = string.Empty;
                    // Stars from the steps above Spawner.MaximumLepesSzamlalo: 0 or fewer over
                    // gives 3, 1–2 over gives 2, 3–4 over gives 1, 5 or more gives 0. Example: a
                    // maximum of 10 and 12 steps is 2 over, so "2".
                    if (int.Parse(DeAzErtekAmitIratok) - Spawner.MaximumLepesSzamlalo <= 0)
                    {
                        MiAzErtek = "3";
                    }
                    else
                    {
                        if (int.Parse(DeAzErtekAmitIratok) - Spawner.MaximumLepesSzamlalo < 3)
                        {
                            MiAzErtek = "2";
                        }
                        else if (int.Parse(DeAzErtekAmitIratok) - Spawner.MaximumLepesSzamlalo < 5)
                        {
                            MiAzErtek = "1";
                        }
                        else
                        {
                            MiAzErtek = "0";
                        }
                    }
                    Rekord[4] = MiAzErtek;
                    PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + Rekord[2] + Rekord[3] + "\t" + Rekord[4]);

                }
                else
                {
                    //Ha a lépesszám így is alacsoynabb akkor az időt kell vizsgálni
                    // When the saved step count is the same, the time is compared instead. A
                    // lower time replaces the saved time and keeps the saved star rating.
                    if (int.Parse(Rekord[2]) == int.Parse(DeAzErtekAmitIratok) && float.Parse(Rekord[3]) > float.Parse(IdoSzovege))
                    {
                        Rekord[3] = IdoSzovege;
                        PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + "\t" + Rekord[2] + "\t" + Rekord[3] + "\t" + Rekord[4]);
                    }
                    else
                    {
                        // A worse or equal run writes back the saved fields unchanged.
                        PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + "\t" + Rekord[2] + "\t" + Rekord[3] + "\t" + Rekord[4]);
                    }
                }
            }
            else
            {
                // First result for this key: the stars follow the same scale, from the live
                // Spawner step count.
                string MiAzErtek = string.Empty;
                if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo <= 0)
                {
                    MiAzErtek = "3";
                }
                else if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 3)
                {
                    MiAzErtek = "2";
                }
                else if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 5)
                {
                    MiAzErtek = "1";
                }
                else
                {
                    MiAzErtek = "0";
                }
                //Különben csak eltároltuk
                PalyaSzovege = PalyaSzovege + "\t" + MiAzErtek;
                PlayerPrefs.SetString(PalyaSzovegeMindem, PalyaSzovege);
            }
        }
        // The run counters are zeroed after every save, so the next stage starts from 0 steps and
        // 0 seconds.
        Spawner.Timer = 0;
        Spawner.CurrentLepesSzamlalo = 0;
    }
    void SaveTheRecordAfterChange()
    {
        // Same save as SaveTheRecord, for the stage before HanyasPalya. The Next button raises the
        // index before calling it.
        string FiguraNeve = string.Empty;
        if (KnightKivalasztva == true)
        {
            FiguraNeve = "Knight" + "\t";
        }
        if (RookKivalasztva == true)
        {
            FiguraNeve = "Rook" + "\t";
        }
        if (BishopKivalasztva == true)
        {
            FiguraNeve = "Bishop" + "\t";
        }
        if (QueenKivalasztva == true)
        {
            FiguraNeve = "Queen" + "\t";
        }
        // HanyasPalya was already increased, so the stage just finished is one lower. If
        // HanyasPalya is 0, the key gets -1.
        string MelyikPalya = string.Empty + (HanyasPalya - 1);
        //Átmeneti pont
        string DeAzErtekAmitIratok = "\t" + Spawner.CurrentLepesSzamlalo + "\t";
        string IdoSzovege = Spawner.Timer.ToString();
        string PalyaSzovege = FiguraNeve + MelyikPalya + DeAzErtekAmitIratok + IdoSzovege;
        //Indítókarakterlánc 
        string PalyaSzovegeMindem = FiguraNeve + MelyikPalya;
        if (PlayerPrefs.GetString(PalyaSzovegeMindem) != null)
        {
            if (PlayerPrefs.GetString(PalyaSzovegeMindem).Length > 0)
            {
                //Ha nap megvan a neve ez legyen a string
                string[] Rekord = PlayerPrefs.GetString(PalyaSzovegeMindem).Split('\t');

                //Itt az eddig elért
                if (int.Parse(Rekord[2]) > int.Parse(DeAzErtekAmitIratok))
                {
                    Rekord[2] = DeAzErtekAmitIratok;
                    Rekord[3] = IdoSzovege;
                    string MiAzErtek = string.Empty;
                    Debug.Log(Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo);
                    // This variant takes the star difference directly from
                    // Spawner.CurrentLepesSzamlalo rather than by parsing the tab-wrapped text. It
                    // gives the same number.
                    if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo <= 0)
                    {
                        MiAzErtek = "3";
                    }
                    else
                    {
                        if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 3)
                        {
                            MiAzErtek = "2";
                        }
                        else if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 5)
                        {
                            MiAzErtek = "1";
                        }
                        else
                        {
                            MiAzErtek = "0";
                        }
                    }
                    Rekord[4] = MiAzErtek;
                    // As in SaveTheRecord, the tabs kept inside Rekord[2] separate the stage,
                    // steps and time in the stored string.
                    PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + Rekord[2] + Rekord[3] + "\t" + Rekord[4]);

                }
                else
                {
                    //Ha a lépesszám így is alacsoynabb akkor az időt kell vizsgálni
                    if (int.Parse(Rekord[2]) == int.Parse(DeAzErtekAmitIratok) && float.Parse(Rekord[3]) > float.Parse(IdoSzovege))
                    {
                        Rekord[3] = IdoSzovege;
                        PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + "\t" + Rekord[2] + "\t" + Rekord[3] + "\t" + Rekord[4]);
                    }
                    else
                    {
                        // No improvement, so the saved fields are written back as they were.
                        PlayerPrefs.SetString(PalyaSzovegeMindem, Rekord[0] + "\t" + Rekord[1] + "\t" + Rekord[2] + "\t" + Rekord[3] + "\t" + Rekord[4]);
                    }
                }
            }
            else
            {
                string MiAzErtek = string.Empty; 
                Debug.Log(Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo);
                if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo <= 0)
                {
                    MiAzErtek = "3";
                }
                else if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 3)
                {
                    MiAzErtek = "2";
                }
                else if (Spawner.CurrentLepesSzamlalo - Spawner.MaximumLepesSzamlalo < 5)
                {
                    MiAzErtek = "1";
                }
                else
                {
                    MiAzErtek = "0";
                }
                //Különben csak eltároltuk
                PalyaSzovege = PalyaSzovege + "\t" + MiAzErtek;
                // First save for this stage key: piece, stage, steps, time and stars, each
                // separated by a tab.
                PlayerPrefs.SetString(PalyaSzovegeMindem, PalyaSzovege);
            }
        }
        // Zeroes the counters for the next stage, loaded by the Next button.
        Spawner.Timer = 0;
        Spawner.CurrentLepesSzamlalo = 0;
    }
}
