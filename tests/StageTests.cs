/*
 * Checks the stage scene, mostly starting from KnightStage0. It covers how the stage is built with
 * the saved colour and piece set, the menu bar's exit, restart, sound and camera buttons, the
 * music order, camera dragging and the loading overlay. Objects lines read name, tag, position and
 * extra fields. Gui lines give x, y, width and height before their text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class StageTests
{
    [Fact]
    public void StageIsBuiltFromItsLine()
    {
        // Picks a colour in the options and closes them before clicking the knight, so the saved
        // colour is in place when the stage loads.
        string green = "click 40 680;click 450 225;click 450 340;click 1217 37;click 600 300;wait 1";

        string output = new Player().Run(Player.ToPicker, green, Player.Stage(0), Player.Objects, "gui");

        Assert.Contains("Main Camera | MainCamera | (-6, 13, 0) | depth 0 | listener on\n", output);
        Assert.Contains("BlackCube(Clone) | Untagged | (0, 1, 0) | material Green\n", output);
        Assert.Contains("WhiteCube(Clone) | AlapKocka | (4, 1, -2) | material Green\n", output);
        Assert.Contains("BlackCube(Clone) | AlapKocka | (8, 1, -4) | material Green\n", output);
        // The piece sits at y 3 over the start tile, the pawn over the far tile, and the step
        // label reads 0 of 2.
        Assert.Contains("CL(Clone) | Jatekos | (0, 3, 0)\nCP(Clone) | Untagged | (8, 3, -4)\n", output);
        Assert.Contains("label 620 0 160 25 0 / 2\n", output);
    }

    [Fact]
    public void MenuBarExitGoesToTheLevelListWithAWrongMoveSound()
    {
        string output = new Player().Run(Player.KnightStage0, "click 1255 25", "wait 1");

        Assert.Matches("sound (elso|masodik|harmadik)\nscene 2\n$", output);
    }

    [Fact]
    public void MenuBarRestartRebuildsTheStageAndResetsTimerAndSteps()
    {
        string output = new Player().Run(Player.KnightStage0, "tap 4 -2", "wait 1", "gui", "click 1195 25", "wait 2", Player.Objects, "gui");

        Assert.Contains("label 620 0 160 25 1 / 2\n", output);
        string after = output.Substring(output.LastIndexOf("scene 3"));
        Assert.Contains("BlackCube(Clone) | Untagged | (0, 1, 0)", after);
        Assert.Contains("CL(Clone) | Jatekos | (0, 3, 0)\n", after);
        Assert.Contains("label 620 0 160 25 0 / 2\n", after);
        // The timer is read after the wait 2 that follows the restart, so a value near 2 shows it
        // restarted from zero.
        Assert.InRange(float.Parse(Regex.Match(after, @"label 440 0 160 25 (\S+)\n").Groups[1].Value, CultureInfo.InvariantCulture), 1.9f, 2.1f);
    }

    [Fact]
    public void SoundMenuChoosesMusicAllOffOrEffectsOnlyAndSavesIt()
    {
        var player = new Player();
        string off = player.Run(Player.KnightStage0, "click 1135 25", "click 1135 125", "tap 4 -2", "wait 1", Player.Objects);

        // All off turns the camera's listener off, stores Mute 1, and prints no sound line after
        // the last Koppanas text.
        Assert.Contains("Main Camera | MainCamera | (-6, 13, 0) | depth 0 | listener off\n", off);
        Assert.DoesNotContain("sound", off.Substring(off.LastIndexOf("Koppanas")));
        Assert.Contains("\"Mute\":\"1\"", player.Prefs);

        string effects = player.Run(Player.KnightStage0, "click 1135 25", "click 1135 175", "tap 4 -2", "wait 1", "click 1135 25", "click 1135 75");

        // Effects only still plays the step sound. Going back to music starts Mozart and stores
        // Mute 0.
        Assert.EndsWith("sound StepSound\nsound Mozart\n", effects);
        Assert.Contains("\"Mute\":\"0\"", player.Prefs);
    }

    [Fact]
    public void CameraToggleSwapsThePerspectiveAndTopDownViews()
    {
        string output = new Player().Run(Player.KnightStage0, "click 1075 25", Player.Objects, "gui");

        Assert.Contains("Main Camera | MainCamera | (-6, 13, 0) | depth -1 | listener on\n", output);
        Assert.Contains("Camera | Untagged | (4, 20, -4) | depth 0\n", output);
        // In the top-down view the main camera drops to depth -1 and a second camera above the
        // board takes depth 0.
        Assert.Contains("button 1050 0 50 50 KameraOrto\n", output);
    }

    [Fact]
    public void MusicPlaysThreeTracksInTurn()
    {
        string output = new Player().Run(Player.KnightStage0, "wait 210", "gui", "wait 260");

        // The first 1280 by 50 bar is printed by the gui after 210 s, when the second track has
        // not started yet. The order then wraps back to Mozart.
        Assert.DoesNotContain("MasodikZene", output.Substring(0, output.IndexOf("texture 0 0 1280 50")));
        string[] music = Regex.Matches(output, "sound (Mozart|MasodikZene|HamadikZene)").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(new[] { "Mozart", "MasodikZene", "HamadikZene", "Mozart" }, music);
    }

    [Fact]
    public void NoSavedColourGivesBasicBlocks()
    {
        Assert.Contains("WhiteCube(Clone) | AlapKocka | (4, 1, -2) | material FeketeFeher\n", new Player().Run(Player.KnightStage0, Player.Objects));
    }

    [Fact]
    public void SlowLeftDragKeepsTheOrbitSpeed()
    {
        string output = new Player().Run(Player.KnightStage0, "drag 400 400 700 400 10", Player.Objects, "drag 600 400 635 400 10", "drag 635 400 600 400 10", Player.Objects);

        float[] fast = Player.Position(output.Substring(0, output.LastIndexOf("Main Camera")), "Main Camera");
        float[] back = Player.Position(output, "Main Camera");
        // A 35-pixel drag out and back leaves the camera within 0.02 of where the first drag put
        // it.
        for (int i = 0; i < 3; i++) Assert.Equal(fast[i], back[i], 0.02f);
    }

    [Fact]
    public void DragOrbitsThePerspectiveCameraAndPansTheTopDownOne()
    {
        var player = new Player();
        float[] orbit = Player.Position(player.Run(Player.KnightStage0, "drag 400 400 700 400 10", Player.Objects), "Main Camera");

        Assert.NotEqual(0, orbit[2], 1);
        // The start point -6,0 lies 10 and 4 away from 4,-4 on the x,z plane. The camera keeps
        // that distance, about 10.77, so the drag orbits.
        Assert.Equal(Math.Sqrt(10 * 10 + 4 * 4), Math.Sqrt(Math.Pow(orbit[0] - 4, 2) + Math.Pow(orbit[2] + 4, 2)), 2);
        // In the top-down view a 100-pixel drag moves the camera from x 4 to -6 with y and z
        // unchanged.
        Assert.Contains("Camera | Untagged | (-6, 20, -4) | depth 0\n", player.Run(Player.KnightStage0, "click 1075 25", "drag 400 400 500 400 10", Player.Objects));
    }

    [Fact]
    public void LoadingOverlayShowsWhileTheStageLoadsAndTheViewReturnsToPerspective()
    {
        string output = new Player().Run(Player.KnightStage0, "click 1075 25", "click 1195 25", "wait 0.02", "gui");

        string loading = output.Substring(output.LastIndexOf("scene 3"));
        Assert.Contains("button 1050 0 50 50 KameraSima\n", loading);
        // Only 0.02 s after the restart, the loading texture is the last gui line and the camera
        // button is back to KameraSima.
        Assert.EndsWith("texture 0 0 1280 720 loadingTexture\n", loading);
    }

    [Fact]
    public void SavedPieceSetAndColourApplyAtStartUp()
    {
        var player = new Player { Prefs = "{\"SakkTipus\":\"3\",\"Zene\":\"1\"}" };

        string output = player.Run(Player.KnightStage0, Player.Objects);

        Assert.Contains("WhiteCube(Clone) | AlapKocka | (4, 1, -2) | material Green\n", output);
        Assert.Contains("RL(Clone) | Jatekos | (0, 3, 0)\nRP(Clone) | Untagged | (8, 3, -4)\n", output);
    }
}
