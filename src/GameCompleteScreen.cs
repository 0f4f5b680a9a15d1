#region Using Statements
using System;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Popup shown once every challenge has been completed. It unlocks
    /// the nightmare difficulty level.
    /// </summary>
    class GameCompleteScreen : PopupScreen
    {
        #region Fields

        event EventHandler<EventArgs> Accepted;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public GameCompleteScreen()
            : base(PopupScreenButtons.OK, "Game Completed")
        {
            string completedMessage = "Outstanding play! You have completed the entire set of\nHorn Swaggle Islands challanges.  We at Alvevan Games\nsalute you, and would like to buy you a refreshment of\nyour choice.  But we cannot as we live too far away :(.\n\nHowever, we can open the NIGHTMARE difficulty level for\nyou. We'd also love to hear what you thought of the game\nso do email us at nightmare@studio.example giving us all\nyour views!";
            message = completedMessage;
            // Nightmare is unlocked as soon as the screen is built, before the player accepts the
            // message.
            StaticHub.isNightmareEnabled = true;
            Accepted += GameCompleteScreenAccepted;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Closes the popup once the message has been accepted.
        /// </summary>
        void GameCompleteScreenAccepted(object sender, EventArgs e)
        {
            ExitScreen();
        }


        /// <summary>
        /// Accepts the message when the player presses the select button.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input.MenuSelect)
            {
                // Accepted always has the handler added in the constructor, so this check only
                // matters if that handler were removed.
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);

                // ExitScreen is reached twice on accept: once through the Accepted handler and
                // once here.
                ExitScreen();
            }
        }

        #endregion
    }
}
