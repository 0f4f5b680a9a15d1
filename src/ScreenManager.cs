#region File Description
//-----------------------------------------------------------------------------
// ScreenManager.cs
//
// Horn Swaggle Islands uses a screens based interface system, which has
// individual screens managed by a singlar screen manager. In this file is all
// management and control of each screen to screen transition. Additionally,
// functions for loading fonts and textures that are shared between all Screens.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// The screen manager is a component which manages one or more GameScreen
    /// instances. It maintains the stack of screens, calls their Update and Draw
    /// methods at the appropriate times, and automatically routes input to the
    /// topmost active screen.
    /// </summary>
    public class ScreenManager
    {
        InputState input;
        public SpriteBatch spriteBatch;
        public SpriteFont spriteFont;
        public SpriteFont spriteFontNumbers;
        private Texture2D blankTexture;
        private bool isInitialized;
        private bool traceEnabled;
        public bool TraceEnabled
        {
            get { return traceEnabled; }
            set { traceEnabled = value; }
        }
        public Game game;

        /// <summary>
        /// The last screen in this list is the topmost. Update walks it from the end and Draw walks
        /// it from the start, so the topmost screen gets input first and is drawn last.
        /// </summary>
        List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// This scratch list is reused every frame instead of being reallocated. RemoveScreen also
        /// takes screens out of it, so a screen removed mid-Update is not updated later in the same
        /// frame.
        /// </summary>
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        Texture2D renderTarget;
        Color[] backBufferData;

        Effect transitionEffect;
        List<Texture2D> transitionControlTextures;
        int transitionControlTextureChosen;

        public ScreenManager(Game game)
        {
            this.game = game;
            this.input = new InputState(this);
        }

        /// <summary>
        /// After this sets isInitialized, AddScreen initialises and loads any new screen straight
        /// away. Screens added before this point are initialised here and get their content loaded
        /// in LoadContent.
        /// </summary>
        public virtual void Initialize()
        {
            isInitialized = true;

            foreach (GameScreen screen in screens)
            {
                screen.Initialize();
            }
        }

        public virtual void LoadContent()
        {
            ContentManager content = game.Content;

            // Load fonts
            spriteBatch = new SpriteBatch(game.GraphicsDevice);

            DashboardMenu.useShadows = false;

            spriteFont = content.Load<SpriteFont>(@"Fonts//uglyqua_23");

            spriteFont.Spacing = -2.3f;
            spriteFont.LineSpacing = 47;

            spriteFontNumbers = content.Load<SpriteFont>(@"Fonts//piracy_14");

            blankTexture = content.Load<Texture2D>(@"Textures//Menu//blank");

            // initalize effects, and control textures
            PresentationParameters pp = game.GraphicsDevice.PresentationParameters;
            SurfaceFormat format = pp.BackBufferFormat;

            // The target matches the back buffer's size, so the resolved frame maps one to one
            // when drawn at Vector2.Zero in FadeBackBufferUsingTexture.
            renderTarget = new Texture2D(game.GraphicsDevice,
                                                pp.BackBufferWidth,
                                                pp.BackBufferHeight,
                                                false,
                                                SurfaceFormat.Color);
            backBufferData = new Color[pp.BackBufferWidth * pp.BackBufferHeight];

            transitionEffect = content.Load<Effect>(@"Effects//TransitionWarp");

            transitionControlTextures = new List<Texture2D>(4);
            transitionControlTextures.Add(
                content.Load<Texture2D>(@"Effects//transitionWarpDiagonal"));
            transitionControlTextures.Add(
                content.Load<Texture2D>(@"Effects//transitionWarpChaotic"));
            transitionControlTextures.Add(
                content.Load<Texture2D>(@"Effects//transitionWarpRipple"));

            foreach (GameScreen screen in screens)
            {
                screen.LoadContent();
            }
        }

        public virtual void UnloadContent()
        {
            foreach (GameScreen screen in screens)
            {
                screen.UnloadContent();
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            // Read the keyboard and gamepad
            input.Update();

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();

            foreach (GameScreen screen in screens)
                screensToUpdate.Add(screen);

            // While the game window is inactive, no screen is offered input this frame.
            bool otherScreenHasFocus = !game.IsActive;
            bool coveredByOtherScreen = false;

            // Loop as long as there are screens waiting to be updated.
            while (screensToUpdate.Count > 0)
            {
                // Pop the topmost screen off the waiting list.
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];

                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // Update the screen.
                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Only screens that are transitioning on or are active take input or cover the
                // screens beneath them.
                if (screen.ScreenState == ScreenState.TransitionOn ||
                    screen.ScreenState == ScreenState.Active)
                {
                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);

                        // Once the first active screen has taken input, no screen below it gets
                        // input this frame.
                        otherScreenHasFocus = true;
                    }

                    // If this is an active non-popup, inform any subsequent
                    // screens that they are covered by it.
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }

            // Print debug trace?
            if (traceEnabled)
                TraceScreens();
        }

        private void TraceScreens()
        {
            List<string> screenNames = new List<string>();

            foreach (GameScreen screen in screens)
                screenNames.Add(screen.GetType().Name + " (" + screen.TransitionAlpha.ToString() + ")");

            Logging.WriteLine("==> Screen:" + string.Join(", ", screenNames.ToArray()));
        }

        public virtual void Draw(GameTime gameTime)
        {
            // Write each screen onto back buffer
            foreach (GameScreen screen in screens)
            {
                // Screens are drawn bottom to top, so later screens paint over earlier ones.
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                screen.Draw(gameTime);
            }
        }

        public void AddScreen(GameScreen screen)
        {
            screen.ScreenManager = this;
            screen.IsExiting = false;

            if (isInitialized)
            {
                screen.Initialize();
                screen.LoadContent();
            }

            screens.Add(screen);
        }

        public void RemoveScreen(GameScreen screen)
        {
            // Before Initialize has run, no screen has loaded content, so there is nothing to
            // unload.
            if (isInitialized)
            {
                screen.UnloadContent();
            }

            screens.Remove(screen);
            screensToUpdate.Remove(screen);
        }

        /// <summary>
        /// This returns a copy, so callers can add or remove screens while iterating over the
        /// result.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            return screens.ToArray();
        }

        /// <summary>
        /// Alpha is expected in 0 to 255. The byte cast wraps values outside that range, so 256
        /// becomes 0.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            Viewport viewport = game.GraphicsDevice.Viewport;

            spriteBatch.Begin();

            spriteBatch.Draw(blankTexture,
                             new Rectangle(0, 0, viewport.Width, viewport.Height),
                             Color.Black * ((byte)alpha / 255f));

            spriteBatch.End();
        }

        /// <summary>
        /// Call this when a transition starts. Until then, index 0 (the diagonal warp) is used.
        /// </summary>
        public void SetTransitionControlTexture()
        {
            transitionControlTextureChosen = transitionControlTextures.GetRandomIndex();
        }

        public void FadeBackBufferUsingTexture(int alpha)
        {
            // This captures whatever has been drawn so far this frame, so it must be called after
            // the screens to be warped have drawn.
            game.GraphicsDevice.GetBackBufferData(backBufferData);
            renderTarget.SetData(backBufferData);
            // BlendState.Opaque makes the warped frame replace the back buffer rather than
            // blend with it; SpriteBatch applies the effect's pass when it draws.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null, transitionEffect);

            // SpriteBatch binds the drawn texture to sampler 0, so the control texture goes on
            // sampler 1 for the shader.
            game.GraphicsDevice.Textures[1] = transitionControlTextures[transitionControlTextureChosen];

            // Draw the current frame
            float transitionPosition = alpha / 255.0f;
            transitionEffect.Parameters["TransitionPosition"].SetValue(transitionPosition);
            spriteBatch.Draw(renderTarget, Vector2.Zero, Color.White);
            spriteBatch.End();
        }

    }
}
