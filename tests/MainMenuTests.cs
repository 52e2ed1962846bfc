/*
 * Checks the main menu with a fresh player: Start opens the picker, Exit quits, the credits panel
 * opens and closes, and the device toggle is saved and changes the layout of later scenes.
 */
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void StartOpensThePiecePicker()
    {
        string output = new Player().Run("click 640 680", "wait 1", "gui");

        Assert.StartsWith("scene 0\nscene 1\n", output);
        foreach (string piece in new[] { "Lo", "Bastya", "Futo", "Vezer" }) Assert.Contains(" 350 350 " + piece + "\n", output);
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Assert.Equal("scene 0\nquit\n", new Player().Run("click 1200 30", "wait 1", "gui"));
    }

    [Fact]
    public void CreditsOpenCloseAndOpenTheirLink()
    {
        string output = new Player().Run("click 50 695", "gui", "click 755 255", "gui", "click 50 695", "click 690 470");

        // Single shows the credits label is printed once, so the gui after the close click no
        // longer draws it.
        Assert.Single(output.Split('\n'), l => l.StartsWith("label 490 110 300 500 Developed by"));
        Assert.EndsWith("url http://tilepuzzle.example/\n", output);
    }

    [Fact]
    public void DeviceToggleIsSavedAndReadBack()
    {
        var player = new Player();
        // The toggle is made in one run and read in the next, so the setting must come back from
        // the prefs file.
        player.Run("wait 0.1", "click 90 37");

        string output = player.Run("wait 0.1", "gui", Player.ToPicker, "gui");

        Assert.Contains("button 15 0 150 75 Tablet\n", output);
        Assert.Contains("button 440 160 450 450 Lo\n", output);
        output = player.Run(Player.KnightStage0Won, "gui");
        Assert.Contains("label 580 305 100 25 2step(s)\n", output);
        Assert.Contains("label 725 260 100 25 None\n", output);
    }
}
