using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using HornSwaggerRTS.Controller;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// One Game1 for the whole run (MonoGame keeps one game per process), started as Program.Main
/// starts it, with its saves in a folder of its own. Tests drive it a frame at a time and hand
/// their key and button presses to the screen on top, as ScreenManager does.
/// </summary>
public sealed class GameFixture : IDisposable
{
    public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "hornswagger-tests-" + Guid.NewGuid().ToString("N"));
    public readonly Game1 Game;
    public readonly List<Type> ScreensSeen = new List<Type>();

    public GameFixture()
    {
        Environment.SetEnvironmentVariable("HORNSWAGGER_SAVE_DIR", SaveDir);
        Game = new Game1();
        Frames(2);
    }

    public ScreenManager ScreenManager
    {
        get
        {
            PirateMap pirateMap = Game.Components.OfType<PirateMap>().First();
            return (ScreenManager)typeof(PirateMap).GetField("screenManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pirateMap);
        }
    }

    public GameScreen Top
    {
        get { return ScreenManager.GetScreens().Last(); }
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Game.RunOneFrame();
            GameScreen[] screens = ScreenManager.GetScreens();
            if (screens.Length > 0 && (ScreensSeen.Count == 0 || ScreensSeen.Last() != screens.Last().GetType()))
                ScreensSeen.Add(screens.Last().GetType());
        }
    }

    /// <summary>
    /// Runs frames until a screen of type T is on top, or fails after the given number.
    /// </summary>
    public T WaitFor<T>(int maxFrames = 900) where T : GameScreen
    {
        for (int i = 0; i < maxFrames && !(Top is T); i++)
            Frames(1);
        Assert.IsType<T>(Top);
        return (T)Top;
    }

    internal static IList<MenuEntry> Entries(GameScreen menu)
    {
        return (IList<MenuEntry>)menu.GetType().GetProperty("MenuEntries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
    }

    /// <summary>
    /// From wherever the game is to the main menu: the splashes skipped with A, an island another
    /// test left open closed with the flags the pause menu's Quit Island clears.
    /// </summary>
    internal MainMenuScreen ToMainMenu()
    {
        if (ScreenManager.GetScreens().Any(s => s is GameplayScreen))
        {
            InputState.GameplayScreenActive = false;
            GameplayScreen.GameStarted = false;
            GameplayScreen.GamePaused = false;
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen());
        }
        for (int i = 0; i < 900 && !(Top is MainMenuScreen); i++)
        {
            if (Top is SplashScreenAlvevan || Top is SplashScreenFreak)
                Press(Buttons.A);
            else
                Frames(1);
        }
        return WaitFor<MainMenuScreen>();
    }

    /// <summary>
    /// Moves the menu's cursor down to the entry at index, as the player does.
    /// </summary>
    internal void Select(MenuScreen menu, int index)
    {
        FieldInfo selected = typeof(MenuScreen).GetField("selectedEntry", BindingFlags.NonPublic | BindingFlags.Instance);
        for (int i = 0; i < 20 && (int)selected.GetValue(menu) != index; i++)
            Press(Keys.Down);
        Assert.Equal(index, (int)selected.GetValue(menu));
    }

    /// <summary>
    /// Main menu, Play, the island, as the player goes, with the controller stand-in's pad plugged
    /// in (during play the game pauses without one). afterChoice runs once the island is chosen
    /// and initialised, before its screen loads.
    /// </summary>
    internal GameplayScreen OpenIsland(char levelInternal, Action afterChoice = null)
    {
        if (!GamePad.GetState(PlayerIndex.One).IsConnected)
        {
            VirtualPad.Attach();
            // Game.Run's loop would take SDL's device-added event and open the pad for GamePad;
            // RunOneFrame pumps no events, so it is done here as that loop does it.
            typeof(Joystick).GetMethod("AddDevices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.True(GamePad.GetState(PlayerIndex.One).IsConnected);
        }
        Select(ToMainMenu(), 0);
        Press(Keys.Enter);
        LevelsMenuScreen islands = WaitFor<LevelsMenuScreen>();
        Select(islands, Entries(islands).ToList().FindIndex(e => e.levelInternal == levelInternal));
        Press(Keys.Enter);
        if (afterChoice != null)
            afterChoice();
        return WaitFor<GameplayScreen>();
    }

    /// <summary>
    /// Start, and the frames until the single press takes effect.
    /// </summary>
    internal GameplayScreen StartIsland(char levelInternal)
    {
        GameplayScreen play = OpenIsland(levelInternal);
        Press(Buttons.Start);
        for (int i = 0; i < 60 && !GameplayScreen.GameStarted; i++)
            Frames(1);
        Assert.True(GameplayScreen.GameStarted);
        return play;
    }

    /// <summary>
    /// Back, Quit Island, OK (or A on a fail or complete screen), and from the islands menu back
    /// to the main menu. Does nothing elsewhere.
    /// </summary>
    internal void LeaveIsland()
    {
        if (Top is LevelFailedScreen || Top is LevelCompleteScreen)
        {
            Press(Keys.Enter);
            WaitFor<LevelsMenuScreen>();
        }
        else if (Top is GameplayScreen)
        {
            Press(Buttons.Back);
            MenuScreen pause = WaitFor<PauseMenuScreen>();
            Select(pause, Entries(pause).ToList().FindIndex(e => e.Text.Contains("Quit")));
            Press(Keys.Enter);
            WaitFor<MessageBoxScreen>();
            Press(Keys.Enter);
            WaitFor<LevelsMenuScreen>();
        }
        if (Top is LevelsMenuScreen)
        {
            Press(Keys.Escape);
            WaitFor<MainMenuScreen>();
        }
    }

    public void Press(Keys key)
    {
        InputState input = new InputState(ScreenManager);
        input.CurrentKeyboardStates[0] = new KeyboardState(key);
        Top.HandleInput(input);
        Frames(1);
    }

    public void Press(Buttons button)
    {
        InputState input = new InputState(ScreenManager);
        input.CurrentGamePadStates[0] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button);
        Top.HandleInput(input);
        Frames(1);
    }

    public void Dispose()
    {
        Game.Dispose();
    }
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
