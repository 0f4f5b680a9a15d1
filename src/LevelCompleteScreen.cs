/*
 * A popup shown when an island is finished. Its constructor resets zoom to 1, picks the tutorial
 * or numbered message, records the level as completed with its score and plays a sound. Pressing
 * select raises Accepted, whose handler clears the gameplay flags and loads the background, main
 * menu and levels menu through LoadingScreen, and then the popup exits.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace HornSwaggerRTS
{
    class LevelCompleteScreen : PopupScreen
    {
        event EventHandler<EventArgs> Accepted;

        public LevelCompleteScreen(int levelExternalNumber, int score, bool isTutorial)
            : base(PopupScreenButtons.OK, "Island Complete")
        {
            // Zoom goes back to 1 before the popup is shown, undoing any zoom from play.
            StaticHub.zoomLevel = 1f;
            ZoomManager.UpdateZoomLevel(StaticHub.zoomLevel);
            if (isTutorial)
                message = "Tutorial Island Complete!" + "\nYou are now well equipped to explore the treasures" + "\nand hazards of the whole archipelago that make up the" + "\n... Horn Swaggle Islands!";
            else
                message = "Island " + levelExternalNumber + " is Complete!";
            // Add an event handler for Yes entries OK's.
            Accepted += LevelCompleteScreenAccepted;
            // Completion and score are recorded as soon as the popup is built, before the player
            // confirms.
            _gameFileManager.MarkLevelCompleted(levelExternalNumber, score);
            SoundManager.PlaySound(SoundID.level_complete);
        }

        void LevelCompleteScreenAccepted(object sender, EventArgs e)
        {
            // The static gameplay flags are cleared before loading, so the menus do not behave as
            // if a game were running or paused.
            InputState.GameplayScreenActive = false;
            GameplayScreen.GameStarted = false;
            GameplayScreen.GamePaused = false;
            // Screens are listed bottom to top, which leaves the levels menu on top of the main
            // menu.
            LoadingScreen.Load(ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(), new LevelsMenuScreen()  });
        }

        public override void HandleInput(InputState input)
        {
            // don't use MenuUp/MenuDown as these carry through automatically from gametplay screen leading to being pressed on arrival at pause menu
            if (input.MenuSelect)
            {
                // The event is raised before ExitScreen, so the menus are loaded first and the
                // popup then leaves.
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);
                ExitScreen();
            }
        }
    }
}
