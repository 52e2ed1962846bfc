/*
 * Walks a fresh player through the picker to the knight's level list and reads the printed gui
 * lines. It checks the stage buttons (five to a row), the medal, step and time labels for stages
 * that have a saved record, scrolling by drag, opening a stage, and returning from a stage chosen
 * on another picker page. Saved runs are seeded by writing Prefs before Run.
 */
using System.Text.RegularExpressions;
using Xunit;

public class LevelListTests
{
    /// <summary>
    /// Counts only lines for 125 by 125 buttons whose last field is a number, so other buttons on
    /// screen are left out; every test here expects eleven.
    /// </summary>
    static int StageButtons(string output) => Regex.Matches(output, @"(?m)^button \S+ \S+ 125 125 \d+$").Count;

    [Fact]
    public void ButtonPerStageFiveARowWithThePlayedStagesMedalStepsAndTime()
    {
        // The record value is tab-separated: steps 3, time 5.0333 and a last field of 2. The
        // asserts expect it on the button labelled 2, at x 145.
        var player = new Player { Prefs = "{\"Knight\\t1\":\"Knight\\t1\\t3\\t5.0333\\t2\"}" };

        string output = player.Run(Player.ToKnightLevels, "gui");

        Assert.Equal(11, StageButtons(output));
        // Stage 5 ends the first row at x 550, and stage 6 starts the second row at x 10, y 145,
        // so rows are 135 apart.
        Assert.Contains("button 550 10 125 125 5\nbutton 10 145 125 125 6\n", output);
        // 5.0333 is shown as 5.033. The button labelled 1, at x 10, has no record, so no texture
        // is drawn there.
        Assert.Contains("texture 145 10 125 125 Silver\nlabel 180 100 150 50 3 step(s)\nlabel 195 85 50 50 5.033 s\nbutton 145 10 125 125 2\n", output);
        Assert.DoesNotContain("texture 10 10 125 125", output);
    }

    [Fact]
    public void ShortSavedTimeIsShownWhole()
    {
        var player = new Player { Prefs = "{\"Knight\\t0\":\"Knight\\t0\\t2\\t4.25\\t3\"}" };

        string output = player.Run(Player.ToKnightLevels, "gui");

        // A time with fewer than three decimals, such as 4.25, is shown as saved.
        Assert.Contains("label 60 85 50 50 4.25 s\n", output);
        Assert.Equal(11, StageButtons(output));
    }

    [Fact]
    public void MouseDragScrollsTheRows()
    {
        string output = new Player().Run(Player.ToKnightLevels, "drag 900 600 900 300 10", "gui");

        Assert.Contains("button 10 -290 125 125 1\n", output);
    }

    [Fact]
    public void StageButtonOpensThatStageWithAClickSound()
    {
        string output = new Player().Run(Player.ToKnightLevels, Player.Stage(2), "gui");

        Assert.Matches("sound (elso|masodik|harmadik)\nscene 3\n", output);
        Assert.Contains("label 50 0 100 50 3. Stage\n", output);
    }

    [Fact]
    public void BackReturnsToThePickerAndClearsThePiece()
    {
        string queen = string.Join(";", Player.ToPicker, Player.SwipeLeft, Player.SwipeLeft, Player.SwipeLeft, "click 640 335", "wait 1");

        string output = new Player().Run(queen, "click 1240 37", "wait 1", "click 600 300", "wait 1", "gui");

        Assert.Matches("sound (elso|masodik|harmadik)\nscene 1\n", output);
        Assert.Equal(11, StageButtons(output));
    }
}
