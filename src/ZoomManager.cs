/*
 * Zooms the camera on the game view. Each frame the rendered backbuffer is copied into a texture
 * and drawn back: the toolbox strip on the right is copied unchanged, and a sub-rectangle of the
 * 896×720 play area is stretched to fill the whole area. Static methods compute that sub-rectangle
 * from zoomCenter and zoomLevel. Pans move zoomCenter through precomputed fraction tables, with 20
 * steps for level pans advanced by UpdateZoom(position, level) and 12 steps for drag pans advanced
 * in Update. The two kinds of pan share animationFrame, and Initialize must run before any pan
 * because it builds both tables.
 */
namespace HornSwaggerRTS
{
    #region using statements

    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    #endregion

    public class ZoomManager : DrawableGameComponent
    {
        #region Fields

        Game game;

        /// <summary>
        /// The play area's on-screen rectangle; with the 384-wide toolbox beside it, the two
        /// together span 1280×720.
        /// </summary>
        private static readonly Rectangle playAreaRectangle = new Rectangle(0, 0, 896, 720);

        float elapsedTime;
        float totalTime;
        static int sourceWidth;
        static int sourceHeight;
        static int sourceX;
        static int sourceY;
        private static bool centerAmimation = false;
        static private bool centerAmimationMoved = false;
        private readonly Rectangle toolBoxRectangle = new Rectangle(896, 0, 384, 720);
        private static Vector2 animationZoomCenter = Vector2.Zero;
        private static Vector2 zoomCenter = Vector2.Zero;
        /// <summary>
        /// lastZoomCenter is where the current pan starts, and targetZoomCenter is where it ends.
        /// </summary>
        private static Vector2 lastZoomCenter = Vector2.Zero;
        public static Vector2 targetZoomCenter = Vector2.Zero;
        private static float zoomLevel = 1.0f;

        /// <summary>
        /// Source region taken from the copied backbuffer and scaled up to fill playAreaRectangle.
        /// </summary>
        static Rectangle subRectangle;
        public static Rectangle subRectangleMask;
        /// <summary>
        /// XNA
        /// </summary>
        private Texture2D renderTarget;
        private Color[] backBufferData;
        /// <summary>
        /// XNA
        /// </summary>
        private SpriteBatch spriteBatch;

        /// <summary>
        /// Fractions from 0 to 1 used as Lerp amounts for the pans.
        /// </summary>
        public static float[] zoomMorph;

        public static float[] zoomMorphMove;

        public static int animationFrame;

        private static int counter;

        static private int counterMove;

        #endregion Fields


        #region Constructor Method

        /// <summary>
        /// Constructor method
        /// </summary>
        public ZoomManager(Game game) : base(game)
        {
            this.game = game;
        }

        #endregion Constructor Method

        #region Initialize

        public override void Initialize()
        {
            // The source size is the play area divided by the zoom, e.g. zoom 2 gives 448×360,
            // centred on zoomCenter.
            sourceWidth = (int)(playAreaRectangle.Width / zoomLevel);
            sourceHeight = (int)(playAreaRectangle.Height / zoomLevel);
            sourceX = (int)zoomCenter.X - sourceWidth / 2;
            sourceY = (int)zoomCenter.Y - sourceHeight / 2;
            subRectangle = new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight);
            // A rectangle that sticks outside the play area is replaced by the result of
            // GetOffsetVectorBetweenInterections.
            if (!playAreaRectangle.Contains(subRectangle))
            {
                subRectangle = playAreaRectangle.GetOffsetVectorBetweenInterections(subRectangle);
            }
            // Initialize uses an 18-pixel inset and shrinks the size by 72, while
            // UpdateDrawRectangleCenter uses 36 and 90.
            subRectangleMask = new Rectangle(subRectangle.X + 18, subRectangle.Y + 18,
                subRectangle.Width - 72, subRectangle.Height - 72);

            #region Initialiser
            // 20 entries of i/19, running from 0 to exactly 1, so the final step lands on the
            // target.
            counter = 20;
            float max = counter - 1;
            zoomMorph = new float[counter];
            for (uint i = 0; i < counter; i++)
            {
                zoomMorph[i] = i / max;
            }
            #endregion

            #region Initialiser
            // 12 entries of i/11, also ending at exactly 1.
            counterMove = 12;
            max = counterMove - 1;
            zoomMorphMove = new float[counterMove];
            for (uint i = 0; i < counterMove; i++)
            {
                zoomMorphMove[i] = i / max;
            }
            #endregion

            base.Initialize();
        }

        #endregion

        #region Load

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(this.game.GraphicsDevice);

            // create a render target the size of the backbuffer.
            PresentationParameters pp =
                this.game.GraphicsDevice.PresentationParameters;
            SurfaceFormat format = pp.BackBufferFormat;
            // Created at backbuffer size so the whole frame can be copied into it.
            this.renderTarget = new Texture2D(
                this.game.GraphicsDevice, pp.BackBufferWidth,
                pp.BackBufferHeight, false, SurfaceFormat.Color);
            // One Color per backbuffer pixel, sized to match what GetBackBufferData fills.
            this.backBufferData = new Color[pp.BackBufferWidth * pp.BackBufferHeight];
        }

        #endregion Load

        #region Update

        public override void Update(GameTime gameTime)
        {
            // While paused, drag pans do not advance.
            if (GameplayScreen.GamePaused)
            {
                base.Update(gameTime);
                return;
            }
            this.elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            this.totalTime = (float)gameTime.TotalGameTime.TotalSeconds;

            base.Update(gameTime);

            // Advances a drag pan one table step per update. After frames 0 to 11, the next update
            // ends the pan and resets the shared frame counter.
            if (centerAmimationMoved)
            {
                if (animationFrame < counterMove)
                {
                    zoomCenter = Vector2.Lerp(lastZoomCenter, targetZoomCenter, zoomMorphMove[animationFrame]);
                    UpdateDrawRectangleSize();
                    UpdateDrawRectangleCenter();
                    animationFrame++;
                }
                else
                {
                    animationFrame = 0;
                    centerAmimationMoved = false;
                }
            }
        }
        #endregion

        #region Draw

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Draw(GameTime gameTime)
        {
            // grab a copy of the backbuffer before we render the Play Area
            this.game.GraphicsDevice.GetBackBufferData(backBufferData);
            // The copy is taken before drawing, and opaque blending overwrites the screen. At zoom
            // 2, the 448×360 source is doubled to 896×720.
            this.renderTarget.SetData(backBufferData);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);
            spriteBatch.Draw(
                renderTarget, toolBoxRectangle, toolBoxRectangle, Color.White);
            spriteBatch.Draw(
                renderTarget, playAreaRectangle, subRectangle, Color.White);
            spriteBatch.End();
            base.Draw(gameTime);
        }
        #endregion

        #region Zoom Camera Methods

        #region Level

        /// <summary>
        /// A change of target restarts the 20-step pan from the previous target; level-driven and
        /// drag-driven pans share animationFrame, so a new one restarts the other's count.
        /// </summary>
        public static void UpdateZoom(Vector2 playerPosition, float level)
        {
            // first check if the center point has changed
            if (targetZoomCenter != playerPosition)
            {
                // The new pan starts from the previous target, not from the current zoomCenter.
                lastZoomCenter = targetZoomCenter;
                targetZoomCenter = playerPosition;
                centerAmimation = true;
                animationFrame = 0;
            }
  
            if (centerAmimation)
            {
                // The size is computed from the zoomLevel left by the previous call, before level
                // is stored below.
                UpdateDrawRectangleSize();
                if (animationFrame < counter)
                {
                    zoomCenter = Vector2.Lerp(lastZoomCenter, targetZoomCenter, zoomMorph[animationFrame]);
                    zoomLevel = level;
                    UpdateDrawRectangleCenter();
                    animationFrame++;
                }
                else
                {
                    animationFrame = 0;
                    centerAmimation = false;
                    zoomLevel = level;
                    UpdateDrawRectangleCenter();
                }
            }
            else
            {
                // With no pan running, the view follows playerPosition directly each call.
                zoomCenter = playerPosition;
                zoomLevel = level;
                UpdateDrawRectangleSize();
                UpdateDrawRectangleCenter();
            }
        }

        #endregion

        #region Location

        /// <summary>
        /// Only sets up the pan; Update steps it. Repeated drags add onto the target and restart
        /// from the previous target.
        /// </summary>
        public static void UpdateZoom(Vector2 amountMoved)
        {
            lastZoomCenter = targetZoomCenter;
            targetZoomCenter += amountMoved;
            centerAmimationMoved = true;
            animationFrame = 0;
        }
        #endregion

        #region Zoom

        /// <summary>
        /// Applies a new zoom at once, with no animation.
        /// </summary>
        public static void UpdateZoomLevel(float level)
        {
                zoomLevel = level;
                UpdateDrawRectangleSize();
                UpdateDrawRectangleCenter();
        }
        #endregion

        #region Main Updates

        /// <summary>
        /// For example, centre (448, 360) at zoom 2 gives (224, 180, 448, 360). Call this after
        /// UpdateDrawRectangleSize so the new size is used.
        /// </summary>
        public static void UpdateDrawRectangleCenter()
        {
            sourceX = (int)zoomCenter.X - sourceWidth / 2;
            sourceY = (int)zoomCenter.Y - sourceHeight / 2;
            subRectangle = new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight);
            if (!playAreaRectangle.Contains(subRectangle))
            {
                subRectangle = playAreaRectangle.GetOffsetVectorBetweenInterections(subRectangle);
            }
            subRectangleMask = new Rectangle(subRectangle.X + 36, subRectangle.Y + 36,
                subRectangle.Width - 90, subRectangle.Height - 90);
        }

        /// <summary>
        /// The results are truncated to integers, e.g. zoom 1.5 gives 597×480.
        /// </summary>
        public static void UpdateDrawRectangleSize()
        {
            sourceWidth = (int)(playAreaRectangle.Width / zoomLevel);
            sourceHeight = (int)(playAreaRectangle.Height / zoomLevel);
        }

        #endregion
        #endregion
    }
}
