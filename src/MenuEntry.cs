/*
 * Draws one menu line: either plain text, or a level entry with a number, a status icon and, when
 * selected, a preview panel. Each Update call moves selectionFade towards 1 or 0, and Draw uses
 * that value for the text scale and the preview's opacity. The level constructor copies the
 * level's status, best player name, score and date from the high score data once, so an existing
 * entry does not reflect later changes there. OnSelectEntry raises Selected for any subscribers.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Globalization;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Helper class represents a single entry in a MenuScreen. By default this
    /// just draws the entry text string, but it can be customized to display menu
    /// entries in different ways. This also provides an event that will be raised
    /// when the menu entry is selected.
    /// </summary>
    class MenuEntry
    {
        #region Fields
        /// <summary>
        /// The method for selecting this menu entry.
        /// </summary>
        public event EventHandler<EventArgs> Selected;

        /// <summary>
        /// Cached by the first Update call; Draw reads its own copies from the screen instead.
        /// </summary>
        ScreenManager screenManager;
        SpriteBatch spriteBatch;
        SpriteFont font;

        /// <summary>
        /// True until the first Update has cached the screen manager, sprite batch and font.
        /// </summary>
        bool runOnce;

        string text;

        /// <summary>
        /// Level number starting at 1. The constructor reads the high score arrays at levelExternal
        /// - 1, and Draw prints it as the level number.
        /// </summary>
        public int levelExternal;
        public char levelInternal;

        /// <summary>
        /// The text rendered for this entry.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Tracks a fading selection effect on the entry.
        /// </summary>
        /// <remarks>
        /// The entries transition out of the selection effect when they are deselected.
        /// </remarks>
        float selectionFade;

        /// <summary>
        /// Entry is a level on level select screen
        /// </summary>
        bool isALevel;
        /// <summary>
        /// Set only by the level constructor; plain text entries leave it null.
        /// </summary>
        GameFileManager _gameFileManager;

        /// <summary>
        /// Copied from the high score data at construction. It picks the status icon and decides
        /// whether completion data is drawn.
        /// </summary>
        LevelPlayStatus levelPlayStatus;
        string highScoreName;
        int highScore;
        DateTime highScoreCreateDate;

        string[] blurb;
        TextureID thumbnailTextureID;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuEntry(string text)
        {
            // Plain text entry: isALevel is false, so Draw skips the number, icon and preview.
            this.text = text;
            isALevel = false;
            runOnce = true;
        }

        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuEntry(int levelExternal, char levelInternal, string text, string[] blurb, TextureID textureID, GameFileManager gameFileManager)
        {
            _gameFileManager = gameFileManager;

            this.text = text;
            this.levelExternal = levelExternal;
            this.levelInternal = levelInternal;
            this.isALevel = true;
            this.runOnce = true;

            this.blurb = blurb;
            this.thumbnailTextureID = textureID;

            // Level numbers start at 1 while the high score arrays start at 0, so level 1 reads
            // index 0.
            int XLevelIndex = levelExternal - 1;
            levelPlayStatus = _gameFileManager.HighScoreData.Status[XLevelIndex];
            highScoreName = _gameFileManager.HighScoreData.PlayerName[XLevelIndex];
            highScore = _gameFileManager.HighScoreData.Score[XLevelIndex];

            highScoreCreateDate = _gameFileManager.HighScoreData.CreateDate[XLevelIndex];
        }

        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public virtual void Update(MenuScreen screen, bool isSelected, GameTime gameTime)
        {
            // First call only: caches the screen's manager, sprite batch and font.
            if (runOnce)
            {
                screenManager = screen.ScreenManager;
                spriteBatch = screenManager.spriteBatch;
                font = screenManager.spriteFont;
                runOnce = false;
            }
            // When the menu selection changes, entries gradually fade between
            // their selected and deselected appearance, rather than instantly
            // popping to the new state.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            // The fade rate is 4 per second, so a full change takes a quarter of a second; at 60
            // frames per second, each frame moves about 0.067. The value is clamped to the range 0
            // to 1.
            if (isSelected)
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            else
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
        }

        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, Vector2 position, bool isSelected, GameTime gameTime)
        {
            // there is no such thing as a selected FontColor, but we fake it here
            // by scaling the font up a little when the item is selected.
            Color menuItemColor = isSelected ? 
                DashboardMenu.menuSelectedColor : 
                DashboardMenu.menuUnselectedColor;
            Color shadowColor = isSelected ? 
                DashboardMenu.menuSelectedShadowColor : 
                DashboardMenu.menuUnselectedShadowColor;

            // With pulsate at 3, the scale runs from 1 when deselected to 1.12 when fully
            // selected; halfway through the fade it is 1.06.
            const float pulsate = 3f;

            float scale = 1 + pulsate * 0.04f * selectionFade;

            // Modify the alpha to fade text out during transitions.
            menuItemColor = new Color(menuItemColor.R,
                menuItemColor.G,
                menuItemColor.B,
                screen.TransitionAlpha);
            // Both colours take the screen's transition alpha, so the text fades along with the
            // screen.
            shadowColor.A = screen.TransitionAlpha;

            // Draw text, centered on the middle of each line.

            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.spriteBatch;
            SpriteFont font = screenManager.spriteFont;
            SpriteFont fontNum = screenManager.spriteFontNumbers;
            // An origin at half the line spacing centres the text vertically on position.Y.
            Vector2 origin = new Vector2(0, font.LineSpacing / 2);

            float textOffsetX;
            // Level and difficulty entries are shifted right by values from DashboardMenu, and all
            // other entries use no offset. The Pirate test must stay inside the Difficulty test,
            // because any Pirate text also starts with "Difficulty".
            if (isALevel)
                textOffsetX = DashboardMenu.textOffsetX;
            else if (Text.StartsWith("Difficulty"))
            {
                if (Text.StartsWith("Difficulty: Pirate"))
                    textOffsetX = DashboardMenu.difficultyOffsetXPirateKing;
                else
                    textOffsetX = DashboardMenu.difficultyOffsetX;
            }
            else
                textOffsetX = 0;

            // The shadow sits 2 pixels right of and 1 pixel below the main text. It is drawn first
            // so the text covers it.
            Vector2 posShadow = position;
            posShadow.X += 2;
            posShadow.Y += 1;
            if (DashboardMenu.useShadows)
            {
                spriteBatch.DrawString(font, text, 
                new Vector2(posShadow.X + textOffsetX, posShadow.Y), 
                shadowColor, 0, origin, scale, SpriteEffects.None, 0);
            }
            spriteBatch.DrawString(font, text, 
                new Vector2(position.X + textOffsetX, position.Y), 
                menuItemColor, 0, origin, scale, SpriteEffects.None, 0);


            //2012-07-21 modification for menu items that are levels
            if (isSelected && isALevel)
            {
                Color tintColor = Color.White;
                Color borderColor = Color.Black;
                // The drop shadow's alpha tops out at 110 rather than 255.
                Color dropShadowColor = new Color(87, 87, 87, 110);
                Color blurbColor = DashboardMenu.blurbColor;
                Color blurbShadowColor = DashboardMenu.blurbShadowColor;

                // Preview opacity combines the selection fade with the screen transition. With
                // selectionFade at 0.5 and TransitionAlpha at 255, alpha is 0.5, the tint alpha is
                // 127 and the drop shadow alpha is 55.
                float alpha = selectionFade * (screen.TransitionAlpha / 255.0f);
                tintColor.A = (byte)MathHelper.Lerp(0, 255, alpha);
                borderColor.A = tintColor.A;
                dropShadowColor.A = (byte)MathHelper.Lerp(0, 110, alpha);
                blurbColor.A = tintColor.A;
                blurbShadowColor.A = tintColor.A;

                // Draw order matters: the drop shadow first, then the border, then the thumbnail
                // on top, each covering the one before.
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.markerOnePixel), DashboardMenu.thumbnailDropShadowRect, TextureManager.GetChildRectangle(ChildTextureID.markerOnePixel), dropShadowColor);
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.markerOnePixel), DashboardMenu.thumbnailBorderRect, TextureManager.GetChildRectangle(ChildTextureID.markerOnePixel), borderColor);
                spriteBatch.Draw(TextureManager.GetTexture(thumbnailTextureID), DashboardMenu.thumbnailRect, tintColor);

                //draw completion data
                if (levelPlayStatus == LevelPlayStatus.completed)
                {
                    // The completion text sits two blurb gaps above the thumbnail's top edge.
                    Vector2 highScoreCompletorPos = new Vector2((float)DashboardMenu.thumbnailRect.Left, DashboardMenu.thumbnailRect.Top - ((DashboardMenu.blurbYGap * 2)));
                    Vector2 highScoreCompletorPosShadow = highScoreCompletorPos;
                    highScoreCompletorPosShadow.X += 1;
                    highScoreCompletorPosShadow.Y += 1;

                    // The placeholders are out of order: {2} is the player name, {0} is the date
                    // in the current culture's short form, and {1} is the score formatted with the
                    // invariant culture.
                    string highScore_Completor = String.Format("Completed by: {2}\nDate: {0}  Score: {1}", highScoreCreateDate.Date.ToShortDateString(), highScore.ToString(CultureInfo.InvariantCulture), highScoreName);
                    if (DashboardMenu.useShadows)
                    {
                        spriteBatch.DrawString(font, highScore_Completor, highScoreCompletorPosShadow, blurbShadowColor, 0, origin, DashboardMenu.blurbScale, SpriteEffects.None, 0);
                    }
                    spriteBatch.DrawString(font, highScore_Completor, highScoreCompletorPos, blurbColor, 0, origin, DashboardMenu.blurbScale, SpriteEffects.None, 0);
                }

                // Skipped for plain text entries and for any level given a null blurb.
                if (blurb != null)
                {
                    // The shadow pass starts one pixel right and one pixel down, and each line
                    // moves down by blurbYGap.
                    Vector2 blurbTextPos = DashboardMenu.blurbPosition;
                    blurbTextPos.X += 1;
                    blurbTextPos.Y += 1;

                    if (DashboardMenu.useShadows)
                    {
                        foreach (string line in blurb)
                        {
                            spriteBatch.DrawString(font, line, blurbTextPos, blurbShadowColor, 0, origin, DashboardMenu.blurbScale, SpriteEffects.None, 0);
                            blurbTextPos.Y += DashboardMenu.blurbYGap;
                        }
                    }

                    // Reset to the unshifted position for the main text pass.
                    blurbTextPos = DashboardMenu.blurbPosition;
                    foreach (string line in blurb)
                    {
                        spriteBatch.DrawString(font, line, blurbTextPos, blurbColor, 0, origin, DashboardMenu.blurbScale, SpriteEffects.None, 0);
                        blurbTextPos.Y += DashboardMenu.blurbYGap;
                    }
                }
            }


            //special modification for menu items that are levels
            if (isALevel)
            {
                // For level 7 the text is "7.". Levels up to 9 move 10 pixels right, from -4 to 6,
                // while levels of 10 or more stay at -4.
                string levelText = levelExternal.ToString("D") + ".";
                float levelX = -4;
                float levelY = 8;
                if (levelExternal <= 9) levelX += 10;
                if (DashboardMenu.useShadows)
                {
                    spriteBatch.DrawString(fontNum, levelText, 
                        new Vector2(posShadow.X + levelX, posShadow.Y + levelY), 
                        shadowColor, 0, origin, scale, SpriteEffects.None, 0);
                }
                spriteBatch.DrawString(fontNum, levelText, 
                    new Vector2(position.X + levelX, position.Y + levelY), 
                    menuItemColor, 0, origin, scale, SpriteEffects.None, 0);

                // tankTurret is kept only when the status is none of completed, locked or
                // unlocked.
                TextureID iconTextureID = TextureID.tankTurret;
                if (levelPlayStatus == LevelPlayStatus.completed) 
                    iconTextureID = TextureID.level_completed;
                else if (levelPlayStatus == LevelPlayStatus.locked) 
                    iconTextureID = TextureID.level_locked;
                else if (levelPlayStatus == LevelPlayStatus.unlocked) 
                    iconTextureID = TextureID.level_unlocked;
                Color drawTexture_Color = new Color((byte)255, (byte)255, (byte)255, screen.TransitionAlpha);
                // The icon box sits iconSize plus 10 pixels to the left of the text start. It is
                // centred on position.Y and raised a further 3 pixels.
                Rectangle iconDrawRectangle = new Rectangle((int)(position.X - DashboardMenu.iconSize - 10), (int)position.Y - (DashboardMenu.iconSize / 2) - 3,
                    DashboardMenu.iconSize, DashboardMenu.iconSize);
                spriteBatch.Draw(TextureManager.GetTexture(iconTextureID), iconDrawRectangle, drawTexture_Color);
            }
            else
            {
                if (isSelected)
                {
                    //special modification for towerdefence difficulty
                    if (Text == "Difficulty: Nightmare")
                    {
                        // Only an entry whose text is exactly "Difficulty: Nightmare" draws this
                        // extra message, at a fixed screen position with a 1-pixel shadow.
                        Vector2 announcementPos = new Vector2(700, 330);
                        Vector2 announcementPosShadow = announcementPos;
                        announcementPosShadow.X += 1;
                        announcementPosShadow.Y += 1;
                        string towerdefenceAnnouncement = "Tidewater Studio would like to hear what \n" +
                                            "you thought of this game. Email us at:\n" +
                                            "     nightmare@tidewater.example";
                        Color blurbColor = DashboardMenu.blurbColor;
                        Color blurbShadowColor = DashboardMenu.blurbShadowColor;
                        if (DashboardMenu.useShadows)
                        {
                            spriteBatch.DrawString(font, towerdefenceAnnouncement, 
                            announcementPosShadow, blurbShadowColor, 0, 
                            origin, DashboardMenu.blurbScale, SpriteEffects.None, 0);
                        }
                        spriteBatch.DrawString(font, towerdefenceAnnouncement, 
                            announcementPos, blurbColor, 0, origin, 
                            DashboardMenu.blurbScale, SpriteEffects.None, 0);
                    }
                }
            }
        }


        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            // Plain entries take a full line and level entries take 80 percent of one, so a
            // spacing of 40 gives 32 after the cast truncates.
            float lineSpacing = screen.ScreenManager.spriteFont.LineSpacing;

            if (!isALevel)
                return (int)lineSpacing;
            return (int)(lineSpacing * 0.8f);
        }


        /// <summary>
        /// Notifies the menu that it has been selected.
        /// </summary>
        protected internal virtual void OnSelectEntry()
        {
            // Selected is null when no handler has subscribed, so this check avoids invoking a
            // null delegate.
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }


        #endregion
    }
}
