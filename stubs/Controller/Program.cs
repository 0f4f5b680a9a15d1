// Stands in for: the player's hands on the Xbox 360 controller. A launcher that creates the real
// Game1, plugs in the virtual pad (VirtualPad.cs) as player one, runs the game, and presses buttons,
// pulls triggers and moves sticks as the lines on its standard input say. The game's own code and its
// own start (src/Program.cs) are unchanged; this is a second, separate way to start it.
//
// Lines, handled in order, each starting when the previous one's time is over (seconds are the game's
// clock, which is the wall clock while the game keeps up; every change is also held until the game has
// had at least one frame in which GamePad.GetState reports it):
//   press BUTTON [seconds]           down, then up after seconds (default 0.1)
//   hold BUTTON seconds              the same, with the time required
//   down BUTTON | up BUTTON          press or let go, and leave it so
//   trigger Left|Right value [seconds] pull a trigger to value (0..1), let go after seconds (or leave it)
//   stick Left|Right x y seconds     push a stick to x, y (-1..1, y up positive), centre it after seconds
//   wait seconds                     do nothing for that long
//   quit                             end the game
// BUTTON: A B X Y Start Back LeftShoulder RightShoulder LeftStick RightStick DPadUp DPadDown DPadLeft
// DPadRight. Words are case-insensitive; blank lines and lines starting with # are skipped. A line that
// can't be read is reported on stderr and skipped. Standard input closing does not end the game.

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS.Controller
{
    public static class Program
    {
        public static void Main()
        {
            var lines = new ConcurrentQueue<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) lines.Enqueue(line);
                Log("standard input closed; the game keeps running (send quit to end it)");
            }) { IsBackground = true, Name = "controller stdin" };

            using var game = new Game1();                 // MonoGame initialises SDL here
            var pad = VirtualPad.Attach();
            Log($"virtual controller attached as player one (SDL {pad.Version}, {VirtualPad.LibraryPath})");
            game.Components.Add(new ControllerScript(game, pad, lines));
            reader.Start();
            game.Run();
        }

        internal static void Log(string message) => Console.Error.WriteLine("[controller] " + message);
    }

    /// <summary>Runs the lines on the game thread, once per game update.</summary>
    sealed class ControllerScript : GameComponent
    {
        // One step: changes to the pad made at its start, then a time to keep them.
        sealed record Step(Action<VirtualPad> Change, double Seconds, bool Quit = false);

        static readonly string[] ButtonNames =
        {
            "A", "B", "X", "Y", "Start", "Back", "LeftShoulder", "RightShoulder", "LeftStick", "RightStick",
            "DPadUp", "DPadDown", "DPadLeft", "DPadRight",
        };
        const double DefaultPress = 0.1;
        const double SettleTimeout = 2.0;   // game seconds to wait for SDL to take in a change

        readonly VirtualPad pad;
        readonly ConcurrentQueue<string> lines;
        readonly Queue<Step> steps = new Queue<Step>();
        double now;          // game seconds seen by this component
        Step current;
        double settledAt;    // when SDL reported the current step's changes, or NaN while waiting
        double startedAt;

        public ControllerScript(Game game, VirtualPad pad, ConcurrentQueue<string> lines) : base(game)
        {
            this.pad = pad;
            this.lines = lines;
            UpdateOrder = int.MinValue;
        }

        public override void Update(GameTime gameTime)
        {
            now += gameTime.ElapsedGameTime.TotalSeconds;
            while (true)
            {
                if (current != null)
                {
                    if (double.IsNaN(settledAt))
                    {
                        if (pad.SettledInSdl()) settledAt = now;
                        else if (now - startedAt > SettleTimeout)
                        {
                            Program.Log("warning: SDL has not taken in the last change; going on");
                            settledAt = now;
                        }
                        else return;
                    }
                    if (now - settledAt < current.Seconds) return;
                    current = null;
                }
                if (steps.Count == 0)
                {
                    if (!lines.TryDequeue(out string line)) return;
                    Parse(line);
                    continue;
                }
                current = steps.Dequeue();
                if (current.Quit)
                {
                    Game.Exit();
                    steps.Clear();
                    return;
                }
                current.Change?.Invoke(pad);
                startedAt = now;
                // A step that changes nothing (wait) needs no frame to show its change.
                settledAt = current.Change == null ? now : double.NaN;
            }
        }

        void Parse(string line)
        {
            string text = line.Trim();
            if (text.Length == 0 || text.StartsWith("#")) return;
            string[] w = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w[0].ToLowerInvariant())
                {
                    case "press":
                    case "hold":
                    {
                        Count(w, w[0].Equals("hold", StringComparison.OrdinalIgnoreCase) ? 3 : 2, 3);
                        PadButton b = Button(w[1]);
                        double s = w.Length > 2 ? Seconds(w[2]) : DefaultPress;
                        steps.Enqueue(new Step(p => p.SetButton(b, true), s));
                        steps.Enqueue(new Step(p => p.SetButton(b, false), 0));
                        break;
                    }
                    case "down":
                    case "up":
                    {
                        Count(w, 2, 2);
                        PadButton b = Button(w[1]);
                        bool down = w[0].Equals("down", StringComparison.OrdinalIgnoreCase);
                        steps.Enqueue(new Step(p => p.SetButton(b, down), 0));
                        break;
                    }
                    case "trigger":
                    {
                        Count(w, 3, 4);
                        bool left = Side(w[1]);
                        float v = Number(w[2], 0, 1);
                        // Without seconds the trigger stays pulled, as "down" leaves a button.
                        steps.Enqueue(new Step(p => p.SetTrigger(left, v), w.Length > 3 ? Seconds(w[3]) : 0));
                        if (w.Length > 3) steps.Enqueue(new Step(p => p.SetTrigger(left, 0), 0));
                        break;
                    }
                    case "stick":
                    {
                        Count(w, 5, 5);
                        bool left = Side(w[1]);
                        float x = Number(w[2], -1, 1), y = Number(w[3], -1, 1);
                        steps.Enqueue(new Step(p => p.SetStick(left, x, y), Seconds(w[4])));
                        steps.Enqueue(new Step(p => p.SetStick(left, 0, 0), 0));
                        break;
                    }
                    case "wait":
                        Count(w, 2, 2);
                        steps.Enqueue(new Step(null, Seconds(w[1])));
                        break;
                    case "quit":
                        Count(w, 1, 1);
                        steps.Enqueue(new Step(null, 0, Quit: true));
                        break;
                    default:
                        throw new FormatException("unknown command '" + w[0] + "'");
                }
                Program.Log($"{now,8:0.00}s  {text}");
            }
            catch (FormatException e)
            {
                Program.Log($"skipped '{text}': {e.Message}");
            }
        }

        // min and max count the command's own word too.
        static void Count(string[] w, int min, int max)
        {
            if (w.Length < min || w.Length > max)
                throw new FormatException(min == max ? $"{w[0]} takes {min - 1} argument(s)"
                                                     : $"{w[0]} takes {min - 1} to {max - 1} arguments");
        }

        static PadButton Button(string word)
        {
            foreach (string name in ButtonNames)
                if (name.Equals(word, StringComparison.OrdinalIgnoreCase)) return Enum.Parse<PadButton>(name);
            throw new FormatException("unknown button '" + word + "'");
        }

        static bool Side(string word)
        {
            if (word.Equals("Left", StringComparison.OrdinalIgnoreCase)) return true;
            if (word.Equals("Right", StringComparison.OrdinalIgnoreCase)) return false;
            throw new FormatException("expected Left or Right, not '" + word + "'");
        }

        static double Seconds(string word) => Number(word, 0, double.MaxValue);

        static float Number(string word, double min, double max)
        {
            if (!double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ||
                double.IsNaN(v) || v < min || v > max)
                throw new FormatException($"'{word}' is not a number from {min} to {(max == double.MaxValue ? "any" : max.ToString(CultureInfo.InvariantCulture))}");
            return (float)v;
        }
    }
}
