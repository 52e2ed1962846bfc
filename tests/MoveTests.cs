/*
 * Opens a stage in a fresh player and taps world x,z places, then reads the objects list and gui
 * to check piece moves, tiles behind the piece, teleporters and switches.
 */
using Xunit;

public class MoveTests
{
    /// <summary>
    /// Each row taps a place the piece may not reach, then one it may. Only the second tap plays a
    /// step sound and counts a step, and the piece ends at y 3 over that place.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "8,-4", "4,-2", "CL(Clone) | Jatekos | (4, 3, -2)")]
    [InlineData(1, 0, "4,-2", "4,0", "CB(Clone) | Jatekos | (4, 3, 0)")]
    [InlineData(2, 1, "4,0", "2,-2", "CF(Clone) | Jatekos | (2, 3, -2)")]
    [InlineData(3, 0, "6,-2", "4,0", "CV(Clone) | Jatekos | (4, 3, 0)")]
    public void PieceRefusesAWrongTargetAndMovesByItsRules(int page, int stage, string wrong, string right, string moved)
    {
        string output = new Player().Run(Player.Levels(page), Player.Stage(stage), Player.Taps(wrong), Player.Taps(right), Player.Objects, "gui");

        Assert.Single(output.Split('\n'), "sound StepSound");
        Assert.Contains(moved + "\n", output);
        Assert.Contains("label 620 0 160 25 1 /", output);
    }

    [Fact]
    public void TileCrumblesBehindThePieceBelowStageTenAndStaysFromStageTen()
    {
        string below = new Player().Run(Player.ToKnightLevels, Player.Stage(0), Player.Taps("4,-2"), Player.Objects, "gui");
        string advanced = new Player().Run(Player.ToKnightLevels, Player.Stage(10), Player.Taps("0,0 4,-2"), Player.Objects, "gui");

        // Below stage ten the start tile at 0,0 is gone after the move and the classic logo shows.
        // On stage ten the tile is still listed and the advanced logo shows.
        Assert.DoesNotContain("(0, 1, 0)", below);
        Assert.Contains("texture 1180 640 100 80 ClassicLogo\n", below);
        Assert.Contains("BlackCube(Clone) | AlapKocka | (0, 1, 0)", advanced);
        Assert.Contains("texture 1180 640 100 80 AdvancedLogo\n", advanced);
    }

    [Fact]
    public void TeleporterSendsThePieceToItsDestination()
    {
        string output = new Player().Run(Player.ToKnightLevels, Player.Stage(1), Player.Objects, Player.Taps("4,-2"), Player.Objects);

        // The tapped teleporter is at 4,-2 and its destination at 10,-8, where the piece ends
        // after both sounds.
        Assert.Contains("WhiteTele(Clone) | AlapKocka | (4, 1, -2)", output);
        Assert.Contains("WhiteTeleV(Clone) | AlapKocka | (10, 1, -8)", output);
        Assert.Contains("sound StepSound\nsound TeleSound\n", output);
        Assert.Contains("CL(Clone) | Jatekos | (10, 3, -8)\n", output);
    }

    [Fact]
    public void SwitchDropsItsTiles()
    {
        string output = new Player().Run(Player.ToKnightLevels, Player.Stage(2), Player.Objects, Player.Taps("4,-2"), "wait 1", Player.Objects);

        Assert.Contains("WhiteKapcs(Clone) | AlapKocka | (4, 1, -2)", output);
        Assert.Single(output.Split('\n'), l => l.StartsWith("BlackCube(Clone) | AlapKocka | (8, 1, -4)"));
    }
}
