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
    /// The content holds no logo for it (Textures//Splashes has only alvevan), so the blank
    /// placeholder texture stands in the logo's place, where the first splash screen draws its logo.
    /// </summary>

    #region SplashScreenFreak
    internal class SplashScreenFreak : GameScreen
    {
        //defines
        Rectangle fullscreen = new Rectangle(0, 0, 1280, 720);
        Rectangle logoRect = new Rectangle(160, 90, 960, 540);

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

            // TransitionAlpha is used as the grey level for the tint, so the logo fades in and out
            // from black rather than through transparency, like the first logo.
            byte fade = TransitionAlpha;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // Fills the whole screen with black first, so nothing left over from earlier frames
            // shows around the logo.
            spriteBatch.Draw(TextureManager.GetTexture(TextureID.blank), fullscreen, Color.Black);//background (cleanup)

            spriteBatch.Draw(TextureManager.GetTexture(TextureID.blank), logoRect, new Color(fade, fade, fade));
            spriteBatch.End();
        }
    }
    #endregion
}
