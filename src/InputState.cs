using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Helper for reading input from keyboard and gamepad. This class tracks both
    /// the current and previous state of both input devices, and implements query
    /// properties for high level input actions such as "move up through the menu"
    /// or "pause the game".
    /// </summary>
    public class InputState
    {
        #region Fields

        /// <summary>
        /// Each array holds one entry per controller index, sized by MaxInputs.
        /// </summary>
        public readonly KeyboardState[] CurrentKeyboardStates;

        public readonly GamePadState[] CurrentGamePadStates;

        public readonly KeyboardState[] LastKeyboardStates;

        public readonly GamePadState[] LastGamePadStates;
        /// <summary>
        /// Index of the controller that drives gameplay; the any-player press check in menus sets
        /// it to whichever pad pressed.
        /// </summary>
        public int player = 0;
        /// <summary>
        /// Static copy of player, refreshed at the start of each Update.
        /// </summary>
        public static int playerIndex = 0;

        public readonly int MaxInputs = 4;


        //some utility functions for other classes
        public bool GamePadUpdated;
        /// <summary>
        /// Nothing shown sets KeyboardUpdated; only GamePadUpdated and the thumbstick flags are
        /// written in Update.
        /// </summary>
        public bool KeyboardUpdated;
        public bool ThumbstickLeftIsActive;
        public bool ThumbstickRightIsActive;

        private ScreenManager screenManager;

        #endregion

        #region Properties


        /// <summary>
        /// Constructs a new input state.
        /// </summary>
        public InputState(ScreenManager screenManager)
        {
            CurrentKeyboardStates = new KeyboardState[MaxInputs];
            CurrentGamePadStates = new GamePadState[MaxInputs];

            LastKeyboardStates = new KeyboardState[MaxInputs];
            LastGamePadStates = new GamePadState[MaxInputs];

            this.screenManager = screenManager;

        }



        /// <summary>
        /// Checks for a "menu up" input action.
        /// </summary>
        public bool MenuUp
        {
            get
            {
                // Each check is true only on the frame the key or button goes down, so holding it
                // never repeats.
                return (IsNewKeyPress(Keys.Up) ||
                        IsNewButtonPress(Buttons.DPadUp) ||
                        IsNewButtonPress(Buttons.LeftThumbstickUp) ||
                        IsNewButtonPress(Buttons.RightThumbstickUp));
            }
        }


        /// <summary>
        /// Checks for a "menu down" input action.
        /// </summary>
        public bool MenuDown
        {
            get
            {
                return (IsNewKeyPress(Keys.Down) ||
                        IsNewButtonPress(Buttons.DPadDown) ||
                        IsNewButtonPress(Buttons.LeftThumbstickDown) ||
                        IsNewButtonPress(Buttons.RightThumbstickDown));
            }
        }


        /// <summary>
        /// Checks for a "menu select" input action.
        /// </summary>
        public bool MenuSelect
        {
            get
            {
                // Start also counts as select, so the same press can also match StartGame.
                return (IsNewKeyPress(Keys.Space) ||
                        IsNewKeyPress(Keys.Enter) ||
                        IsNewButtonPress(Buttons.A) ||
                        IsNewButtonPress(Buttons.Start));
            }
        }



        /// <summary>
        /// Checks for a "menu cancel" input action.
        /// </summary>
        public bool MenuCancel
        {
            get
            {
                //this is used to move back up the menu and also to move backwards through play
                return (IsNewKeyPress(Keys.Escape) ||
                        IsNewButtonPress(Buttons.B) ||
                        IsNewButtonPress(Buttons.Back));
            }
        }


        /// <summary>
        /// Checks for a "move marker left" input action.
        /// </summary>
        public bool PrimaryMoveLeftRT
        {
            get
            {
                // These marker moves read only the active player's right stick, with no keyboard
                // equivalent.
                return ((IsNewButtonPress(Buttons.RightThumbstickLeft,(PlayerIndex)player)));
            }
        }


        /// <summary>
        /// Checks for a "move marker right" input action.
        /// </summary>
        public bool PrimaryMoveRightRT
        {
            get
            {
                return ((IsNewButtonPress(Buttons.RightThumbstickRight, (PlayerIndex)player)));
            }
        }


        /// <summary>
        /// Checks for a "move marker up" input action.
        /// </summary>
        public bool PrimaryMoveUpRT
        {
            get
            {
                return (IsNewButtonPress(Buttons.RightThumbstickUp, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// Checks for a "move marker down" input action.
        /// </summary>
        public bool PrimaryMoveDownRT
        {
            get
            {
                return (IsNewButtonPress(Buttons.RightThumbstickDown, (PlayerIndex)player));
            }
        }

    



        /// <summary>
        /// Checks for a "pause the game" input action.
        /// </summary>
        public bool PauseGame
        {
            get
            {
                // Back also counts as MenuCancel, so one press can match both.
                return (IsNewButtonPress(Buttons.Back, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// Checks for a "start the game" input action.
        /// </summary>
        public bool StartGame
        {
            get
            {
                // P is read from the keyboard state at the same index as the active player's pad.
                return (IsNewButtonPress(Buttons.Start, (PlayerIndex)player) || IsNewKeyPress(Keys.P, (PlayerIndex)player));
            }
        }

        public bool StartGameRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.Start, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// Checks for a "game select" input action.
        /// </summary>
        public bool GameSelect
        {
            get
            {
                return (IsNewButtonPress(Buttons.A, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// Checks for a "help" input action.
        /// </summary>
        public bool Help
        {
            get
            {
                // Same button as LeftShoulderPress.
                return (IsNewButtonPress(Buttons.LeftShoulder, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// Checks for a right shoulder press.
        /// </summary>
        public bool RightShoulderPress
        {
            get
            {
                return (IsNewButtonPress(Buttons.RightShoulder, (PlayerIndex)player));
            }
        }

        public bool RightShoulderRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.RightShoulder, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// Checks for a left trigger press.
        /// </summary>
        public bool LeftTriggerPress
        {
            get
            {
                return (IsNewButtonPress(Buttons.LeftTrigger, (PlayerIndex)player));
            }
        }

        public bool LeftTriggerRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.LeftTrigger, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// Checks for a "use stuff" input action.
        /// </summary>
        public bool SecondaryMoveLeft
        {
            // These D-pad checks share buttons with ZoomIn, ZoomOut, MenuUp and MenuDown, so one
            // press can match several actions.
            get { return (IsNewButtonPress(Buttons.DPadLeft, (PlayerIndex)player)); }
        }
        public bool SecondaryMoveRight
        {
            get { return (IsNewButtonPress(Buttons.DPadRight, (PlayerIndex)player)); }
        }
        public bool SecondaryMoveUp
        {
            get { return (IsNewButtonPress(Buttons.DPadUp, (PlayerIndex)player)); }
        }

        public bool SecondaryMoveDown
        {
            get { return (IsNewButtonPress(Buttons.DPadDown, (PlayerIndex)player)); }
        }


        /// <summary>
        /// Checks for a "use stuff" input action.
        /// </summary>
        public bool BButtonPress
        {
            get { return (IsNewButtonPress(Buttons.B, (PlayerIndex)player)); }
        }

        /// <summary>
        /// Checks for a "use stuff" input action.
        /// </summary>
        public bool rightTrigger
        {
            get { return (IsNewButtonPress(Buttons.RightTrigger, (PlayerIndex)player)); }
        }



        /// <summary>
        /// RELOAD GAME
        /// </summary>
        public bool XButtonPress
        {
            get
            {
                return (IsNewButtonPress(Buttons.X, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// Checks for a Y button press.
        /// </summary>
        public bool YButtonPress
        {
            get
            {
                return (IsNewButtonPress(Buttons.Y, (PlayerIndex)player));
            }
        }



        /// <summary>
        /// TAB & MARKER HELP
        /// </summary>
        public bool LeftShoulderPress
        {
            get
            {
                return (IsNewButtonPress(Buttons.LeftShoulder, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// MARKER HELP
        /// </summary>
        public bool LeftShoulderRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.LeftShoulder, (PlayerIndex)player));
            }
        }



        /// <summary>
        /// MARKER HELP
        /// </summary>
        public bool RightJoyButton
        {
            get
            {
                return (IsNewButtonPress(Buttons.RightStick, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// MARKER HELP
        /// </summary>
        public bool RightJoyButtonRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.RightStick, (PlayerIndex)player));
            }
        }



        /// <summary>
        /// MARKER HELP
        /// </summary>
        public bool LeftJoyButton
        {
            get
            {
                return (IsNewButtonPress(Buttons.LeftStick, (PlayerIndex)player));
            }
        }



        /// <summary>
        /// MARKER HELP
        /// </summary>
        public bool LeftJoyButtonRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.LeftStick, (PlayerIndex)player));
            }
        }



        /// <summary>
        /// ZOOM
        /// </summary>
        public bool ZoomIn
        {
            get
            {
                return (IsNewButtonPress(Buttons.DPadUp, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// ZOOMEND
        /// </summary>
        public bool ZoomInRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.DPadUp, (PlayerIndex)player));
            }
        }


        /// <summary>
        /// ZOOM
        /// </summary>
        public bool ZoomOut
        {
            get
            {
                return (IsNewButtonPress(Buttons.DPadDown, (PlayerIndex)player));
            }
        }

        /// <summary>
        /// ZOOMEND
        /// </summary>
        public bool ZoomOutRelease
        {
            get
            {
                return (IsNewButtonRelease(Buttons.DPadDown, (PlayerIndex)player));
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// Reads the latest state of the keyboard and gamepad.
        /// </summary>
        public void Update()
        {
            // The static copy is refreshed every frame, even when the method returns early.
            playerIndex = player;

            // During gameplay only the active pad and the keyboard at the same index are polled.
            if (GameplayScreenActive)
            {
                // The previous state must be copied before polling; otherwise IsNewButtonPress
                // compares a state with itself and never fires.
                LastGamePadStates[player] = CurrentGamePadStates[player];
                LastKeyboardStates[player] = CurrentKeyboardStates[player];
                CurrentKeyboardStates[player] = Keyboard.GetState((PlayerIndex)player);

                // Independent axes dead zone applies a separate cut-off to each stick axis.
                CurrentGamePadStates[player] = GamePad.GetState((PlayerIndex)player, GamePadDeadZone.IndependentAxes);

                GamePadUpdated = (LastGamePadStates[player] != CurrentGamePadStates[player]);
                ThumbstickLeftIsActive = (CurrentGamePadStates[player].ThumbSticks.Left != Vector2.Zero);
                ThumbstickRightIsActive = (CurrentGamePadStates[player].ThumbSticks.Right != Vector2.Zero);

                // Detect the pad being detached
                if (!(CurrentGamePadStates[player].IsConnected || GameplayScreen.GamePaused))
                {
                    GameplayScreen.GamePaused = true;
                    screenManager.AddScreen(new PauseMenuScreen());
                    // Leaves the flags above as already computed for this frame.
                    return;
                }
            }



            else
            {
                // In menus all four controllers and keyboards are polled, so any of them can drive
                // the menu.
                for (int i = 0; i < MaxInputs; i++)
                {
                    LastKeyboardStates[i] = CurrentKeyboardStates[i];
                    LastGamePadStates[i] = CurrentGamePadStates[i];

                    CurrentKeyboardStates[i] = Keyboard.GetState((PlayerIndex)i);
                    CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);

                    // Result unused; it sets player whenever some pad newly pressed A.
                    bool t = IsNewButtonPress(Buttons.A);

                }
            }
        }

        public static bool GameplayScreenActive = false;

        /// <summary>
        /// Helper for checking if a key was newly pressed during this update. The
        /// controllingPlayer parameter specifies which player to read input for.
        /// If this is null, it will accept input from any player. When a keypress
        /// is detected, the output playerIndex reports which player pressed it.
        /// </summary>
        public bool IsNewKeyPress(Keys key)
        {

            // During gameplay only the active player's keyboard is checked; elsewhere any of the
            // four.
            if (GameplayScreenActive)
            {
                if (IsNewKeyPress(key, (PlayerIndex)player))
                {
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < MaxInputs; i++)
                {
                    if (IsNewKeyPress(key, (PlayerIndex)i))
                    {
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// Helper for checking if a key was newly pressed during this update. The
        /// controllingPlayer parameter specifies which player to read input for.
        /// If this is null, it will accept input from any player. When a keypress
        /// is detected, the output playerIndex reports which player pressed it.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex playerIndex)
        {

            // Press edge: down now and up last frame.
            return (CurrentKeyboardStates[(int)playerIndex].IsKeyDown(key) &&
                    LastKeyboardStates[(int)playerIndex].IsKeyUp(key));
        }



        /// <summary>
        /// Helper for checking if a button was newly pressed during this update.
        /// The controllingPlayer parameter specifies which player to read input for.
        /// If this is null, it will accept input from any player. When a button press
        /// is detected, the output playerIndex reports which player pressed it.
        /// </summary>
        public bool IsNewButtonPress(Buttons button)
        {
            // In menus, the first pad found pressing the button becomes the active player, as a
            // side effect of the check.
            if (GameplayScreenActive)
            {
                if (IsNewButtonPress(button, (PlayerIndex)player))
                {
                    return true;
                }
            }

            else
            {
                for (int i = 0; i < MaxInputs; i++)
                {
                    if (IsNewButtonPress(button, (PlayerIndex)i))
                    {
                        player = i;
                        return true;
                    }
                }
            }
                return false;
        }


        /// <summary>
        /// Helper for checking if a button was newly pressed during this update.
        /// The controllingPlayer parameter specifies which player to read input for.
        /// If this is null, it will accept input from any player. When a button press
        /// is detected, the output playerIndex reports which player pressed it.
        /// </summary>
        public bool IsNewButtonPress(Buttons button, PlayerIndex playerIndex)
        {

            // Press edge: down now and up last frame.
            return (this.CurrentGamePadStates[(int)playerIndex].IsButtonDown(button) &&
                    this.LastGamePadStates[(int)playerIndex].IsButtonUp(button));
        }


        /// <summary>
        /// Rel ease version of above
        /// </summary>
        public bool IsNewButtonRelease(Buttons button, PlayerIndex playerIndex)
        {

            // Release edge: up now and down last frame.
            return (CurrentGamePadStates[(int)playerIndex].IsButtonUp(button) &&
                    LastGamePadStates[(int)playerIndex].IsButtonDown(button));
        }


        /// <summary>
        /// Checks for a "menu select" input action.
        /// The controllingPlayer parameter specifies which player to read
        /// input for. If this is null, it will accept input from any player.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex playerIndex)
        {
            // Checks only the given index; the MenuSelect property instead checks any player
            // outside gameplay.
            return IsNewKeyPress(Keys.Space, playerIndex) ||
                   IsNewKeyPress(Keys.Enter, playerIndex) ||
                   IsNewButtonPress(Buttons.A, playerIndex) ||
                   IsNewButtonPress(Buttons.Start, playerIndex);
        }


        /// <summary>
        /// Checks for a "menu cancel" input action.
        /// The controllingPlayer parameter specifies which player to read
        /// input for. If this is null, it will accept input from any player.
        /// </summary>
        public bool IsMenuCancel(PlayerIndex playerIndex)
        {
            return IsNewKeyPress(Keys.Escape, playerIndex) ||
                   IsNewButtonPress(Buttons.B, playerIndex) ||
                   IsNewButtonPress(Buttons.Back, playerIndex);
        }



        #endregion

    }
}
