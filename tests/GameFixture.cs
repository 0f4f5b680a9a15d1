using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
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
