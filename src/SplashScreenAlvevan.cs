/*
 * Shows a splash image, scaled and centred over a black full-screen background, and fades it in
 * and out using the screen's transition alpha. Update starts the intro music shortly after the
 * screen appears and exits the screen as soon as its fade-in completes. Once the fade-out reaches
 * zero alpha, Update adds the next splash screen. Pressing A sets a flag in HandleInput, and the
 * next Update then swaps to the next splash screen at once without waiting for the fades.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Our first splash screen which only displays the copyright attributes
    /// </summary>

    #region SplashScreenAlvevan
    internal class SplashScreenAlvevan : GameScreen
    {
        //defines
        Rectangle fullscreen = new Rectangle(0, 0, 1280, 720);
        /// <summary>
        /// Multiplier for both texture dimensions in LoadContent; 1.2 enlarges the image by 20
        /// percent.
        /// </summary>
        float splashTextureScaling = 1.2f;

        //vars
        ContentManager content;
        Texture2D splashAlvevanTexture;
        Rectangle splashRect;
        /// <summary>
        /// Seconds accumulated across Update calls; it only delays the intro music.
        /// </summary>
        float timer;
        bool triggeredIntroMusic;
        bool askingToSkip;

        //constructors
        public SplashScreenAlvevan()
        {        
            // The fade-in length is in effect the display time, because Update calls ExitScreen as
            // soon as the screen becomes active.
            TransitionOnTime = TimeSpan.FromSeconds(2.9);
            TransitionOffTime = TimeSpan.FromSeconds(1.8);
        }

        public override void LoadContent()
        {
            // A private content manager lets UnloadContent release this screen's texture without
            // touching shared content.
            if (content == null)
                content = new ContentManager(ScreenManager.game.Services, "Content");

            splashAlvevanTexture = content.Load<Texture2D>("Textures//Splashes//alvevan");

            // Centring example: a 400x200 texture scales to 480x240, giving left (1280-480)/2 =
            // 400 and top (720-240)/2 = 240; an image wider than 1280 gets a negative left and is
            // cropped equally on both sides.
            int width = (int)(splashAlvevanTexture.Width * splashTextureScaling);
            int height = (int)(splashAlvevanTexture.Height * splashTextureScaling);
            int left = (1280 - width) / 2;
            int top = (720 - height) / 2;

            splashRect = new Rectangle(left, top, width, height);
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen makes the base treat this screen as
            // uncovered, so its transition keeps advancing.
            base.Update(gameTime, otherScreenHasFocus, false);

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // The flag ensures the music starts once, on the first update after 0.3 seconds.
            if ((timer > 0.3f) && !triggeredIntroMusic)
            {
                SoundManager.PlayIntro(); //trigger menu theme 
                triggeredIntroMusic = true;
            }

            if (!askingToSkip)
            {
                if (ScreenState == ScreenState.Active)
                    this.ExitScreen();

                if (ScreenState == ScreenState.TransitionOff && TransitionAlpha <= 0)
                    screenManager.AddScreen(new SplashScreenFreak());
            }
            else
            {
                screenManager.RemoveScreen(this);
                screenManager.AddScreen(new SplashScreenFreak());
            }
        }

        public override void HandleInput(InputState input)
        {
            if (input.IsNewButtonPress(Buttons.A))
                askingToSkip = true;
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;

            // The transition alpha is used as a grey level on all three channels, so the image
            // brightens from black to full colour; a fade of 128 gives roughly half brightness.
            byte fade = TransitionAlpha;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The blank texture is stretched over the full 1280x720 area in black so that nothing
            // from earlier frames shows around the image.
            spriteBatch.Draw(TextureManager.GetTexture(TextureID.blank), fullscreen, Color.Black);//background (cleanup)

            spriteBatch.Draw(splashAlvevanTexture, splashRect, new Color(fade, fade, fade));
            spriteBatch.End();
        }
    }
    #endregion
}
