/*
 * A one-button popup that announces newly opened islands and closes on a menu-select input. The
 * constructor sets the message and subscribes LevelOpenedScreenAccepted to Accepted. On select,
 * HandleInput raises Accepted, whose handler calls ExitScreen, and then calls ExitScreen itself as
 * well.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace HornSwaggerRTS
{
    class LevelOpenedScreen : PopupScreen
    {
        event EventHandler<EventArgs> Accepted;

        #region Initialisation

        public LevelOpenedScreen():
            base(PopupScreenButtons.OK, "New Islands Opened")
        {
            message = "Well done! New Islands are available!";
            Accepted += new EventHandler<EventArgs>(LevelOpenedScreenAccepted);
        }

        #endregion

        #region Handle messages

        void LevelOpenedScreenAccepted(object sender, EventArgs e)
        {
            ExitScreen();
        }

        #endregion

        #region Input logic

        public override void HandleInput(InputState input)
        {
            if (input.MenuSelect)
            {
                //// raise the accepted event, then exit the message box
                if (Accepted != null)
                {
                    Accepted(this, EventArgs.Empty);
                }

                ExitScreen();
            }
        }

        #endregion
    }

}
