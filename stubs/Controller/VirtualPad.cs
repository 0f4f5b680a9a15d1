// Stands in for: the Xbox 360 controller itself, the device plugged into the console as player one.
// It is an SDL virtual game controller (SDL_JoystickAttachVirtual, SDL 2.0.14+) attached in the same
// libSDL2 that MonoGame has loaded, so MonoGame's GamePad sees an ordinary connected controller on
// PlayerIndex.One. Every call here must be made on the game thread, after MonoGame has initialised SDL
// (that happens in the Game's constructor).

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace HornSwaggerRTS.Controller
{
    /// <summary>The pad's buttons, numbered as SDL_GameControllerButton (SDL's standard layout).</summary>
    public enum PadButton
    {
        A = 0, B = 1, X = 2, Y = 3, Back = 4, Guide = 5, Start = 6, LeftStick = 7, RightStick = 8,
        LeftShoulder = 9, RightShoulder = 10, DPadUp = 11, DPadDown = 12, DPadLeft = 13, DPadRight = 14,
    }

    /// <summary>The pad's axes, numbered as SDL_GameControllerAxis (SDL's standard layout).</summary>
    public enum PadAxis { LeftX = 0, LeftY = 1, RightX = 2, RightY = 3, TriggerLeft = 4, TriggerRight = 5 }

    public sealed class VirtualPad
    {
        const string Lib = "SDL2";
        const int ButtonCount = 15;           // SDL_CONTROLLER_BUTTON_A .. SDL_CONTROLLER_BUTTON_DPAD_RIGHT
        const int AxisCount = 6;              // SDL_CONTROLLER_AXIS_LEFTX .. SDL_CONTROLLER_AXIS_TRIGGERRIGHT
        const int SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;
        const uint SDL_INIT_JOYSTICK = 0x200, SDL_INIT_GAMECONTROLLER = 0x2000;

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_version { public byte major, minor, patch; }

        [DllImport(Lib)] static extern uint SDL_WasInit(uint flags);
        [DllImport(Lib)] static extern void SDL_GetVersion(out SDL_version ver);
        [DllImport(Lib)] static extern IntPtr SDL_GetError();
        [DllImport(Lib)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Lib)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Lib)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Lib)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Lib)] static extern short SDL_JoystickGetAxis(IntPtr joystick, int axis);
        [DllImport(Lib)] static extern byte SDL_JoystickGetButton(IntPtr joystick, int button);
        [DllImport(Lib)] static extern int SDL_IsGameController(int deviceIndex);

        /// <summary>The file of the libSDL2 that the calls above go to (the one MonoGame loaded).</summary>
        public static string LibraryPath { get; private set; }

        static VirtualPad()
        {
            // "SDL2" resolves to the libSDL2 already mapped into this process, i.e. the one MonoGame's
            // loader opened (its own runtimes/linux-x64/native copy, or the system's libSDL2-2.0.so.0
            // where the package ships none). dlopen of the same file returns MonoGame's handle.
            NativeLibrary.SetDllImportResolver(typeof(VirtualPad).Assembly, (name, asm, path) =>
                name == Lib ? NativeLibrary.Load(LibraryPath ??= FindLoadedSdl()) : IntPtr.Zero);
        }

        static string FindLoadedSdl()
        {
            var paths = File.ReadLines("/proc/self/maps")
                .Select(l => l.Split(' ', 6, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length == 6 && Path.GetFileName(f[5].Trim()).StartsWith("libSDL2-2.0.so"))
                .Select(f => f[5].Trim()).Distinct().ToList();
            if (paths.Count == 0)
                throw new InvalidOperationException("no libSDL2 is loaded yet: create the Game (MonoGame initialises SDL) before attaching the pad");
            if (paths.Count > 1)
                throw new InvalidOperationException("more than one libSDL2 is loaded: " + string.Join(", ", paths));
            return paths[0];
        }

        static string Error() => Marshal.PtrToStringUTF8(SDL_GetError());

        readonly IntPtr joystick;
        readonly byte[] buttons = new byte[ButtonCount];
        readonly short[] axes = new short[AxisCount];

        public string Version { get; }

        VirtualPad(IntPtr joystick, string version)
        {
            this.joystick = joystick;
            Version = version;
            axes[(int)PadAxis.TriggerLeft] = axes[(int)PadAxis.TriggerRight] = short.MinValue;
        }

        /// <summary>Plugs the pad in. Call after the Game's constructor, on the game thread.</summary>
        public static VirtualPad Attach()
        {
            if ((SDL_WasInit(SDL_INIT_JOYSTICK | SDL_INIT_GAMECONTROLLER) & (SDL_INIT_JOYSTICK | SDL_INIT_GAMECONTROLLER))
                != (SDL_INIT_JOYSTICK | SDL_INIT_GAMECONTROLLER))
                throw new InvalidOperationException("SDL's joystick and game controller parts are not initialised: create the Game first");
            SDL_GetVersion(out var v);
            string version = $"{v.major}.{v.minor}.{v.patch}";
            if (v.major != 2 || v.minor == 0 && v.patch < 14)
                throw new InvalidOperationException($"SDL {version} has no virtual joysticks (2.0.14+ needed)");

            // No hats: the D-pad is buttons 11-14, which with this type and count get SDL's automatic
            // standard game controller mapping (a:b0 ... dpright:b14, leftx:a0 ... righttrigger:a5).
            int index = SDL_JoystickAttachVirtual(SDL_JOYSTICK_TYPE_GAMECONTROLLER, AxisCount, ButtonCount, 0);
            if (index < 0) throw new InvalidOperationException("SDL_JoystickAttachVirtual failed: " + Error());
            if (SDL_IsGameController(index) == 0)
                throw new InvalidOperationException("the virtual joystick got no game controller mapping");
            IntPtr joy = SDL_JoystickOpen(index);
            if (joy == IntPtr.Zero) throw new InvalidOperationException("SDL_JoystickOpen failed: " + Error());

            var pad = new VirtualPad(joy, version);
            // Triggers rest at the axis minimum (their full range maps to 0..1); sticks rest at 0.
            for (int a = 0; a < AxisCount; a++) SDL_JoystickSetVirtualAxis(joy, a, pad.axes[a]);
            return pad;
        }

        public void SetButton(PadButton button, bool down)
        {
            buttons[(int)button] = (byte)(down ? 1 : 0);
            if (SDL_JoystickSetVirtualButton(joystick, (int)button, buttons[(int)button]) < 0)
                throw new InvalidOperationException("SDL_JoystickSetVirtualButton failed: " + Error());
        }

        /// <summary>x, y in -1..1 with y up positive, as XNA reports sticks.</summary>
        public void SetStick(bool left, float x, float y)
        {
            SetAxis(left ? PadAxis.LeftX : PadAxis.RightX, StickValue(x));
            SetAxis(left ? PadAxis.LeftY : PadAxis.RightY, StickValue(-y));   // SDL's y is down positive
        }

        /// <summary>value in 0..1.</summary>
        public void SetTrigger(bool left, float value) =>
            SetAxis(left ? PadAxis.TriggerLeft : PadAxis.TriggerRight,
                    (short)Math.Clamp(Math.Round(-32768 + value * 65535.0), short.MinValue, short.MaxValue));

        // MonoGame reads an SDL axis as value/32768 below zero and value/32767 above.
        static short StickValue(float v) => (short)Math.Round(v < 0 ? v * 32768.0 : v * 32767.0);

        void SetAxis(PadAxis axis, short value)
        {
            axes[(int)axis] = value;
            if (SDL_JoystickSetVirtualAxis(joystick, (int)axis, value) < 0)
                throw new InvalidOperationException("SDL_JoystickSetVirtualAxis failed: " + Error());
        }

        /// <summary>
        /// True once SDL has taken in every value set so far: that happens when MonoGame pumps SDL's
        /// events at the start of a frame, and from then on GamePad.GetState reports them.
        /// </summary>
        public bool SettledInSdl()
        {
            for (int b = 0; b < ButtonCount; b++)
                if (SDL_JoystickGetButton(joystick, b) != buttons[b]) return false;
            for (int a = 0; a < AxisCount; a++)
                if (SDL_JoystickGetAxis(joystick, a) != axes[a]) return false;
            return true;
        }
    }
}
