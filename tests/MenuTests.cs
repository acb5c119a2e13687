/*
 * Drives the menus through Program.Command the way standard input would, so assertions read the
 * screen text a player sees. xUnit builds a new instance for each test, so the constructor reloads
 * the main menu before every test; the engine's scene, objects and pending load are static and
 * would otherwise carry over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menus, played through the example as the program runs them.
public class MenuTests {
    public MenuTests() {
        Program.Start();
    }

    [Theory]
    [InlineData("PlayButton", "controlsNormal")]
    [InlineData("PlayIntimateButton", "controlsIntimate")]
    public void PlayShowsTheInstructionsForItsControls(string button, string controls) {
        Assert.Contains("instructions: " + controls, Program.Command("click " + button));
        Assert.Equal("instructions", Engine.scene);
    }

    [Fact]
    public void QuitEndsTheGame() {
        // Program.Start leaves hasQuit as it was, so it is cleared first.
        Application.hasQuit = false;
        Assert.EndsWith("the game quit", Program.Command("click QuitButton"));
    }

    [Theory]
    [InlineData("key Return", "main")]
    [InlineData("click StartButton", "main")]
    [InlineData("key Escape", "MainMenu")]
    [InlineData("click BackButton", "MainMenu")]
    public void InstructionsStartTheRoundOrGoBack(string command, string scene) {
        Program.Command("click PlayButton");
        Assert.StartsWith("scene " + scene, Program.Command(command));
    }

    [Fact]
    public void EndScreenReturnsToTheMainMenu() {
        // LoadScene only records the name, and Frame performs the load at its end.
        SceneManager.LoadScene("EndScene");
        Engine.Frame();
        Assert.StartsWith("scene MainMenu", Program.Command("key Return"));
    }
}
