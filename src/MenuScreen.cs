namespace HornSwaggerRTS
{
    #region using statements

    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    #endregion

    /// <summary>
    ///  Base class for screens that contain a menu 
    /// </summary>
    abstract class MenuScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Field allows derived menu classes to specify what the menu is called
        /// </summary>
        string menuTitle;

        /// <summary>
        /// Derived screens may replace this default to move the whole menu.
        /// </summary>
        protected Vector2 positionTopMenuItem;
        protected int selectedEntry = 0;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the list of menu entries, so derived classes can add or change the menu contents
        /// </summary>
        protected IList<MenuEntry> MenuEntries
        {
            get { return menuEntries; }
        }
        List<MenuEntry> menuEntries = new List<MenuEntry>();
        #endregion

        #region Initialise

        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;
            TransitionOnTime = TimeSpan.FromSeconds(0.4);
            TransitionOffTime = TimeSpan.FromSeconds(0.4);
            positionTopMenuItem = DashboardMenu.positionTopMenuItem_Default;
            if (_gameFileManager == null)
            {
                _gameFileManager = (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager));
            }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input, changing the selected entry and accepting or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input.MenuUp)
            {
                SoundManager.PlaySound(SoundID.menu_cursor_01);
                selectedEntry--;
                // Up and down wrap around; with no entries, Down sets 0 and Up sets -1, which
                // selection then fails on.
                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;
            }

            if (input.MenuDown)
            {
                SoundManager.PlaySound(SoundID.menu_cursor_01);
                selectedEntry++;
                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;
            }

            // Select takes priority when select and cancel arrive together.
            if (input.MenuSelect)
            {
                SoundManager.PlaySound(SoundID.menu_select_01);
                OnSelectEntry(selectedEntry);
            }
            else if (input.MenuCancel)
            {
                SoundManager.PlaySound(SoundID.menu_select_02);
                OnCancel();
            }
        }

        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex)
        {
            // Uses the selectedEntry field, not entryIndex, so overrides that pass another index
            // are ignored here.
            menuEntries[selectedEntry].OnSelectEntry();
        }

        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void OnCancel()
        {
            // Restores the gameplay zoom and unpauses, because menus can be opened from a paused
            // game.
            ZoomManager.UpdateZoomLevel(StaticHub.zoomLevel);
            GameplayScreen.GamePaused = false;
            ExitScreen();
        }

        /// <summary>
        /// Helper overload makes it easy to use OnCancel as a MenuEntry event handler.
        /// </summary>
        protected virtual void OnCancel(object sender, EventArgs e)
        {
            OnCancel();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Update each nested MenuEntry object.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                // Only the focused screen highlights an entry, so a menu beneath a popup shows no
                // selection.
                bool isSelected = IsActive && (i == selectedEntry);
                menuEntries[i].Update(this, isSelected, gameTime);
            }
        }

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // get a couple of values we need from the screen manager
            SpriteBatch spriteBatch = this.ScreenManager.spriteBatch;
            SpriteFont spriteFont = this.ScreenManager.spriteFont;

            // make a private copy of the positionTopMenuItem
            Vector2 iteratingPositionTopMenuItem = new Vector2(positionTopMenuItem.X, positionTopMenuItem.Y);
                        
            // we want to push the menu edges without the user seeing the edges
            float pushAmount = (float)Math.Pow(TransitionPosition, 2);
            if (this.ScreenState == ScreenState.TransitionOn)
            {
                // comes in from the left
                iteratingPositionTopMenuItem.X -=  pushAmount * 256;
            }
            else
            {
                //goes off right
                iteratingPositionTopMenuItem.X += pushAmount * 512;
            }

            // start drawing the menu entries
            spriteBatch.Begin();
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];
                bool isSelected = IsActive && (i == selectedEntry);
                menuEntry.Draw(this, iteratingPositionTopMenuItem, isSelected, gameTime);
                // move down
                iteratingPositionTopMenuItem.Y += menuEntry.GetHeight(this);
            }

            // Draw heading text
            Vector2 titlePosition = DashboardMenu.titlePosition;
            // Origin at half the measured size keeps the title centred on titlePosition at any
            // scale.
            Vector2 titleOrigin = spriteFont.MeasureString(menuTitle) / 2;
            Color titleColor = DashboardMenu.titleColor;
            Color titleShadowColor = DashboardMenu.titleShadowColor;
            // Alpha from the transition fades the title together with the slide.
            titleColor.A = TransitionAlpha;
            titleShadowColor.A = TransitionAlpha;
            float titleScale = DashboardMenu.titleScale;
            titlePosition.Y -= pushAmount * 80;
            // draw the drop shadow
            spriteBatch.DrawString(spriteFont, menuTitle, titlePosition, titleShadowColor, 0,
                titleOrigin, titleScale, SpriteEffects.None, 0);
            // set position back one pixel up and three pixels left
            titlePosition.Y -= 1;
            titlePosition.X -= 3;
            // draw the main title
            spriteBatch.DrawString(spriteFont, menuTitle, titlePosition, titleColor, 0,
                titleOrigin, titleScale, SpriteEffects.None, 0);

            spriteBatch.End();

        }

        #endregion
    }
}
