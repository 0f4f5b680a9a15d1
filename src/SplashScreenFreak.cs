#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Our second splash screen, which follows SplashScreenAlvevan and leads to the title menu.
    /// The content holds no logo for it (Textures//Splashes has only alvevan), so it shows the
    /// game's title in the menu title font and colour in the logo's place.
    /// </summary>

    #region SplashScreenFreak
    internal class SplashScreenFreak : GameScreen
    {
        //defines
        Rectangle fullscreen = new Rectangle(0, 0, 1280, 720);
        Vector2 screenCentre = new Vector2(640, 360);
        /// <summary>
        /// The same words MainMenuScreen gives as its title.
        /// </summary>
        string splashTitle = "Horn Swaggle Islands";

        //vars
        bool askingToSkip;

        //constructors
        public SplashScreenFreak()
        {
            // The same timings as the first splash screen: 2.9 seconds in and 1.8 out. The intro
            // music that screen started keeps playing through this one, and MainMenuScreen stops it
            // and starts the menu music itself.
            TransitionOnTime = TimeSpan.FromSeconds(2.9);
            TransitionOffTime = TimeSpan.FromSeconds(1.8);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen so the fade keeps running even if another
            // screen lies over this one.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (!askingToSkip)
            {
                // Once the fade-in ends and the screen is active, the fade-out starts at once, so
                // there is no extra hold time.
                if (ScreenState == ScreenState.Active)
                    this.ExitScreen();

                // The menu is added only when the fade-out reaches zero alpha. That is the update
                // in which base.Update removes this screen, so it happens once.
                if (ScreenState == ScreenState.TransitionOff && TransitionAlpha <= 0)
                    AddMenuScreens();
            }
            else
            {
                // Skipping removes this screen at once with no fade-out, then opens the menu.
                screenManager.RemoveScreen(this);
                AddMenuScreens();
            }
        }

        /// <summary>
        /// The background goes in before the menu, as in PirateMap when the splash screens are
        /// switched off, so the menu is the later of the two in the screen manager's list and
        /// draws over it.
        /// </summary>
        void AddMenuScreens()
        {
            screenManager.AddScreen(new BackgroundScreen());
            screenManager.AddScreen(new MainMenuScreen());
        }

        public override void HandleInput(InputState input)
        {
            // Only a new press of A counts, so the press that skipped the first splash screen,
            // still held down, does not skip this one too.
            if (input.IsNewButtonPress(Buttons.A))
                askingToSkip = true;
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            SpriteFont spriteFont = ScreenManager.spriteFont;

            // TransitionAlpha is used as the grey level for the tint, so the title fades in and out
            // from black rather than through transparency, like the first logo.
            byte fade = TransitionAlpha;
            Color titleColour = Color.Lerp(Color.Black, DashboardMenu.titleColor, fade / 255f);

            // Origin at half the measured size keeps the title centred on the screen at any scale.
            Vector2 titleOrigin = spriteFont.MeasureString(splashTitle) / 2;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // Fills the whole screen with black first, so nothing left over from earlier frames
            // shows around the title.
            spriteBatch.Draw(TextureManager.GetTexture(TextureID.blank), fullscreen, Color.Black);//background (cleanup)

            spriteBatch.DrawString(spriteFont, splashTitle, screenCentre, titleColour, 0,
                titleOrigin, DashboardMenu.titleScale, SpriteEffects.None, 0);
            spriteBatch.End();
        }
    }
    #endregion
}
