/*
 * Wins stages by taking the last pawn and checks the win screen, the record saved in prefs, and
 * the Retry, Next and Back buttons. A record is a tab-separated value of piece, stage, steps, time
 * and stars.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class WinTests
{
    /// <summary>Plays knight stage 10 in the given taps, then goes Back to the level list.</summary>
    static string AdvancedRun(string taps) => string.Join(";", Player.ToKnightLevels, Player.Stage(10), Player.Taps(taps), "wait 1", "click 802 497", "wait 1");

    [Fact]
    public void TakingTheLastPawnWinsAndTheWinScreenComparesWithTheRecord()
    {
        string first = new Player().Run(Player.KnightStage0Won, "gui", "wait 1", "gui");

        Assert.Contains("sound WinSound\n", first);
        // The time label must hold one value across both gui calls, so the clock stops at the win.
        Assert.Single(Regex.Matches(first, @"label 580 190 100 25 (\S+) s\n").Select(m => m.Groups[1].Value).Distinct());
        Assert.Contains("label 580 235 100 25 2step(s)\n", first);
        Assert.Contains("texture 665 135 200 200 NewRecord\nlabel 725 190 100 25 None\n", first);

        string beaten = new Player { Prefs = "{\"Knight\\t0\":\"Knight\\t0\\t1\\t1.5000\\t3\"}" }.Run(Player.KnightStage0Won, "gui");

        // A saved 1-step, 1.5 s run is shown in the record column at x 715, with no NewRecord
        // badge for the 2-step win.
        Assert.Contains("label 715 235 100 25 1step(s)\nlabel 715 190 100 25 1.5000 s\n", beaten);
        Assert.DoesNotContain("NewRecord", beaten);
    }

    [Fact]
    public void RunIsSavedWithStepsTimeAndStarsAndABetterRunReplacesIt()
    {
        var player = new Player();
        player.Run(AdvancedRun("0,0 4,-2 0,0 4,-2 8,-4"));

        // Five steps store 2 stars. The three-step run then replaces them with 3 steps and 3
        // stars, drawn as Arany.
        Assert.Matches(@"""Knight\\t10"":""Knight\\t10\\t5\\t[\d.]+\\t2""", player.Prefs);
        string output = player.Run(AdvancedRun("0,0 4,-2 8,-4"), "gui");
        Assert.Matches(@"""Knight\\t10"":""Knight\\t10\\t3\\t[\d.]+\\t3""", player.Prefs);
        Assert.Contains("texture 10 280 125 125 Arany\nlabel 45 370 150 50 3 step(s)\n", output);
    }

    /// <summary>
    /// Seven steps leave 1 star and nine leave 0.
    /// </summary>
    [Theory]
    [InlineData("0,0 4,-2 0,0 4,-2 0,0 4,-2 8,-4", "1")]
    [InlineData("0,0 4,-2 0,0 4,-2 0,0 4,-2 0,0 4,-2 8,-4", "0")]
    public void StarsFallWithTheStepsOverTheMaximum(string taps, string stars)
    {
        var player = new Player();
        player.Run(AdvancedRun(taps));

        Assert.EndsWith("\\t" + stars + "\"}", player.Prefs);
    }

    [Fact]
    public void SameStepsInLessTimeReplaceOnlyTheTime()
    {
        var player = new Player();
        player.Run(string.Join(";", Player.KnightStage0, "wait 3", Player.Taps("4,-2 8,-4"), "wait 1", "click 802 497", "wait 1"));
        string slow = player.Prefs;
        player.Run(Player.KnightStage0Won, "click 802 497", "wait 1");

        // Both wins take 2 steps. The run with the extra 3 s wait is replaced, and the stored time
        // starts with 3.
        Assert.NotEqual(slow, player.Prefs);
        Assert.Matches(@"""Knight\\t0"":""Knight\\t0\\t2\\t3\.[\d]+\\t3""", player.Prefs);
    }

    [Theory]
    [InlineData("802 497")]
    [InlineData("640 460")]
    public void MoreStepsInLessTimeKeepTheRecord(string button)
    {
        var player = new Player { Prefs = "{\"Knight\\t0\":\"Knight\\t0\\t1\\t9.5000\\t3\"}" };
        player.Run(Player.KnightStage0Won, "click " + button, "wait 1");

        // The saved 1-step record stays even though this 2-step win takes less time, whichever
        // button is clicked.
        Assert.Contains("\"Knight\\t0\":\"Knight\\t0\\t1\\t9.5000\\t3\"", player.Prefs);
    }

    [Theory]
    [InlineData(0, "4,-2 8,-4", "477 497", "scene 3", "label 50 0 100 50 1. Stage")]
    [InlineData(0, "4,-2 8,-4", "640 460", "scene 3", "label 50 0 100 50 2. Stage")]
    [InlineData(10, "0,0 4,-2 8,-4", "640 460", "scene 2", "button 10 10 125 125 1")]
    [InlineData(0, "4,-2 8,-4", "802 497", "scene 2", "button 10 10 125 125 1")]
    public void WinScreenRetryNextAndBack(int stage, string taps, string button, string scene, string shown)
    {
        string output = new Player().Run(Player.ToKnightLevels, Player.Stage(stage), Player.Taps(taps), "wait 1", "click " + button, "wait 2", "gui");

        string after = output.Substring(output.LastIndexOf("scene "));
        Assert.StartsWith(scene + "\n", after);
        Assert.Contains(shown + "\n", after);
        // Kilep is printed only when the button reopens the stage scene.
        Assert.Equal(scene == "scene 3", after.Contains("Kilep"));
    }

    [Fact]
    public void CameraSpinsOnAfterAWin()
    {
        string output = new Player().Run(Player.KnightStage0, "drag 400 400 700 400 10", Player.Taps("4,-2 8,-4"), "wait 1", Player.Objects, "wait 1", Player.Objects);

        float[] before = Player.Position(output.Substring(0, output.LastIndexOf("Main Camera")), "Main Camera");
        // Two objects lists a second apart show the camera still moving after the win.
        Assert.NotEqual(before, Player.Position(output, "Main Camera"));
    }
}
