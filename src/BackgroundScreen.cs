using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Full-screen menu backdrop that stays beneath other screens and fades in and out over half a
    /// second each way.
    /// </summary>
    class BackgroundScreen : GameScreen
    {
        #region Fields

        ContentManager content;

        Texture2D backgroundTexture;

        #endregion

        #region Initialization

        public BackgroundScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(0.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }


        /// <summary>
        /// Loads graphics content for this screen, creating its own ContentManager
        /// the first time it is needed.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                // Created once and reused, so a second LoadContent call reloads into the same
                // manager rather than leaking a new one.
                content = new ContentManager(ScreenManager.game.Services, "Content");
            }
            backgroundTexture = content.Load<Texture2D>("Textures//Menu//background");
        }

       
        /// <summary>
        /// Unload content
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the background screen. Unlike most screens, this should not
        /// transition off even if it has been covered by another screen: it is
        /// supposed to be covered, after all! This overload forces the
        /// coveredByOtherScreen parameter to false in order to stop the base
        /// Update method wanting to transition off.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passing false keeps the base Update from treating this screen as covered, so it
            // never starts transitioning off while menus sit on top.
            base.Update(gameTime, otherScreenHasFocus, false);
        }


        /// <summary>
        /// Draws the background screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            Viewport viewport = ScreenManager.game.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0,
                                                 viewport.Width, viewport.Height);

            // TransitionAlpha scales all three colour channels equally, so the texture darkens
            // toward black rather than becoming transparent.
            byte fade = TransitionAlpha;

            // BlendState.Opaque writes the texture opaquely; any fade comes only from the
            // colour tint.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);

            spriteBatch.Draw(backgroundTexture, fullscreen,
                             new Color(fade, fade, fade));

            spriteBatch.End();
        }

        #endregion
    }
}
