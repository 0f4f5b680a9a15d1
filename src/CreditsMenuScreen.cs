using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    /// <summary>
    /// The credits screen shows a full screen credits picture
    /// with a single entry to go back.
    /// </summary>
    class CreditsMenuScreen : MenuScreen
    {
        #region Fields

        ContentManager content;

        MenuEntry backMenuEntry;
        Texture2D creditsTexture;
        
        #endregion

        #region Initialization

        
        /// <summary>
        /// Constructor.
        /// </summary>
        public CreditsMenuScreen()
            : base("Credits")
        {
            // Create our menu entries.
            backMenuEntry = new MenuEntry("Back");

            // Choosing Back runs the normal cancel path, so it leaves the screen the same way a
            // cancel press does.
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(backMenuEntry);
            // The single Back entry is placed low on the screen so it sits below the main part of
            // the credits picture.
            positionTopMenuItem = new Vector2(600, 620);

        }

        /// <summary>
        /// Loads graphics content for this screen. This uses its own ContentManager,
        /// so the content can be unloaded when the screen goes away.
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only on the first load and reused if LoadContent runs
            // again.
            if (content == null)
                content = new ContentManager(ScreenManager.game.Services, "Content");

            creditsTexture = content.Load<Texture2D>("Textures//Menu//credits");
        }


        /// <summary>
        /// Unload contents, because we use our own content manager.
        /// </summary>
        public override void UnloadContent()
        {
            // Unloading this private content manager frees the credits texture without touching
            // the game's shared content.
            content.Unload();
        }


        #endregion

        #region Draw


        /// <summary>
        /// Draws the background screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Draw the credits.

            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            Viewport viewport = ScreenManager.game.GraphicsDevice.Viewport;
            // The picture is stretched to the whole viewport whatever its own size, then faded
            // with the transition alpha.
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);
            byte fade = TransitionAlpha;
            Color color = Color.White;
            color.A = fade;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.Draw(creditsTexture, fullscreen, color);
            spriteBatch.End();

            // The base draw runs after the picture so the Back entry appears on top of it.
            base.Draw(gameTime);
        }

       

        #endregion

    }


}
