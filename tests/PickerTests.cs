/*
 * Checks the piece picker: swipes move one page and stop at the last, a rightward drag returns to
 * the first, the centre button opens that piece's level list, options are saved and shown again,
 * and Back reaches the main menu.
 */
using Xunit;

public class PickerTests
{
    /// <summary>The piece whose button covers the middle of the screen.</summary>
    static bool InTheMiddle(string output, string piece)
    {
        float[] r = Player.Last(output, "button", piece);
        // 640 is the middle of the 1280-wide screen, so the button's x and x plus width must
        // straddle it.
        return r[0] < 640 && r[0] + r[2] > 640;
    }

    [Fact]
    public void SwipeSlidesThePiecesAPageWithinPagesZeroToThree()
    {
        var player = new Player();
        string output = player.Run(Player.ToPicker, Player.SwipeLeft, "gui");

        Assert.DoesNotContain("scene 2", output);
        Assert.True(InTheMiddle(output, "Bastya"));
        // Four left swipes still leave Vezer in the middle, so paging stops at page 3.
        Assert.True(InTheMiddle(player.Run(Player.ToPicker, Player.SwipeLeft, Player.SwipeLeft, Player.SwipeLeft, Player.SwipeLeft, "gui"), "Vezer"));
        Assert.True(InTheMiddle(player.Run(Player.ToPicker, "drag 400 600 1000 600 10", "wait 1", "gui"), "Lo"));
    }

    [Fact]
    public void PieceButtonOpensItsLevelList()
    {
        string output = new Player().Run(Player.ToPicker, Player.SwipeLeft, "click 640 335", "wait 1", "gui");

        Assert.Contains("scene 2\n", output);
        Assert.Contains("button 145 10 125 125 2\n", output);
        Assert.DoesNotContain("button 280 10 125 125 3\n", output);
    }

    [Fact]
    public void OptionsAreSavedShownAgainAndClose()
    {
        var player = new Player();
        string output = player.Run(Player.ToPicker, "click 40 680", "click 450 155", "click 450 325", "click 450 225", "click 450 340", "click 1217 37", "gui");

        // Only the text after the last full-screen background is searched, so the closed options
        // panel must not be drawn there.
        Assert.DoesNotContain("OptionsHattere", output.Substring(output.LastIndexOf("texture 0 0 1280 720 AbszolultHatter")));
        output = player.Run(Player.ToPicker, "click 40 680", "gui");
        Assert.Contains("button 300 130 300 50 Iron\n", output);
        Assert.Contains("button 300 200 300 50 Green\n", output);
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        Assert.EndsWith("scene 1\nsound Click\nscene 0\n", new Player().Run(Player.ToPicker, "click 37 37", "wait 1"));
    }
}
