using System;

namespace HornSwaggerRTS
{
    class TutorialMessageBoxScreen : PopupScreen
    {
        #region Event Actions

        /// <summary>
        /// Event raised if the user accepts this message box, by pressing
        /// the A key or mouse left click
        /// </summary>
        public static event EventHandler<EventArgs> eventTutorialMessageBoxAccepted =
            delegate(object sender, EventArgs e) { };
        #endregion



        #region Initialization

        /// <summary>
        /// Constructs a tutorial message box with the given buttons, title and message.
        /// </summary>
        public TutorialMessageBoxScreen(PopupScreenButtons buttonsReqd,
            string title, string message, Microsoft.Xna.Framework.Vector2 windowTopLeft)
            : base(buttonsReqd, title, false, windowTopLeft)
        {
            this.message = message;
        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Accepting is only possible on OK-only boxes. It raises the event on every frame that
            // MenuSelect is reported.
            if (buttonsRequired == PopupScreenButtons.OK)
            {
                if (input.MenuSelect == true)
                {
                    eventTutorialMessageBoxAccepted(this, new EventArgs());
                    SoundManager.PlaySound(SoundID.menu_click_01);
                }
            }

            // The game is flagged paused before the pause menu is pushed on top of this box.
            if (input.PauseGame)
            {
                GameplayScreen.GamePaused = true;
                ScreenManager.AddScreen(new PauseMenuScreen());
            }
        }

        #endregion
    }
}
