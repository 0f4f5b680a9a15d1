/*
 * Drives the shared game fixture from start-up to the main menu, then checks what the player meets
 * there: both splash screens, the background under the menu, the five menu entries, the save file
 * written on first start, the Controls screen and the exit confirmation. Each test first reaches
 * the main menu through the fixture, then sends presses through it and waits for the expected
 * screen.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using HornSwaggerRTS;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// Tests in the same xUnit collection share one GameFixture and are never run in parallel.
/// </summary>
[Collection("game")]
public class StartTests
{
    readonly GameFixture game;

    public StartTests(GameFixture game)
    {
        this.game = game;
    }

    [Fact]
    public void StartShowsBothSplashesThenTheMainMenuOverTheBackground()
    {
        MainMenuScreen menu = game.ToMainMenu();

        Assert.Equal(new[] { typeof(SplashScreenAlvevan), typeof(SplashScreenFreak) }, game.ScreensSeen.Take(2));
        Assert.IsType<BackgroundScreen>(game.ScreenManager.GetScreens()[0]);
        Assert.Equal(new[] { "Play", "Controls", "Options", "Buy", "Exit" }, GameFixture.Entries(menu).Select(e => e.Text));
    }

    [Fact]
    public void StartWritesDefaultSaveDataWithTheFirstFourIslandsOpen()
    {
        game.ToMainMenu();

        string file = Path.Combine(game.SaveDir, "HornSwaggleV2", "highscores.xml");
        Assert.True(File.Exists(file));
        GameFileManager files = (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager));
        Assert.Equal(new[] { LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.locked },
                     files.HighScoreData.Status.Take(5));
        Assert.Contains("<LevelPlayStatus>locked</LevelPlayStatus>", File.ReadAllText(file));

        // A save holding fewer islands than the game has is loaded as the defaults.
        using (FileStream stream = File.Create(file))
            new XmlSerializer(typeof(HighScoreData)).Serialize(stream, new HighScoreData(8));
        // LoadHighScores is private, so reflection calls it to reread the file that was just
        // overwritten.
        typeof(GameFileManager).GetMethod("LoadHighScores", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(files, null);
        Assert.Equal(StaticHub.numberOfLevels, files.HighScoreData.Status.Length);
        Assert.Equal(LevelPlayStatus.unlocked, files.HighScoreData.Status[3]);
    }

    [Fact]
    public void ControlsShowsThePictureAndBackReturnsToTheMainMenu()
    {
        game.ToMainMenu();
        // Down moves the selection from Play to Controls, the second entry.
        game.Press(Keys.Down);
        game.Press(Keys.Enter);
        game.WaitFor<ControlsMenuScreen>();

        game.Press(Buttons.Back);
        game.WaitFor<MainMenuScreen>();
    }

    [Fact]
    public void ExitAsksFirstCancelReturnsAndOkEndsTheGame()
    {
        game.ToMainMenu();
        // The first Escape opens the confirmation and the second cancels it.
        game.Press(Keys.Escape);
        game.WaitFor<MessageBoxScreen>();
        game.Press(Keys.Escape);
        game.WaitFor<MainMenuScreen>();

        bool exiting = false;
        // The handler is attached before the accepting Enter, so the Exiting event that Enter
        // raises is caught.
        game.Game.Exiting += (s, e) => exiting = true;
        game.Press(Keys.Escape);
        game.WaitFor<MessageBoxScreen>();
        game.Press(Keys.Enter);
        Assert.True(exiting);
    }
}
