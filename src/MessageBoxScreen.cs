/*
 * Popup confirmation screen. One constructor shows OK/Cancel buttons under "Please Confirm", the
 * other a single OK under "Information"; both store the message. On input, a select raises
 * Accepted and a cancel raises Cancelled, each only when a handler is attached, and either one
 * closes the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class MessageBoxScreen : PopupScreen
    {
        #region Events

        public event EventHandler<EventArgs> Accepted;
        public event EventHandler<EventArgs> Cancelled;

        #endregion

        #region Initialization

        public MessageBoxScreen(string message)
            : base(PopupScreenButtons.OK_Cancel, "Please Confirm")
        {
            this.message = message;
        }

        public MessageBoxScreen(string message, bool onlyOK)
            : base(PopupScreenButtons.OK, "Information")
        {
            this.message = message;
        }

        #endregion

        #region Handle Input

        public override void HandleInput(InputState input)
        {
            // Select is tested first, so if both select and cancel are reported in one update,
            // only Accepted fires.
            if (input.MenuSelect)
            {
                // Raise the accepted event.
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);
                // Runs even with no subscriber, so the box still closes.
                ExitScreen();
            }
            else if (input.MenuCancel)
            {
                // Raise the cancelled event.
                if (Cancelled != null)
                    Cancelled(this, EventArgs.Empty);
                ExitScreen();
            }
        }
      
        #endregion
    }
}
