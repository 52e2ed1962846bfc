/*
 * Builds a chess-themed stage in the scene from one line of a text resource and tracks whether it
 * has been won. Start loads every line of the stage and step resources chosen by AdatGyujto's
 * piece flags. The first Update picks line AdatGyujto.HanyasPalya and splits it on commas; later
 * steps read counts and "x.y" cell coordinates from fixed positions in that line. Update then runs
 * a chain of one-shot steps, each gated by a bool flag and sometimes a short countdown: board
 * tiles, the main piece and pawns, teleporters, switches, and last the hand-off of coordinates
 * through the static Teleportok and Kapcsolok lists. Static fields share the pawn count, move
 * limit and timer with other code.
 */
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour {

    public GameObject BlackCube;
    public GameObject BlackTele;
    public GameObject BlackTeleV;   //Virtual Telepoter
    public GameObject BlackKapcs;
    public GameObject BlackKapcsV;
    public GameObject WhiteCube;
    public GameObject WhiteTele;
    public GameObject WhiteTeleV;   //Virtual Telepoter
    public GameObject WhiteKapcs;
    public GameObject WhiteKapcsV;
    /// <summary>
    /// Any Inspector value is replaced in Start by the first object tagged "Saver"; nothing else in
    /// this class reads it.
    /// </summary>
    public GameObject Saver;
    /// <summary>
    /// Comma-separated fields of the current stage line: [1] camera setting, [2] teleporter count
    /// T, [3] switch count K, [4] pawn count P, [5..4+K] the size of each switch group. After these
    /// come the plain tile cells, then T source/destination cell pairs, then the switch groups (as
    /// many entries as the sizes add up to), then one main-piece cell, and P pawn cells at the very
    /// end. Cells are "x.y" integer pairs.
    /// </summary>
    public string[] PalyaAdatok;

    /// <summary>
    /// Comma-separated fields of the matching line in the step resource; only index 1 is read, as
    /// the move limit.
    /// </summary>
    public string[] PalyaLepes;
    /// <summary>
    /// Loads all stage and step lines for the selected piece type; parsing a single line is left to
    /// the first Update. If more than one flag is set, the lines of each are appended to the same
    /// lists in the order below, and Miez keeps the value from the last stage loader that ran.
    /// </summary>
    void Start () 
    {
        // The win sound plays through this component, so the GameObject needs an AudioSource;
        // without one, the PlayOneShot call in Update throws.
        source = GetComponent<AudioSource>();
        Saver = GameObject.FindGameObjectWithTag("Saver");
        if (AdatGyujto.KnightKivalasztva)
        {
            LoadingMapTextFileKnight();
            LoadingMapLepesKnight();

        }
        if (AdatGyujto.QueenKivalasztva)
        {
            LoadingMapTextFileQueen();
            LoadingMapLepesQueen();
        }
        if (AdatGyujto.BishopKivalasztva)
        {
            LoadingMapTextFileBishop();
            LoadingMapLepesBishop();
        }
        if (AdatGyujto.RookKivalasztva)
        {
            LoadingMapTextFileRook();
            LoadingMapLepesRook();
        }
    }
	

	/// <summary>
	/// Each step below clears its own flag after running, so it spawns only once per Spawner
	/// instance. The line parse must stay first, because every later step in the same frame reads
	/// PalyaAdatok. The teleporter and switch hand-offs wait 0.3 s after their spawns, through
	/// PleaseWaitForTheSpawn and PleaseWaitForTheKapcs.
	/// </summary>
	void Update () 
    {

        // Win sound: Lejatszva is armed while pawns remain, and varakoztatas counts down on every
        // frame with no pawns. If the static count is 0 when the scene starts, the countdown also
        // runs during the 0.1 s setup delay, which leaves about 0.4 s after the last pawn goes.
        // Once varakoztatas drops below zero the sound plays once and Lejatszva is cleared.
        // varakoztatas is never reset, so after a later re-arm the sound plays on the first frame
        // with no pawns.
        if (JelenlegiParasztokSzama > 0) Lejatszva = true;
        if (varakoztatas < 0 && Lejatszva)  {  source.PlayOneShot(WinSound, 0.2f);     Lejatszva = false; }
        if (JelenlegiParasztokSzama <= 0) varakoztatas -=   Time.deltaTime;
        if (MegnemLettBeolvasva == true)
        {
            // HanyasPalya must be a valid index into both lists. A trailing newline in a resource
            // adds an empty last line. Entries keep any '\r' from CRLF files, which int.Parse's
            // default style accepts as trailing whitespace.
            PalyaAdatok = OsszesAdat[AdatGyujto.HanyasPalya].Split(new char[] { ',' });
            MegnemLettBeolvasva = false;
            PalyaLepes = LepesSzamok[AdatGyujto.HanyasPalya].Split(new char[] { ',' });
        }
        if (TimerStopped == false)
        {
            Timer += Time.deltaTime;
        }
        // The pawn count is loaded only after WaitForSetup runs out (0.1 s by default, or the
        // delay given to SetupAgain). From then on, a count of zero ends the stage on every frame:
        // it stops the timer, sets AdatGyujto.NotWonTheStage to false and sets KameraOrtoNem to
        // true. A line whose field 4 is 0 therefore ends the stage as soon as the delay elapses.
        if (WaitForSetup > 0) WaitForSetup -= Time.deltaTime;
        if (WaitForSetup <= 0)
        {
            if (ParasztokSzamaAdded)
            {
                JelenlegiParasztokSzama =  int.Parse(PalyaAdatok[4]);
                ParasztokSzamaAdded = false;
            }
            if (JelenlegiParasztokSzama == 0)
            {
                TimerStopped = true;
                AdatGyujto.NotWonTheStage = false;
                AdatGyujto.KameraOrtoNem = true;

            }
        }
        // Each countdown starts only after its spawn step has run and cleared its flag, which
        // gives the spawned objects some frames to exist before the hand-offs below read
        // Teleportok and Kapcsolok.
        if (PleaseWaitForTheSpawn > 0 && KiegDarabokSpawnolnak == false) PleaseWaitForTheSpawn -= Time.deltaTime;
        if (PleaseWaitForTheKapcs > 0 && SpawnolniAKapcsolosokat == false) PleaseWaitForTheKapcs -= Time.deltaTime;
        if (CameraAdjust == true)
        {
            // Camera setting from field 1, copied to AdatGyujto once.
            AdatGyujto.CameraBeallit = int.Parse(PalyaAdatok[1]);
            CameraAdjust = false;
        }
        // Adds up the K switch group sizes at [5..4+K], once. OsszKapcsolos is not cleared first,
        // so any Inspector value is added in.
        if (SzamolasKapcsolosLefuttatva == false)
        {
            for (int i = 0; i < int.Parse(PalyaAdatok[3]); i++)//Ez a kapcsolok skálázására lesz
            {
                OsszKapcsolos += int.Parse(PalyaAdatok[5 + i]);
            }
            SzamolasKapcsolosLefuttatva = true;
        }
        // Counts the fields after the five header fields that are not plain tiles, so Length -
        // SimakSzamai is 5 plus the tile count. Example: T=1, K=1, one group of size 3, P=2 and 4
        // tiles give 18 fields, and SimakSzamai = 2+3+2+1+1 = 9. The loop below then runs i = 5..8
        // and reads tiles at 6..9.
        SimakSzamai = int.Parse(PalyaAdatok[2])*2 + OsszKapcsolos + int.Parse(PalyaAdatok[4]) + 1 + int.Parse(PalyaAdatok[3]);// SimakSzamai 

        if (NotYet == true)
        {
            // Move limit from the step line; it sits inside the one-time block, so it is set only
            // once.
            MaximumLepesSzamlalo = int.Parse(PalyaLepes[1]);
            // i starts at 5 and each cell is read at i+K, which skips the K size fields. On the
            // last tile, SimaVege becomes the index just past the tiles, where the teleporter
            // pairs start (10 in the example above). With no tiles the loop never runs and
            // SimaVege keeps its previous value.
            for (int i = 5; i < (PalyaAdatok.Length - SimakSzamai); i++)
            {
                EgyIdezes = true;
                string[] seged = PalyaAdatok[i + int.Parse(PalyaAdatok[3])].Split(new char[] { '.' });
                if (i == (PalyaAdatok.Length - SimakSzamai -1 ))
                {
                    SimaVege = i + int.Parse(PalyaAdatok[3]) + 1   ;
                 }
                // Cell "x.y" maps to world x = 2x, z = -2y, at height 100. An even x+y gets the
                // black prefab and an odd one the white prefab, so colours alternate like a
                // chessboard.
                Vector3 spawnVector = new Vector3(int.Parse(seged[0]) * 2, 100, int.Parse(seged[1]) * -2);
                if (EgyIdezes == true)
                {
                    if((int.Parse(seged[0]) + int.Parse(seged[1])) % 2 == 0 )
                    {
                        Instantiate(BlackCube, spawnVector, gameObject.transform.rotation);
                    }
                    else
                    {
                         Instantiate(WhiteCube, spawnVector, gameObject.transform.rotation);
                    }
                    EgyIdezes = false;

                }

            }

            // Miez picks the second letter of the prefab field (1 from the Knight loader gives L,
            // 2 Rook gives B, 3 Bishop gives F, 4 Queen gives V). AdatGyujto.SakkTipus picks the
            // first letter (0 A, 1 C, 2 P, 3 R, 4 S). One prefab is spawned at the cell P+1 from
            // the end; values outside these ranges spawn nothing.
            switch (Miez)
            {
                case 1:
                    if (AdatGyujto.SakkTipus == 0)
                    {
                        // In the 18-field example with P=2, this reads index 18 - 3 = 15.
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(AL, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 1)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(CL, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 2)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4])+1)].Split(new char[] { '.' });
                        Instantiate(PL, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 3)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(RL, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 4)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(SL, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    break;
                case 2:
                    if (AdatGyujto.SakkTipus == 0)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(AB, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 1)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(CB, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 2)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length -(int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(PB, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 3)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(RB, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 4)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(SB, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    break;
                case 3:
                    if (AdatGyujto.SakkTipus == 0)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(AF, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 1)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(CF, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 2)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(PF, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 3)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(RF, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 4)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(SF, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    break;
                case 4:
                    if (AdatGyujto.SakkTipus == 0)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4])+1)].Split(new char[] { '.' });
                        Instantiate(AV, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 1)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(CV, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 2)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(PV, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 3)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(RV, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    if (AdatGyujto.SakkTipus == 4)
                    {
                        string[] kiralyvectorspawn = PalyaAdatok[PalyaAdatok.Length - (int.Parse(PalyaAdatok[4]) + 1)].Split(new char[] { '.' });
                        Instantiate(SV, new Vector3(int.Parse(kiralyvectorspawn[0]) * 2, 100, int.Parse(kiralyvectorspawn[1]) * 2), gameObject.transform.rotation);
                    }
                    break;
                default:

                    break;

            }
            // Spawns P pawns of the SakkTipus family, reading cells backwards from the last field,
            // so pawn 0 comes from the final entry. ParasztLeIdezve keeps a second family from
            // also spawning. If SakkTipus is outside 0..4, no pawns spawn, and NotYet still closes
            // the block.
            if (AdatGyujto.SakkTipus == 0 && ParasztLeIdezve == false)
            {
                for (int paraszt = 0; paraszt < int.Parse(PalyaAdatok[4]); paraszt++)
                {
                    string[] vector = PalyaAdatok[PalyaAdatok.Length - (1 + paraszt)].Split(new char[] { '.' });

                    Instantiate(AP, new Vector3(int.Parse(vector[0]) * 2, 100, int.Parse(vector[1]) * 2), gameObject.transform.rotation);

                }
                ParasztLeIdezve = true;
            }
            if (AdatGyujto.SakkTipus == 1 && ParasztLeIdezve == false)
            {
                for (int paraszt = 0; paraszt < int.Parse(PalyaAdatok[4]); paraszt++)
                {
                    string[] vector = PalyaAdatok[PalyaAdatok.Length - (1 + paraszt)].Split(new char[] { '.' });

                    Instantiate(CP, new Vector3(int.Parse(vector[0]) * 2, 100, int.Parse(vector[1]) * 2), gameObject.transform.rotation);



                }
                ParasztLeIdezve = true;
            }
            if (AdatGyujto.SakkTipus == 2 && ParasztLeIdezve == false)
            {
                for (int paraszt = 0; paraszt < int.Parse(PalyaAdatok[4]); paraszt++)
                {
                    string[] vector = PalyaAdatok[PalyaAdatok.Length - (1 + paraszt)].Split(new char[] { '.' });

                    Instantiate(PP, new Vector3(int.Parse(vector[0]) * 2, 100, int.Parse(vector[1]) * 2), gameObject.transform.rotation);
                }
                ParasztLeIdezve = true;
            }
            if (AdatGyujto.SakkTipus == 3 && ParasztLeIdezve == false)
            {
                for (int paraszt = 0; paraszt < int.Parse(PalyaAdatok[4]); paraszt++)
                {
                    string[] vector = PalyaAdatok[PalyaAdatok.Length - (1 + paraszt)].Split(new char[] { '.' });

                    Instantiate(RP, new Vector3(int.Parse(vector[0]) * 2, 100, int.Parse(vector[1]) * 2), gameObject.transform.rotation);
                }
                ParasztLeIdezve = true;
            }
            if (AdatGyujto.SakkTipus == 4 && ParasztLeIdezve == false)
            {
                for (int paraszt = 0; paraszt < int.Parse(PalyaAdatok[4]); paraszt++)
                {
                    string[] vector = PalyaAdatok[PalyaAdatok.Length - (1 + paraszt)].Split(new char[] { '.' });

                    Instantiate(SP, new Vector3(int.Parse(vector[0]) * 2, 100, int.Parse(vector[1]) * 2), gameObject.transform.rotation);
                }
                ParasztLeIdezve = true;
            }
            // Closes the tile, main-piece and pawn block for good; nothing in this class sets
            // NotYet back to true.
            NotYet = false;

        }

        // Reads T pairs starting at SimaVege. The first cell of each pair gets a Tele prefab and
        // the second a TeleV prefab, both coloured by cell parity. TeleporterIdezo is set just
        // before it is tested. The destination prefab spawns only while TeleportHelyIdezo is
        // false.
        if (KiegDarabokSpawnolnak == true)
        {
            for (int i = SimaVege ; i < SimaVege + int.Parse(PalyaAdatok[2]) * 2; i += 2 )
            {
                TeleporterIdezo = true;
                string[] telekoordinata = PalyaAdatok[i].Split(new char[] { '.' });
                Vector3 TeleportVector = new Vector3(int.Parse(telekoordinata[0]) * 2, 100, int.Parse(telekoordinata[1]) * -2);
                if (TeleporterIdezo == true)
                {
                    if((int.Parse(telekoordinata[0]) + int.Parse(telekoordinata[1]))%2 == 0)
                    {
                        Instantiate(BlackTele, TeleportVector, gameObject.transform.rotation);
                    }
                    else
                    {
                        Instantiate(WhiteTele, TeleportVector, gameObject.transform.rotation);
                    }
                }
                string[] destination = PalyaAdatok[i + 1].Split(new char[] { '.' });
                Vector3 TeleDestination = new Vector3(int.Parse(destination[0]) * 2, 100, int.Parse(destination[1]) * -2);
                if (TeleportHelyIdezo == false)
                {
                    if ((int.Parse(destination[0]) + int.Parse(destination[1])) % 2 == 0)
                    {
                        Instantiate(BlackTeleV, TeleDestination, gameObject.transform.rotation);
                    }
                    else
                    {
                        Instantiate(WhiteTeleV, TeleDestination, gameObject.transform.rotation);
                    }
                }
            }
            KiegDarabokSpawnolnak = false;
        }
        // After the 0.3 s wait, sends each object in the static Teleportok list its destination
        // string at SimaVege + 2i + 1, so list order must match pair order in the line.
        // SendMessage delivers "AddKoordinates" to every script on that GameObject that has the
        // method. This class never clears the list.
        if (PleaseWaitForTheSpawn <= 0 && !KiegDarabokSpawnolnak && KiegKoordinataMasolo == true)
        {
            for (int i = 0; i < Teleportok.Count ; i++)
            {
                string TeleportCel = PalyaAdatok[SimaVege +  i * 2 + 1];
                Teleportok[i].GetComponent<HonnanHovaTeleport>().SendMessage("AddKoordinates", TeleportCel);
            }
            KiegKoordinataMasolo = false;
        }

        // First field of the switch groups; in the example (SimaVege 10, T=1) this is 12. It is
        // recomputed every frame, but its inputs stop changing once the tiles are built.
        int KapcsolokKezdete = SimaVege + int.Parse(PalyaAdatok[2]) * 2; // This is the object spawn staerter point

        // Spawns one switch prefab per group, at the group's first cell. The offset for switch i
        // is the sum of the sizes of groups 0..i-1, kept in teltettkapcsolomennyiszer. With sizes
        // 3 and 2 starting at field 12, switch 0 is at 12 and switch 1 at 12 + 3 = 15.
        if (SpawnolniAKapcsolosokat == true) // Ha a kapcsolok még nem lettek lespawnolva.
        {

            int teltettkapcsolomennyiszer = 0;
            for (int i = 0; i < int.Parse(PalyaAdatok[3]); i++) 
            {
                Debug.Log("HanyMEgyLE");
                string[] KapcsoloKoordinata = PalyaAdatok[0].Split(new char[] { '.' });
                Debug.Log(PalyaAdatok[0].Split(new char[] { '.' }));
                if (i == 0) // Ha a vizsgált objektum a nulladik akkor olyan helyre hegyezd amit senki nem vizsgált még.
                {
                    KapcsoloKoordinata = PalyaAdatok[KapcsolokKezdete].Split(new char[] { '.' });
                }

                if (i > 0) // Ha ez a legkisebb kapcsoló igazá nem a 0.
                {
                   KapcsoloKoordinata = PalyaAdatok[KapcsolokKezdete + int.Parse(PalyaAdatok[5 + i - 1]) + teltettkapcsolomennyiszer].Split(new char[] { '.' });

                        teltettkapcsolomennyiszer += int.Parse(PalyaAdatok[5+i-1]);
                        Debug.Log(teltettkapcsolomennyiszer);
                }
                    if (i == 0 || i > 0 )
                    {
                        Vector3 KapcsolokIdezeseveAkimaradtakat = new Vector3(int.Parse(KapcsoloKoordinata[0]) * 2, 100, int.Parse(KapcsoloKoordinata[1]) * -2);
                        // Coloured by parity like the tiles; nothing spawns while
                        // KapcsoloHelyIdezo is true.
                        if (KapcsoloHelyIdezo == false)
                        {
                            if ((int.Parse(KapcsoloKoordinata[0]) + int.Parse(KapcsoloKoordinata[1])) % 2 == 0)
                            {
                                Instantiate(BlackKapcs, KapcsolokIdezeseveAkimaradtakat, gameObject.transform.rotation);
                            }
                            else
                            {
                                Instantiate(WhiteKapcs, KapcsolokIdezeseveAkimaradtakat, gameObject.transform.rotation);
                            }
                        }
                 }
           
             
            
            }
            SpawnolniAKapcsolosokat = false;
        }
        int kapcsoloszammalkell = int.Parse(PalyaAdatok[3]);
        // Stores, once, each group's size minus one: the number of data cells that follow its
        // switch cell.
        if (nincsBekerve == true)
        {
            for(int kapcsolo = 0; kapcsolo < kapcsoloszammalkell; kapcsolo++)
            {
                Kapcsoloszam.Add((int.Parse(PalyaAdatok[5 + kapcsolo]) - 1).ToString());
            }
            nincsBekerve = false;
        }
        // After the 0.3 s wait, sends each switch in the static Kapcsolok list the cells that
        // follow its own cell. This happens in list order, so that order must match the group
        // order in the line. Wazzap is a running offset from the first data cell, KapcsolokKezdete
        // + 1.
        if (PleaseWaitForTheKapcs <= 0 && !SpawnolniAKapcsolosokat && KapcsoloTransfer == true)
        {
            for( int kapcsolo = 0; kapcsolo < kapcsoloszammalkell; kapcsolo++)
            {
                // Skips the next group's switch cell before reading its data. With sizes 3 and 2
                // starting at field 12, switch 0 gets 13 and 14 and Wazzap ends at 2. Wazzap then
                // steps to 3, and switch 1 gets 16. The skip happens only after Huhuhujuju has
                // been set by an earlier send.
                if (Huhuhujuju == true)
                {
                    Wazzap += 1;
                }
                for (int adat = 0; adat < int.Parse(Kapcsoloszam[kapcsolo]); adat++)
                {
                    int EgyikAKapcsoloKoordjaiKellApluszEgy = SimaVege + int.Parse(PalyaAdatok[2]) * 2 + 1 + Wazzap;
                    Kapcsolok[kapcsolo].GetComponent<KapcsolasSpawn>().SendMessage("KapomAzAdatokat", PalyaAdatok[EgyikAKapcsoloKoordjaiKellApluszEgy]);
                    Wazzap += 1;
                     Huhuhujuju = true;

                }
            }

            KapcsoloTransfer = false;
        }
        


        
    }


    void OnGUI()
    {
    }

    /// <summary>
    /// Remaining pawns. Being public static, other code can read and change it, and nothing in this
    /// class resets it before setup loads field 4.
    /// </summary>
    public static int JelenlegiParasztokSzama = 0;
    /// <summary>
    /// Delay in seconds before the pawn count is loaded and win checks begin; SetupAgain sets it
    /// again.
    /// </summary>
    public float WaitForSetup = 0.1f;

    /// <summary>
    /// Both static. MaximumLepesSzamlalo is set once from the step line; CurrentLepesSzamlalo is
    /// not changed in this class.
    /// </summary>
    public static int CurrentLepesSzamlalo = 0;
    public static int MaximumLepesSzamlalo = 0;

    /// <summary>
    /// Reads the resource as text and appends every line to OsszesAdat. If the resource is missing,
    /// Resources.Load returns null and reading .text throws.
    /// </summary>
    void LoadingMapTextFileKnight()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("KnightStages");
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });
        Miez = 1;
        foreach (string s in entries)
        {
            OsszesAdat.Add(s);

        }
    }
    void LoadingMapTextFileQueen()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("QueenStages");
        string txt = mytxtData.text; 
        string[] entries = txt.Split(new char[] { '\n' });
        Miez = 4;
        foreach (string s in entries)
        {
            OsszesAdat.Add(s);

        }
    }
    void LoadingMapTextFileBishop()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("BishopStages");
        Miez = 3;
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });
        foreach (string s in entries)
        {
            OsszesAdat.Add(s);

        }
    }
    void LoadingMapTextFileRook()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("RookStages");
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });
      Miez = 2;
        foreach (string s in entries)
        {
            OsszesAdat.Add(s);

        }
    }
    /// <summary>
    /// This re-arms the pawn count and restarts the timer after kesleltetes seconds. It does not
    /// respawn anything.
    /// </summary>
    void SetupAgain(float kesleltetes)
    {
        // Timer is not zeroed, so it resumes from where it stopped. Once the delay ends,
        // JelenlegiParasztokSzama is reloaded from field 4.
        WaitForSetup = kesleltetes;
        ParasztokSzamaAdded = true;
        TimerStopped = false;

    }
    /// <summary>
    /// One entry per line of the loaded stage resources, indexed by AdatGyujto.HanyasPalya.
    /// </summary>
    public List<string> OsszesAdat = new List<string>();

    /// <summary>
    /// Parallel to OsszesAdat; the same index picks the step line.
    /// </summary>
    public List<string> LepesSzamok = new List<string>();

    public int Miez;
    public bool EgyIdezes = true;
    public bool NotYet = true;
    public bool MegnemLettBeolvasva = true;

    public int OsszKapcsolos;

    public bool KiegDarabokSpawnolnak = true;
    public float PleaseWaitForTheSpawn = 0.3f;
    public bool KiegKoordinataMasolo = true;

    public bool SpawnolniAKapcsolosokat = true;
    public float PleaseWaitForTheKapcs = 0.3f ;
    public bool KapcsoloTransfer = true;

    /// <summary>
    /// Read by index in the hand-off steps: entry i must belong to the i-th teleporter pair, and
    /// entry k of Kapcsolok to the k-th switch group.
    /// </summary>
    public static List<GameObject> Teleportok = new List<GameObject>();
    public static List<GameObject> Kapcsolok = new List<GameObject>();
    public List<string> Kapcsoloszam = new List<string>();

    public bool nincsBekerve = true;


    public int SimakSzamai;

    /// <summary>
    /// Index of the first teleporter field, set by the tile loop.
    /// </summary>
    public int SimaVege;
    public bool SzamolasKapcsolosLefuttatva;
    public bool TeleporterIdezo;
    public bool TeleportHelyIdezo;

    public bool KapcsoloHelyIdezo;
    /// <summary>
    /// Running offset for the switch data hand-off; it starts from its Inspector value.
    /// </summary>
    public int Wazzap;
    public bool Huhuhujuju;

    public GameObject AL;
    public GameObject AB;
    public GameObject AF;
    public GameObject AV;
    public GameObject AP;

    public GameObject CL;
    public GameObject CB;
    public GameObject CF;
    public GameObject CV;
    public GameObject CP;

    public GameObject PL;
    public GameObject PB;
    public GameObject PF;
    public GameObject PV;
    public GameObject PP;

    public GameObject RL;
    public GameObject RB;
    public GameObject RF;
    public GameObject RV;
    public GameObject RP;

    public GameObject SL;
    public GameObject SB;
    public GameObject SF;
    public GameObject SV;
    public GameObject SP;

    public bool CameraAdjust = true;

    public bool ParasztLeIdezve = false;
    public bool ParasztokSzamaAdded = true;

    /// <summary>
    /// Seconds of play, added each frame until the stage is won; static, and not reset here.
    /// </summary>
    public static float Timer = 0;
    public bool TimerStopped = false;

    private AudioSource source;
    public AudioClip WinSound;

    public GUIStyle MyStile;
    /// <summary>
    /// Seconds after the pawns are gone before the win sound plays.
    /// </summary>
    public float varakoztatas = 0.5f;
    public bool Lejatszva = false;

    /// <summary>
    /// Appends every line of the step resource to LepesSzamok; a missing resource throws the same
    /// way as in the stage loaders.
    /// </summary>
    void LoadingMapLepesKnight()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("KnightLepes");
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });
        
        foreach (string s in entries)
        {
            LepesSzamok.Add(s);

        }
    }
    void LoadingMapLepesRook()
    {   TextAsset mytxtData = (TextAsset)Resources.Load("RookLepes");
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });

        foreach (string s in entries)
        {
            LepesSzamok.Add(s);
        }
    }
    void LoadingMapLepesBishop()
    {    TextAsset mytxtData = (TextAsset)Resources.Load("BishopLepes");
    string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });

        foreach (string s in entries)
        {
            LepesSzamok.Add(s);
        }
    }
    void LoadingMapLepesQueen()
    {
        TextAsset mytxtData = (TextAsset)Resources.Load("QueenLepes");
        string txt = mytxtData.text;
        string[] entries = txt.Split(new char[] { '\n' });

        foreach (string s in entries)
        {
            LepesSzamok.Add(s);
        }
    }
}
