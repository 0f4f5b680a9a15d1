using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace HornSwaggerRTS
{
    /// <summary>
    /// The loading screen coordinates transitions between the menu system and the
    /// game itself. Normally one screen will transition off at the same time as
    /// the next screen is transitioning on, but for larger transitions that can
    /// take a longer time to load their data, we want the menu system to be entirely
    /// gone before we start loading the game. This is done as follows:
    /// 
    /// - Tell all the existing screens to transition off.
    /// - Activate a loading screen, which will transition on at the same time.
    /// - The loading screen watches the state of the previous screens.
    /// - When it sees they have finished transitioning off, it activates the real
    ///   next screen, which may take a long time to load its data. The loading
    ///   screen will be the only thing displayed while this load is taking place.
    /// </summary>
    class LoadingScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Only decides whether the loading message is drawn; the load itself happens either way.
        /// </summary>
        private bool loadingIsSlow;
        /// <summary>
        /// Set only in Draw and read in Update, so the load waits for at least one frame drawn
        /// without the old screens.
        /// </summary>
        private bool otherScreensAreGone;

        private GameScreen[] screensToLoad;

        #endregion

        #region Initialization

        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead.
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                              GameScreen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
        }


        /// <summary>
        /// Activates the loading screen.
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();


            // Create and activate the loading screen.
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow,
                                                            screensToLoad);

            // The old screens are only told to exit above; they stay in the manager while they
            // transition off, which is why Draw waits until this is the only screen left.
            screenManager.AddScreen(loadingScreen);
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the loading screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                               bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // If all the previous screens have finished transitioning
            // off, it is time to actually perform the load.
            if (otherScreensAreGone)
            {
                // Removed before adding the new screens, so the loading screen is not still listed
                // while they load.
                ScreenManager.RemoveScreen(this);

                foreach (GameScreen screen in screensToLoad)
                {
                    // Null entries in the params array are skipped, so callers may pass optional
                    // screens.
                    if (screen != null)
                    {
                        ScreenManager.AddScreen(screen);
                    }
                }

                // Once the load has finished, we use ResetElapsedTime to tell
                // the game's timing mechanism that we have just finished a
                // very long frame, and that it should not try to catch up.
                ScreenManager.game.ResetElapsedTime();
            }
        }


        /// <summary>
        /// Draws the loading screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off. We check for this in the Draw
            // method, rather than in Update, because it isn't enough just for the
            // screens to be gone: in order for the transition to look good we must
            // have actually drawn a frame without them before we perform the load.
            if ((ScreenState == ScreenState.Active) &&
                (ScreenManager.GetScreens().Length == 1))
            {
                otherScreensAreGone = true;
            }

            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.spriteBatch;
                SpriteFont font = ScreenManager.spriteFont;
 
                Viewport viewport = ScreenManager.game.GraphicsDevice.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

                string message = "Loading Island...";

 

                // Center the text in the viewport.
                Vector2 textSize = font.MeasureString(message);
                // Halving the leftover space centres the text, e.g. a 1280-wide viewport and
                // 200-wide text put it at X = 540.
                Vector2 textPosition = (viewportSize - textSize) / 2;

                // The shadow sits 2 pixels right and down and is drawn first, so the white text
                // covers it.
                Vector2 textShadow = textPosition;
                textShadow.X = textShadow.X + 2;
                textShadow.Y = textShadow.Y + 2;


                // Fade the text to alpha during transitions.
                Color color = Color.White * (TransitionAlpha / 255f);

                Color colorShadow = Color.Gray;
                // Uses the same transition alpha as the main text so both fade together.
                colorShadow.A = TransitionAlpha;

                // Draw the text.
                spriteBatch.Begin();
                spriteBatch.DrawString(font, message, textShadow, colorShadow);
                spriteBatch.DrawString(font, message, textPosition, color);
                
                spriteBatch.End();               
            }
        }


        #endregion
    }

    /// <summary>
    /// Grid cell coordinate, compared by value on X and Y.
    /// </summary>
    public struct GridCoord
    {
        public int X, Y;
        public GridCoord(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        public static bool operator ==(GridCoord value1, GridCoord value2)
        {
            // Boxes the other value and compares through Equals, so == and != always agree with
            // Equals.
            return value1.Equals((object)value2);
        }

        public static bool operator !=(GridCoord value1, GridCoord value2)
        {
            return !value1.Equals((object)value2);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Casts without a type check, so comparing with a non-null object that is not a
            // GridCoord throws InvalidCastException.
            return (((GridCoord)obj).X == this.X && ((GridCoord)obj).Y == this.Y);
        }

        public override int GetHashCode()
        {
            // XOR of the two coordinates: any cell with X equal to Y hashes to 0, and (1, 2) and
            // (2, 1) share a hash, which only costs speed in hashed collections, not correctness.
            return this.X ^ this.Y;//http://stackoverflow.com/questions/4966281/hashcode-for-int-pairs-in-c-sharp
        }


        /*convert from grid X/Y to pixels X/Y in a Vector2, based on which GridCoord is coming in, returns the 'top left' position of the GridCoord
        
                                    takes an 18x18 square in the 36x36 grid at position x,0 and y,0

            _ whereas we can optionally shift the draw by edgesize.x1, so that graphics fit in *BECOME edgesize.x1 for centre of edgesize
           /|    |
           1|____|   becomes edgesize.x1
             - sit the children graphics at +1,+1


           * */
        public Vector2 ToPixels_Center_18Pixel()
        {
            // Reads a precomputed position; X and Y must lie within Levels.allPositionVectors or
            // this throws. Index 1 is the 18-pixel position, 2 the 36-pixel one and 0 the left
            // position.
            Vector2 converted = Levels.allPositionVectors[X, Y][1];
            return converted;
        }

        /*convert from grid X/Y to pixels X/Y in a Vector2, based on which GridCoord is coming in, returns the 'top left' position of the GridCoord
        
                                    takes a 36x36 square in the 36x36 grid at position x,0 and y,0

             *______
            /|    |
           1|____|
             - sit the children graphics at +1,+1


           * */

        public Vector2 ToPixels_Center_36Pixel()
        {
            Vector2 converted = Levels.allPositionVectors[X, Y][2];
            return converted;
        }

        /*convert from grid X/Y to pixels X/Y in a Vector2, based on which GridCoord is coming in, it pretends its a 1 pixel 
         * position only which drives SimpleSpriteBatch atlas position games
                                
          1_______   converts this to this
          1_______                         0,0
          |_______
          |_______
                                      
          0,0
          
           */
        public Vector2 ToPixels_ForSimpleSpriteBatch_Left()
        {
            Vector2 converted = Levels.allPositionVectors[X, Y][0];
            return converted;
        }

        public int GetManhattanDistanceTo(GridCoord gridCoord)
        {
            int xAbs = Math.Abs(X - gridCoord.X);
            int yAbs = Math.Abs(Y - gridCoord.Y);
            return xAbs + yAbs;
        }

        public float GetLinearDistanceTo(GridCoord gridCoord)
        {
            int xAbs = Math.Abs(X - gridCoord.X);
            int yAbs = Math.Abs(Y - gridCoord.Y);
            // The cost is read at the target cell, not this one.
            float cost = PathFinder.GetMapCost(gridCoord);
            // Counts as diagonal whenever both axes change, whatever the distance; a diagonal step
            // costs 1.4 times the target's map cost, roughly the square root of two.
            if (xAbs > 0 && yAbs > 0)//strafing
            {
                return (float)(1.4f * cost);
            }
            else//moving straight up or sideways or diagional (zero)
            {
                return cost;
            }
        }

        /*force gridcoord to within the boundaries of dashboard.width and height*/
        public void ClampToWithinGrid()
        {
            // The upper bounds are inclusive, so X can equal Dashboard.baseTowerNumberX after
            // clamping.
            if (X > Dashboard.baseTowerNumberX)
            {
                X = Dashboard.baseTowerNumberX;
            }
            else if (X < 0)
            {
                X = 0;
            }

            if (Y > Dashboard.baseTowerNumberY)
            {
                Y = Dashboard.baseTowerNumberY;
            }
            else if (Y < 0)
            {
                Y = 0;
            }
        }

    }

    public struct GroupedBaseTowers
    {
        /// <summary>
        /// Shared static scratch fields: the result is returned as a copy, but concurrent callers
        /// would overwrite each other's working values.
        /// </summary>
        private static GridCoord topleft, returnCoord;
        /// <summary>
        /// Neighbours of a 2x2 block given its top left cell: right is X + 1, below is Y + 1.
        /// </summary>
        public static GridCoord TopRightBaseTower(GridCoord topLeftTower)
        {
            topleft = topLeftTower;
            returnCoord.X = topleft.X + 1;
            returnCoord.Y = topleft.Y;
            return returnCoord;
        }
        public static GridCoord BottomRightBaseTower(GridCoord topLeftTower)
        {
            topleft = topLeftTower;
            returnCoord.X = topleft.X + 1;
            returnCoord.Y = topleft.Y + 1;
            return returnCoord;
        }
        public static GridCoord BottomLeftBaseTower(GridCoord topLeftTower)
        {
            topleft = topLeftTower;
            returnCoord.X = topleft.X + 0;
            returnCoord.Y = topleft.Y + 1;
            return returnCoord;
        }
        /// <summary>
        /// The cell left of the given one and, in the next method, the one above it; results can be
        /// -1 at the grid edge.
        /// </summary>
        public static GridCoord UpperToRootBaseTower(GridCoord topLeftTower)
        {
            topleft = topLeftTower;
            returnCoord.X = topleft.X - 1;
            returnCoord.Y = topleft.Y ;
            return returnCoord;
        }
        public static GridCoord SideToRootBaseTower(GridCoord topLeftTower)
        {
            topleft = topLeftTower;
            returnCoord.X = topleft.X;
            returnCoord.Y = topleft.Y - 1;
            return returnCoord;
        }
    }
}
