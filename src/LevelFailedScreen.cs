using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace HornSwaggerRTS
{
    /// <summary>
    /// The shared fail screen: shown when the lives run out, it gives the island's two clue lines
    /// (Levels.clueOnFail). Nothing is saved.
    /// </summary>
    class LevelFailedScreen : PopupScreen
    {
        event EventHandler<EventArgs> Accepted;

        public LevelFailedScreen(int levelExternalNumber, string[] clueOnFail)
            : base(PopupScreenButtons.OK, "Island Failed")
        {
            // Zoom is reset to 1 before the popup appears, as on the level-complete screen.
            StaticHub.zoomLevel = 1f;
            ZoomManager.UpdateZoomLevel(StaticHub.zoomLevel);
            message = "Island " + levelExternalNumber + " is Lost!" + "\n\n" + clueOnFail[0] + "\n" + clueOnFail[1];
            // Add an event handler for Yes entries OK's.
            Accepted += LevelFailedScreenAccepted;
            SoundManager.PlaySound(SoundID.level_failed);
        }

        void LevelFailedScreenAccepted(object sender, EventArgs e)
        {
            // The same way back to the level list as from the level-complete screen.
            InputState.GameplayScreenActive = false;
            GameplayScreen.GameStarted = false;
            GameplayScreen.GamePaused = false;
            LoadingScreen.Load(ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(), new LevelsMenuScreen()  });
        }

        public override void HandleInput(InputState input)
        {
            // don't use MenuUp/MenuDown as these carry through automatically from gametplay screen leading to being pressed on arrival at pause menu
            if (input.MenuSelect)
            {
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);
                ExitScreen();
            }
        }
    }
}
