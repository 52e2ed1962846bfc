// Stand-in for the Unity player, not Unity's code: builds each scene's objects and the prefabs in code
// (there are no scene files), fills missing art with blank placeholders, starts at scene 0 and runs the
// frames from the commands typed on standard input: wait, click, drag, tap, gui and objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Clip lengths in seconds for the named music fields. Every other placeholder clip lasts 1
    /// second, while in Unity the length comes from the sound itself.
    /// </summary>
    static readonly Dictionary<string, float> MusicLengths = new Dictionary<string, float> { ["Mozart"] = 213, ["MasodikZene"] = 131, ["HamadikZene"] = 118 };
    static readonly List<GameObject> Prefabs = new List<GameObject>();

    static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        MakePrefabs();
        Engine.BuildScene = Build;
        Engine.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (a.Length > 0) Command(a);
        }
    }

    static void Command(string[] a)
    {
        float F(int i) => float.Parse(a[i], CultureInfo.InvariantCulture);
        switch (a[0])
        {
            case "wait":
                // Time is a fixed 60 frames per second, unlike Unity's varying frame rate. "wait
                // 1.5" runs 90 frames, and "wait 0.02" runs one.
                for (int i = 0; i < Math.Round(F(1) * 60); i++) Engine.Frame();
                break;
            case "click":
                Press(F(1), F(2));
                Release();
                break;
            case "drag":
                Press(F(1), F(2));
                int steps = int.Parse(a[5]);
                for (int i = 1; i <= steps; i++)
                {
                    MoveTo(F(1) + (F(3) - F(1)) * i / steps, F(2) + (F(4) - F(2)) * i / steps);
                    Engine.Frame();
                }
                Release();
                break;
            case "tap":
                Engine.Tap = new Vector2(F(1), F(2));
                Engine.Frame();
                break;
            case "gui":
                Engine.GuiCalls.ForEach(Console.WriteLine);
                break;
            case "objects":
                foreach (GameObject o in Engine.Objects)
                {
                    string s = $"{o.name} | {o.tag} | {o.transform.position}";
                    if (o.GetComponent<Camera>() is Camera c) s += " | depth " + c.depth;
                    if (o.GetComponent<Renderer>() is Renderer r) s += " | material " + r.material?.name;
                    if (o.GetComponent<AudioListener>() is AudioListener l) s += " | listener " + (l.enabled ? "on" : "off");
                    Console.WriteLine(s);
                }
                break;
            default:
                Console.Error.WriteLine("unknown command " + a[0]);
                break;
        }
    }

    /// <summary>GUI points count y from the top, the mouse from the bottom.</summary>
    static void MoveTo(float x, float y) => Engine.MousePosition = new Vector3(x, Engine.ScreenHeight - y, 0);

    static void Press(float x, float y)
    {
        MoveTo(x, y);
        Engine.MouseDown = Engine.MouseHeld = true;
        Engine.Frame();
        Engine.MouseDown = false;
    }

    static void Release()
    {
        Engine.MouseHeld = false;
        Engine.MouseUp = true;
        Engine.Frame();
        Engine.MouseUp = false;
    }

    static GameObject Make(string name, string tag, Vector3 position, params Type[] components)
    {
        return Fill(new GameObject(name) { tag = tag }, position, components);
    }

    static GameObject Fill(GameObject o, Vector3 position, Type[] components)
    {
        o.transform.position = position;
        foreach (Type t in components) Art(o.AddComponent(t));
        return o;
    }

    /// <summary>Every empty texture, sound and material field gets a blank placeholder named after the field.</summary>
    static void Art(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) != null) continue;
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(c, new AudioClip { name = f.Name, length = MusicLengths.GetValueOrDefault(f.Name, 1) });
            else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D))
                f.SetValue(c, new Texture2D { name = f.Name });
            else if (f.FieldType == typeof(Material))
                f.SetValue(c, new Material { name = f.Name });
        }
    }

    static GameObject Prefab(string name, string tag, Vector3 box, params Type[] components)
    {
        GameObject o = Fill(GameObject.Prefab(name), Vector3.zero, components);
        o.tag = tag;
        ((Collider)o.AddComponent(typeof(Collider))).size = box;
        Prefabs.Add(o);
        return o;
    }

    static GameObject Tile(string name, params Type[] extra)
    {
        Type[] tile = { typeof(OnClickItWillBeActivated), typeof(Zuhanas), typeof(MaterialValto), typeof(Renderer), typeof(AudioSource) };
        return Prefab(name, "AlapKocka", new Vector3(2, 2, 2), tile.Concat(extra).ToArray());
    }

    /// <summary>The tiles, teleporters, switches, the 20 player pieces and the 5 pawns.</summary>
    static void MakePrefabs()
    {
        GameObject black = Tile("BlackCube"), white = Tile("WhiteCube");
        Tile("BlackTele", typeof(HonnanHovaTeleport));
        Tile("WhiteTele", typeof(HonnanHovaTeleport));
        Tile("BlackTeleV");
        Tile("WhiteTeleV");
        Tile("BlackKapcsV");
        Tile("WhiteKapcsV");
        foreach (string name in new[] { "BlackKapcs", "WhiteKapcs" })
        {
            KapcsolasSpawn k = Tile(name, typeof(KapcsolasSpawn)).GetComponent<KapcsolasSpawn>();
            k.BlackKapcsolando = black;
            k.WhiteKapcsolando = white;
        }
        var box = new Vector3(1, 3, 1);
        var moves = new Dictionary<string, Type>
        {
            ["L"] = typeof(CanIMoveThereKnight), ["B"] = typeof(CanIMoveThereRook), ["F"] = typeof(CanIMoveThereBishop), ["V"] = typeof(CanIMoveThereQueen),
        };
        foreach (string set in new[] { "A", "C", "P", "R", "S" })
        {
            foreach ((string piece, Type move) in moves)
                Prefab(set + piece, "Jatekos", box, typeof(ZuhanasKesleltetett), move, typeof(TeleportScript), typeof(TeleportationSound), typeof(AudioSource));
            Prefab(set + "P", "Untagged", box, typeof(ZuhanasKesleltetett), typeof(Paraszt)).layer = 2;
        }
    }

    static void Build(int scene)
    {
        GameObject camera = Make("Main Camera", "MainCamera", new Vector3(0, 10, -10), typeof(Camera), typeof(AudioListener));
        Make("Saver", "Saver", Vector3.zero, typeof(AdatGyujto), typeof(AudioSource));
        switch (scene)
        {
            case 0:
                Make("Menu", "Untagged", Vector3.zero, typeof(Menu));
                break;
            case 1:
                SweepThroughStages picker = Make("Picker", "Untagged", Vector3.zero, typeof(SweepThroughStages), typeof(AudioSource)).GetComponent<SweepThroughStages>();
                picker.items = new[] { "Alternative", "Classic", "Iron", "Rustic", "Simple" };
                picker.items3 = new[] { "Basic", "Green", "Blue" };
                break;
            case 2:
                Make("Levels", "Untagged", Vector3.zero, typeof(PalyakGUI), typeof(AudioSource));
                Make("Camera", "Untagged", new Vector3(0, 10, 0), typeof(Camera));
                break;
            case 3:
                Art(camera.AddComponent(typeof(KameraBeallitasok)));
                GameObject top = Make("Camera", "Untagged", new Vector3(4, 20, -4), typeof(Camera), typeof(KameraBeallitasokOrtho));
                top.transform.rotation = Quaternion.AngleAxis(90, new Vector3(1, 0, 0));
                top.GetComponent<Camera>().depth = -1;
                Spawner spawner = Make("Midpoint", "Midpoint", new Vector3(4, 1, -4), typeof(Spawner), typeof(AudioSource)).GetComponent<Spawner>();
                foreach (GameObject prefab in Prefabs) typeof(Spawner).GetField(prefab.name)?.SetValue(spawner, prefab);
                BelsoMenu menu = Make("Zene", "Zene", Vector3.zero, typeof(BelsoMenu), typeof(AudioSource)).GetComponent<BelsoMenu>();
                menu.items = new[] { menu.SoundOn, menu.SoundOff, menu.EffectsOn };
                Make("Loading", "Untagged", Vector3.zero, typeof(LoadingLevels));
                Make("WrongMoveSound", "Untagged", Vector3.zero, typeof(AudioVisszaRosszHAng), typeof(AudioSource));
                break;
        }
    }
}
