/*
 * Shows a full-screen controls picture with a single Back entry. It can open either on its own or
 * as a popup over the pause menu, as chosen in the constructor. In the pause case Draw darkens
 * what lies beneath before drawing the picture, and cancelling or choosing Back exits and pushes a
 * new PauseMenuScreen; otherwise cancelling just exits. LoadContent creates this screen's own
 * ContentManager, so UnloadContent releases only what this screen loaded.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    // brief control menu
    class ControlsMenuScreen : MenuScreen
    {
        ContentManager content;

        Texture2D controllerTexture;

        MenuEntry backMenuEntry;

        /// <summary>
        /// Set once in the constructor; it decides both how Draw darkens the background and which
        /// screen cancelling leads back to.
        /// </summary>
        bool isOnTopOfPauseScreen;

        public ControlsMenuScreen(bool OverPauseScreen)
            : base("Controls")
        {
            isOnTopOfPauseScreen = OverPauseScreen;
            // Only the pause-menu case is flagged as a popup; in the stand-alone case IsPopup is
            // left as the base set it.
            if (isOnTopOfPauseScreen) IsPopup = true;
            // Create our menu entries.
            backMenuEntry = new MenuEntry("Back");
            // Hook up menu event handlers.
            backMenuEntry.Selected += OnCancel;
            // Add entries to the menu.
            MenuEntries.Add(backMenuEntry);
            // Position handed to the base menu for its first entry, which is also the only entry
            // here.
            positionTopMenuItem = new Vector2(600, 620);
        }

        protected override void OnCancel()  // overrides MenuScreen.OnCancel(), which the event handler overload calls
        {
            // return to gameplay screen pause (cancel from this menu)
            if (isOnTopOfPauseScreen)
            {
                // The exit is started before the pause menu is added, so the new PauseMenuScreen
                // is pushed while this screen is already on its way out.
                ExitScreen();
                ScreenManager.AddScreen(new PauseMenuScreen());
            }
            else
                ExitScreen();
        }

        public override void LoadContent()
        {
            // If LoadContent runs again, the existing ContentManager is reused rather than a
            // second one being created.
            if (content == null)
                content = new ContentManager(ScreenManager.game.Services, "Content");
            controllerTexture = content.Load<Texture2D>(@"Textures//Menu//controls");
        }

        public override void UnloadContent()
        {
            // Assumes LoadContent has already run; content is null until then.
            content.Unload();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            Viewport viewport = ScreenManager.game.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);
            // Alpha comes from the screen transition, so the picture fades in and out together
            // with the screen.
            byte fade = TransitionAlpha;
            Color tintColor = Color.White;
            tintColor.A = fade;

            // The darkening scales with the transition alpha times
            // DashboardMenu.controlOverGameDarken, so it grows as the screen fades in.
            if (isOnTopOfPauseScreen)
                ScreenManager.FadeBackBufferToBlack((int)(TransitionAlpha * DashboardMenu.controlOverGameDarken));
            // background
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The controls texture is stretched to the full viewport size, whatever its own
            // dimensions.
            spriteBatch.Draw(controllerTexture, fullscreen, tintColor);            
            spriteBatch.End();
            // The base menu drawing comes after the picture, so the Back entry is drawn after the
            // background.
            base.Draw(gameTime);
        }

    }
}
