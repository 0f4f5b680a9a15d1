/*
 * Each input handler is passed on to the inherited handler only while its matching public flag is
 * true, so a caller can switch off individual kinds of input. Every flag starts true, so behaviour
 * matches the base processor until one is cleared. The flags are independent of each other, and
 * each override reads its flag on every call, so a change takes effect on the next input.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using HornSwaggerRTS;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class ProcessInputTutorial : ProcessInputScreenButtons
    {
        public ProcessInputTutorial(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {

        }

        /// <summary>
        /// Clearing a flag skips the base handler completely for that call. Nothing runs in its
        /// place, and no input state is consumed or stored.
        /// </summary>
        public bool CursoMovementON = true;
        public bool RightThumbstickRightON = true;
        public bool StartGameON = true;
        public bool PauseGameON = true;
        public bool ProcessPenPickupDropON = true;
        public bool BaseTowerTogglerON = true;
        public bool XButtonON = true;
        public bool ZoomButtonON = true;
        public override void PrimaryCursorMovement(InputState input)
        {
            if (CursoMovementON)
            {
                base.PrimaryCursorMovement(input);
            }
        }


        public override void UserInterfaceInput(InputState input, MazeSquareAttribute[] subSquareListAttributes)
        {
            // This is gated by RightThumbstickRightON, so clearing that flag suppresses the whole
            // base UserInterfaceInput and not only one thumbstick direction.
            if (RightThumbstickRightON)
            {
                base.UserInterfaceInput( input,  subSquareListAttributes);
            }
        }


        public override void StartGame(InputState input)
        {
            if (StartGameON)
            {
                base.StartGame(input);
            }

        }

        public override void PauseGame(InputState input)
        {
            if (PauseGameON)
            {
               base.PauseGame(input);
            }
        }


        /// <summary>
        /// Pen Pickup And Drop Input processing
        /// </summary>
        /// <param name="input">Inputs</param>
        public override void ProcessPenPickupDrop(InputState input)
        {
            if (ProcessPenPickupDropON)
            {
                base.ProcessPenPickupDrop(input);
            }

        }


        /// <summary>
        /// Button B turns on and off a tower that is selected
        /// </summary>
        /// <param name="input">Game Input input States</param>
        public override void BaseTowerToggler(InputState input)
        {
            if (BaseTowerTogglerON)
            {
            base.BaseTowerToggler( input);
            }
        }

        /// <summary>
        /// X Button input processing
        /// </summary>
        /// <param name="input"></param>
        public override void XButton(InputState input,  Turret currentSelectedTurret, ToggleButton CurrentButton)
        {
            // When XButtonON is false, the selected turret and button passed in are ignored and
            // the base handler is not called.
            if (XButtonON)
            {
                base.XButton( input,   currentSelectedTurret,  CurrentButton);

            }
        }

        internal override void Zoom(InputState input)
        {
            if (ZoomButtonON)
            {
                base.Zoom( input);
            }
        }

    }

}
