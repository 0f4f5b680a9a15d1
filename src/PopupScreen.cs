#region File Description
//-----------------------------------------------------------------------------
// PopupScreen.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    abstract class PopupScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// message is filled in by derived screens, for example in their constructor. LoadContent
        /// copies it into entireMessage, so the message must be set before LoadContent runs, and
        /// later changes are not drawn.
        /// </summary>
        protected string message, title;
        bool darkenBackground;
        /// <summary>
        /// Vector2.Zero means the text is centred on a 1280x720 area. Any other value pins the
        /// text's top-left corner there, so a caller cannot place the box exactly at (0,0).
        /// </summary>
        Vector2 messageBoxTopLeft;

        Texture2D backgroundTexture;
        Texture2D borderTexture;

        Rectangle backgroundRectangle;

        SpriteBatchTexts spriteBatchTexts;

        Color titleColor;
        Color textColor;
        Color shadowColor;
        Color shadowButtonColor;
        Color fadeColor;

        protected PopupScreenButtons buttonsRequired;
        string finalLine;
        /// <summary>
        /// entireMessage is the text actually measured and drawn, built once in LoadContent from
        /// message and finalLine.
        /// </summary>
        string entireMessage;

        #endregion

        #region Initialization

        
        /// <summary>
        /// Constructor.
        /// </summary>
        public PopupScreen(PopupScreenButtons buttonsReqd, string title, bool darkenBackground, Vector2 windowTopLeft) : this(buttonsReqd, title)
        {           
            // The chained constructor has already run by this point, so these two assignments
            // replace its defaults of darkening on and centred placement.
            this.darkenBackground = darkenBackground;
            messageBoxTopLeft = windowTopLeft;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PopupScreen(PopupScreenButtons buttonsReqd, string title)
        {
            // The GameFileManager service is looked up only while the field is still null, so
            // later popups reuse the first result.
            if (_gameFileManager == null) _gameFileManager = (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager));

            IsPopup = true;
            darkenBackground = true;
            messageBoxTopLeft = Vector2.Zero;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
            titleColor = DashboardMenu.popupTitleCol;
            // The tutorial colour choice is fixed at construction, so toggling tutorialIsActive
            // afterwards does not recolour a popup that already exists.
            if (StaticHub.tutorialIsActive)
            {
                textColor = DashboardMenu.popupTextColTutorial;
                shadowColor = DashboardMenu.popupShadowColTutorial;
            }            
            else
            {
                textColor = DashboardMenu.popupTextCol;
                shadowColor = DashboardMenu.popupShadowCol;
            }
            fadeColor = Color.White;
            shadowButtonColor = Color.Black;
            buttonsRequired = buttonsReqd;
            this.title = title;
            finalLine = "";
            // PopupScreenButtons.None, or any value not listed here, leaves finalLine empty.
            switch (buttonsRequired)
            {
                case PopupScreenButtons.OK:
                    finalLine = "[A] OK"; break;
                case PopupScreenButtons.OK_Cancel:
                    finalLine = "[A] OK    [B] Cancel   "; break;
            }
        }


        /// <summary>
        /// Loads graphics content for this screen from the game's shared ContentManager,
        /// and builds the complete message text, including the button line if any.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.game.Content;

            backgroundTexture = content.Load<Texture2D>("Textures//Menu//menu_popup_background");
            borderTexture = content.Load<Texture2D>("Textures//Menu//blank");

            spriteBatchTexts = new SpriteBatchTexts();
            spriteBatchTexts.LoadContent(content);

            // The leading newline leaves the first line blank, because the title is drawn
            // separately at the same top-left position. For example, "Quit?" with OK buttons
            // becomes "\nQuit?\n\n[A] OK".
            if (buttonsRequired == PopupScreenButtons.None)
            {
                entireMessage = "\n" + message;
            }
            else
            {
                entireMessage = "\n" + message + "\n\n" + finalLine;
            }

        }


        #endregion

        #region Update and Draw

        /// <summary>
        /// This override adds no behaviour of its own and just passes input to the base screen.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            base.HandleInput(input);
        }


        /// <summary>
        /// Draws the popup screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            SpriteFont spriteFont = spriteBatchTexts.font;
            

            // Darken down any other screens that were drawn beneath the popup.
            if (darkenBackground)
                ScreenManager.FadeBackBufferToBlack((int)(TransitionAlpha * DashboardMenu.messageBoxDarken));

            // Center the message text in the viewport.
            Vector2 textSize;

            // The text is measured every frame. The title is not included in the measurement,
            // since it sits on the blank first line.
            textSize = spriteFont.MeasureString(entireMessage);

            Vector2 viewportSize;
            Vector2 screenTopLeft;
            if (messageBoxTopLeft == Vector2.Zero)
            {
                // Centring uses a fixed 1280x720 size, not the real viewport. A 400x100 text block
                // gives a top-left of (440,310).
                viewportSize = new Vector2(1280, 720);
                screenTopLeft = (viewportSize - textSize) / 2;
                
            }
            else
            {
                screenTopLeft = messageBoxTopLeft;
            }




            // The background includes a border somewhat larger than the text itself.
            const int hPad = 32;
            const int vPad = 16;

            // With the top-left at (440,310) and a 400x100 text block, the padding produces the
            // rectangle (408,294,464,132).
            backgroundRectangle = new Rectangle((int)screenTopLeft.X - hPad,
                                                                                    (int)screenTopLeft.Y - vPad,
                                                                                    (int)textSize.X + hPad * 2,
                                                                                    (int)textSize.Y + vPad * 2);

            // Fade the popup alpha during transitions.
            titleColor.A = TransitionAlpha;
            // The colours are fields, so their alpha values are overwritten on every draw to
            // follow the current transition.
            textColor.A = TransitionAlpha;
            shadowColor.A = TransitionAlpha;
            shadowButtonColor.A = TransitionAlpha;
            fadeColor.A = TransitionAlpha;

            spriteBatch.Begin();
            // borderTexture is drawn first in the shadow colour, and the background texture is
            // then drawn over it in the same rectangle.
            spriteBatch.Draw(borderTexture, backgroundRectangle, shadowColor);
            // Draw the background rectangle.
            spriteBatch.Draw(backgroundTexture, backgroundRectangle, fadeColor);
            // Draw the message box text.
            Vector2 shadowPos = screenTopLeft;
            // The shadow copy is offset 2 pixels right and 2 pixels down.
            shadowPos.X += 2;
            shadowPos.Y += 2;
            spriteBatch.DrawString(spriteFont, title, shadowPos, shadowColor);
            spriteBatch.DrawString(spriteFont, title, screenTopLeft, titleColor);

            shadowPos = screenTopLeft;
            shadowPos.X += 2;
            shadowPos.Y += 2;

            // The shadow pass is drawn first, so the main text pass that follows lands on top of
            // it.
            spriteBatchTexts.Draw(spriteBatch, entireMessage, shadowPos, shadowColor, shadowButtonColor, true);
            spriteBatchTexts.Draw(spriteBatch, entireMessage, screenTopLeft, textColor, fadeColor, false);            
            spriteBatch.End();

        }


        #endregion
    }
}
