using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using HornSwaggerRTS.Controller;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// The pause menu over an island, the tutorial island (island 1, Level_d) with its
/// scripted message boxes and drops, and a script recorded on an island and played back there.
/// During play the game reads only the controller and pauses without one, so the controller
/// stand-in's virtual pad is plugged in; presses are handed to the screen on top.
/// </summary>
[Collection("game")]
public class TutorialTests
{
    readonly GameFixture game;

    public TutorialTests(GameFixture game)
    {
        this.game = game;
    }

    #region Helpers

    void SelectEntry(MenuScreen menu, string text)
    {
        game.Select(menu, GameFixture.Entries(menu).ToList().FindIndex(e => e.Text.Contains(text)));
    }

    /// <summary>
    /// Back (on the island or on a tutorial message box), Quit Island, OK, as the player leaves,
    /// and from the islands menu on to the main menu.
    /// </summary>
    void QuitIsland()
    {
        game.Press(Buttons.Back);
        PauseMenuScreen pause = game.WaitFor<PauseMenuScreen>();
        SelectEntry(pause, "Quit");
        game.Press(Buttons.A);
        game.WaitFor<MessageBoxScreen>();
        game.Press(Buttons.A);
        game.WaitFor<LevelsMenuScreen>();
        game.Press(Keys.Escape);
        game.WaitFor<MainMenuScreen>();
    }

    /// <summary>
    /// After a failed test: leaves the island for the main menu, so the next test starts there.
    /// </summary>
    void BackToMainMenu()
    {
        if (game.ScreenManager.GetScreens().Any(s => s is GameplayScreen))
        {
            if (game.Top is PauseMenuScreen || game.Top is ControlsMenuScreen || game.Top is MessageBoxScreen)
                game.Press(Buttons.B);
            game.Frames(15);
            QuitIsland();
        }
        else if (game.Top is LevelsMenuScreen)
        {
            game.Press(Keys.Escape);
            game.WaitFor<MainMenuScreen>();
        }
    }

    /// <summary>
    /// The toolbox button, chosen as the right stick chooses it.
    /// </summary>
    void Choose(GameplayScreen play, ScreenButtonsID button)
    {
        play.GoToScreenButton(button);
        for (int i = 0; i < 120 && play.selectedActorTypeID != play.ScreenButtons[(int)button].ButtonActorTypeID; i++)
            game.Frames(1);
        Assert.Equal(play.ScreenButtons[(int)button].ButtonActorTypeID, play.selectedActorTypeID);
    }

    static Delegate StaticEvent(Type type, string name)
    {
        return (Delegate)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    #endregion

    [Fact]
    public void BackPausesTheIslandBResumesControlsReturnToThePauseMenuAndQuitGoesToTheIslands()
    {
        try
        {
            // The island chosen with Enter, as the game's own input read it on the last menu frame.
            InputState input = (InputState)typeof(ScreenManager).GetField("input", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.ScreenManager);
            GameplayScreen play = game.OpenIsland('a', () => input.CurrentKeyboardStates[0] = new KeyboardState(Keys.Enter));
            game.Press(Buttons.Start);
            for (int i = 0; i < 200 && play.gameLogic.enemies.Count == 0; i++)
                game.Frames(1);
            Assert.False(GameplayScreen.GamePaused);

            game.Press(Buttons.Back);
            PauseMenuScreen pause = game.WaitFor<PauseMenuScreen>();
            Assert.True(GameplayScreen.GamePaused);
            Assert.Equal(new[] { "Resume", "Controls", "Quit Island" }, GameFixture.Entries(pause).Select(e => e.Text));
            // The game beneath stays drawn and stops: the first pirate of the wave stands still.
            Assert.Contains(play, game.ScreenManager.GetScreens());
            Actor pirate = play.gameLogic.enemies.First();
            Vector2 at = pirate.actorPositionTopLeft;
            game.Frames(10);
            Assert.Equal(at, pirate.actorPositionTopLeft);

            game.Press(Buttons.B);
            game.WaitFor<GameplayScreen>();
            Assert.False(GameplayScreen.GamePaused);
            game.Frames(10);
            Assert.NotEqual(at, pirate.actorPositionTopLeft);

            game.Press(Buttons.Back);
            pause = game.WaitFor<PauseMenuScreen>();
            SelectEntry(pause, "Controls");
            game.Press(Buttons.A);
            game.WaitFor<ControlsMenuScreen>();
            Assert.True(GameplayScreen.GamePaused);
            // B on the controls goes back to the pause menu, as its Back entry does.
            game.Press(Buttons.B);
            pause = game.WaitFor<PauseMenuScreen>();
            Assert.True(GameplayScreen.GamePaused);

            SelectEntry(pause, "Quit");
            game.Press(Buttons.A);
            game.WaitFor<MessageBoxScreen>();
            game.Press(Buttons.B);
            Assert.Same(pause, game.WaitFor<PauseMenuScreen>());
            game.Press(Buttons.A);
            game.WaitFor<MessageBoxScreen>();
            game.Press(Buttons.A);
            game.WaitFor<LevelsMenuScreen>();
            Assert.False(InputState.GameplayScreenActive);
            Assert.False(GameplayScreen.GamePaused);
            Assert.DoesNotContain(play, game.ScreenManager.GetScreens());
            game.Press(Keys.Escape);
            game.WaitFor<MainMenuScreen>();
        }
        finally
        {
            BackToMainMenu();
        }
    }

    [Fact]
    public void TheTutorialShowsItsMessageBoxesDropsItsPiratesUnderThemAndLetsGoWhenTheIslandCloses()
    {
        try
        {
            GameplayScreen play = game.OpenIsland('d');
            TutorialMessageBoxScreen welcome = game.WaitFor<TutorialMessageBoxScreen>(180);
            // The controls are off while the tutorial talks.
            ProcessInputTutorial input = Assert.IsType<ProcessInputTutorial>(play.processInput);
            Assert.False(input.StartGameON);
            Assert.False(input.CursoMovementON);

            // OK, then the next box and the first of its scripted pirates, which walks while the
            // box stays on top.
            game.Press(Buttons.A);
            for (int i = 0; i < 150 && play.gameLogic.enemies.Count == 0; i++)
                game.Frames(1);
            Enemy pirate = Assert.IsAssignableFrom<Enemy>(Assert.Single(play.gameLogic.enemies));
            Assert.Equal(ActorTypeID.Enemy1, pirate.actorTypeID);
            Assert.Equal(55, pirate.actorAttr.actorMaxLinearSpeed);
            Assert.Equal(new GridCoord(35, 30), pirate.actorGridPositionHome);
            TutorialMessageBoxScreen demo = Assert.IsType<TutorialMessageBoxScreen>(game.Top);
            Assert.NotSame(welcome, demo);
            Vector2 start = pirate.actorPositionTopLeft;
            game.Frames(30);
            Assert.NotEqual(start, pirate.actorPositionTopLeft);
            Assert.Same(demo, game.Top);
            Assert.False(GameplayScreen.GameStarted);

            // Back on the box pauses; quitting the island lets the tutorial go of the static
            // events it listened to.
            QuitIsland();
            Assert.DoesNotContain(StaticEvent(typeof(TutorialMessageBoxScreen), "eventTutorialMessageBoxAccepted").GetInvocationList(), d => d.Target is Tutorial);
            Assert.DoesNotContain(StaticEvent(typeof(Enemy), "eventEnemyDies").GetInvocationList(), d => d.Target is Tutorial);
        }
        finally
        {
            BackToMainMenu();
        }
    }

    [Fact]
    public void AScriptRecordedOnAnIslandPlaysBackThere()
    {
        string container = Path.Combine(game.SaveDir, StaticHub.containerName);
        try
        {
            // The first take, played with the pad only: a standard base, a gun refused for want of
            // gold, the gun built on the base, and the gun upgraded with X.
            GameplayScreen play = game.OpenIsland('a');
            ScriptFileManager.Record("take");
            GridCoord square = GameplayScreen.playerGridPosition;
            string at = "movecurabs " + square.X + " " + square.Y;

            Choose(play, ScreenButtonsID.StandardTower);
            game.Press(Buttons.A);
            Choose(play, ScreenButtonsID.Gun);
            int money = play.gameLogic.bank.Money;
            play.gameLogic.bank.AdjustMoneyAbsolute(0);
            game.Press(Buttons.A);
            Assert.Empty(play.gameLogic.turrets);
            play.gameLogic.bank.AdjustMoneyAbsolute(money);
            game.Press(Buttons.A);
            Gun built = Assert.Single(play.gameLogic.turrets.OfType<Gun>());
            game.Press(Buttons.X);
            game.Press(Buttons.X);
            Assert.Equal(1, built.upgradeLevel);
            int bases = play.gameLogic.baseTowers.Count;
            QuitIsland();

            string script = Path.Combine(container, "take.txt");
            Assert.Equal(new[] { at, "drop baseTowerL", "deselectall", at, "drop gun", "deselectall",
                                 at, "select", "upgrade", "deselectall" },
                         File.ReadAllLines(script));

            // A second take starts from an empty file and keeps the first as a backup.
            ScriptFileManager.Record("take");
            Assert.False(File.Exists(script));
            Assert.True(File.Exists(Path.Combine(container, "take.old")));
            File.Move(Path.Combine(container, "take.old"), script);
            StaticHub.tutorialScriptRecordingIsOn = false;

            // Played back on the same island, chosen afresh: the island is rebuilt as recorded.
            play = game.OpenIsland('a', () => ScriptFileManager.Playback("take", null));
            Gun replayed = null;
            for (int i = 0; i < 120 && (replayed == null || replayed.upgradeLevel == 0); i++)
            {
                game.Frames(1);
                replayed = play.gameLogic.turrets.OfType<Gun>().SingleOrDefault();
            }
            Assert.NotNull(replayed);
            Assert.Equal(square, replayed.actorGridPosition);
            Assert.Equal(1, replayed.upgradeLevel);
            Assert.Equal(bases, play.gameLogic.baseTowers.Count);
        }
        finally
        {
            StaticHub.tutorialScriptRecordingIsOn = false;
            BackToMainMenu();
        }
    }
}
