using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>Runs the player as a fresh program, with its own folder and PlayerPrefs file.</summary>
public class Player
{
    public const string ToPicker = "click 640 680;wait 1";
    public const string ToKnightLevels = ToPicker + ";click 600 300;wait 1";
    public const string SwipeLeft = "drag 640 335 40 335 10;wait 1";
    public const string Objects = "objects";

    public static readonly string KnightStage0 = ToKnightLevels + ";" + Stage(0);
    public static readonly string KnightStage0Won = KnightStage0 + ";" + Taps("4,-2 8,-4") + ";wait 1";

    readonly string folder = Directory.CreateTempSubdirectory("player").FullName;

    public string Prefs
    {
        get => File.ReadAllText(Path.Combine(folder, "prefs.json"));
        set => File.WriteAllText(Path.Combine(folder, "prefs.json"), value);
    }

    /// <summary>Opens the level list of the piece on that page of the picker: 0 knight, 1 rook, 2 bishop, 3 queen.</summary>
    public static string Levels(int page) => ToPicker + string.Concat(Enumerable.Repeat(";" + SwipeLeft, page)) + ";click 640 335;wait 1";

    /// <summary>Taps each world x,z place in turn, a second apart.</summary>
    public static string Taps(string places) => string.Join(";", places.Split(' ').Select(p => "tap " + p.Replace(',', ' ') + ";wait 1"));

    /// <summary>Clicks stage n's button in the level list and waits for the board to settle.</summary>
    public static string Stage(int n) => $"click {70 + 135 * (n % 5)} {70 + 135 * (n / 5)};wait 2";

    /// <summary>Feeds the commands (several to a string, split by ';') and returns what the player printed.</summary>
    public string Run(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "UnityPlayer.dll"))
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["PLAYERPREFS"] = Path.Combine(folder, "prefs.json");
        using Process process = Process.Start(start);
        process.StandardInput.Write(string.Join("\n", commands.SelectMany(c => c.Split(';'))));
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    /// <summary>The numbers of the last printed line that starts with start, such as "button" and ends with content.</summary>
    public static float[] Last(string output, string start, string content)
    {
        string line = output.Split('\n').Last(l => l.StartsWith(start + " ") && l.EndsWith(" " + content));
        return line.Split(' ').Skip(1).Take(4).Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>The position of the last listed object of that name, from the objects command.</summary>
    public static float[] Position(string output, string name)
    {
        string line = output.Split('\n').Last(l => l.StartsWith(name + " |"));
        return line.Split('|')[2].Trim(' ', '(', ')').Split(", ").Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
    }
}
