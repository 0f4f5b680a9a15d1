using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Popup menu over the paused game: resume, view the controls, or quit the island to the
    /// menus. Cancel resumes.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        #region Fields

        MenuEntry resumeMenuEntry;
        MenuEntry controlsMenuEntry;
        MenuEntry quitMenuEntry;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor fills in the menu contents. Callers set GameplayScreen.GamePaused first.
        /// </summary>
        public PauseMenuScreen()
            : base("Paused")
        {
            // The game stays drawn underneath, darkened.
            IsPopup = true;
            // Shown unzoomed; StaticHub.zoomLevel is kept so that OnCancel restores the zoom on
            // resume.
            ZoomManager.UpdateZoomLevel(1f);

            // Create our menu entries.
            resumeMenuEntry = new MenuEntry("Resume");
            controlsMenuEntry = new MenuEntry("Controls");
            quitMenuEntry = new MenuEntry("Quit Island");

            // Hook up menu event handlers.
            resumeMenuEntry.Selected += OnCancel;
            controlsMenuEntry.Selected += ControlsMenuEntrySelected;
            quitMenuEntry.Selected += QuitMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(resumeMenuEntry);
            MenuEntries.Add(controlsMenuEntry);
            MenuEntries.Add(quitMenuEntry);
            positionTopMenuItem = DashboardMenu.positionTopMenuItem_Pause;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when the Controls menu entry is selected.
        /// </summary>
        void ControlsMenuEntrySelected(object sender, EventArgs e)
        {
            // The controls screen brings back a new pause menu when it is left, so this one goes.
            ExitScreen();
            ScreenManager.AddScreen(new ControlsMenuScreen(true));
        }

        /// <summary>
        /// Event handler for when the Quit Island menu entry is selected.
        /// </summary>
        void QuitMenuEntrySelected(object sender, EventArgs e)
        {
            string message = "Are you sure you want to quit this island?";
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmQuitMessageBox);
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to quit" message box.
        /// </summary>
        void ConfirmQuitMessageBoxAccepted(object sender, EventArgs e)
        {
            // Leaves the island as LevelCompleteScreen does: the kept zoom goes back to 1, so the
            // menus' cancel does not zoom them, and the gameplay flags are cleared before
            // LoadingScreen replaces every screen with the menu chain.
            StaticHub.zoomLevel = 1f;
            InputState.GameplayScreenActive = false;
            GameplayScreen.GameStarted = false;
            GameplayScreen.GamePaused = false;
            LoadingScreen.Load(ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(), new LevelsMenuScreen() });
        }

        #endregion

        #region Draw

        /// <summary>
        /// Darkens the game beneath, then draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.FadeBackBufferToBlack((int)(TransitionAlpha * DashboardMenu.pauseDarken));
            base.Draw(gameTime);
        }

        #endregion
    }
}
