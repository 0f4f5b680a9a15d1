#region File Description
//-----------------------------------------------------------------------------
// The Main implementation of the Game
#endregion

#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// This is the main type for game
    /// </summary>
    class PirateMap : Microsoft.Xna.Framework.DrawableGameComponent
    {
        #region Fields
        /// <summary>
        /// Owns the game's screen stack. It is created in Initialize and then driven only through
        /// this component. Initialize, LoadContent, Update, Draw and UnloadContent each forward to
        /// the matching ScreenManager method, so every screen's lifecycle follows this component's
        /// lifecycle.
        /// </summary>
        ScreenManager screenManager;
        /// <summary>
        /// Built at the start of LoadContent from Game.Content and the Game, and used only inside
        /// LoadContent. It registers sheets, child regions, grid sets and animation frames. The
        /// animation strips are added through the static TextureManager.animationStrips, so they
        /// are reached through the type rather than through this instance.
        /// </summary>
        TextureManager textureManager;
        /// <summary>
        /// Scratch grid position reused by the three set-filling loops in LoadContent. Each loop
        /// writes X as the column and Y as the row just before every LoadTexture call, so no
        /// coordinate carries over from one loop into the next.
        /// </summary>
        GridCoord skincardCoords;
        /// <summary>
        /// Scratch source rectangle shared by the same loops. Every pass sets all four of X, Y,
        /// Width and Height before passing it on. XNA's Rectangle is a struct, so each LoadTexture
        /// call receives the values as they stand at that moment, and a later pass that overwrites
        /// this field cannot change a rectangle already passed.
        /// </summary>
        Rectangle skincardRectangle;
        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public PirateMap(Game game)
            : base(game)
        {
        }


        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        public override void Initialize()
        {
            // The screen manager is built from the same Game before any screen is added. The
            // AddScreen calls below need the instance to exist, and the later forwarding calls in
            // LoadContent, Update, Draw and UnloadContent all assume this line has already run.
            screenManager = new ScreenManager(Game);
            
            // The static Dashboard.showSplashScreens flag chooses the first screens. When it is
            // true, only the splash screen is queued, and nothing in this method adds the
            // background or menu on that path. When it is false, the background and main menu are
            // added directly and the splash screen is skipped.
            if(Dashboard.showSplashScreens == true)
                screenManager.AddScreen(new SplashScreenAlvevan());
            else
            {
                // The background is queued before the main menu. Swapping these two lines changes
                // the order in which the screen manager receives the two screens.
                screenManager.AddScreen(new BackgroundScreen());
                screenManager.AddScreen(new MainMenuScreen());
            }
            
            // The screen manager is initialized only after its first screens have been added, so
            // those screens are already in its list when its own Initialize runs.
            screenManager.Initialize();

            // The shared static hub is set up with the Game after the screen manager and before
            // base.Initialize, which is the call that leads on to LoadContent.
            StaticHub.Initialize(Game); // Initialize StaticHub

            // DrawableGameComponent.Initialize is what calls LoadContent, so everything above runs
            // first. In particular, screenManager must already exist, because LoadContent ends by
            // calling screenManager.LoadContent once all textures and strips are registered.
            base.Initialize();
        }


        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Zero origin shared by most registrations below. Only the two health bar sets, with
            // (5, 5) and (8, 8), and the empty and six cursor entries on the skincard sheet, with
            // (1, 0), pass a different Vector2. Every other region call is given this zero vector.
            Vector2 o = Vector2.Zero;

            // A fresh TextureManager is built each time LoadContent runs, from the game's
            // ContentManager and the Game itself. Every sheet and region below goes through this
            // instance, so it has to be created before any other call in this method.
            textureManager = new TextureManager(Game.Content, Game);


            // Loads the sheet behind the setsSkinCard ID from its content path. The ProjTurretBase
            // grid, the Tabs set, all the 12-frame shape transitions and most of the later single
            // regions refer to this ID, and all of them are registered after this line.
            textureManager.LoadTexture(TextureID.setsSkinCard, @"Textures\Towers\turretSkinCard");

            //---  ProjTurretBase
            textureManager.SetArraySizeForSet(ChildTextureSetID.ProjTurretBase, 7, 7);
            // Walks the 7 by 7 ProjTurretBase grid row by row, matching the 7, 7 size declared
            // just above, so 49 regions are registered. Each cell is a 36 pixel square, so the
            // whole grid spans 252 by 252 pixels from the sheet's top-left corner. For example, r
            // = 2 and c = 3 give the region (108, 72, 36, 36).
            for (int r = 0; r < 7; ++r)
            {
                // The inner loop runs over columns, so cells are registered left to right within a
                // row before moving down. Throughout, c is the horizontal index and r the vertical
                // one.
                for (int c = 0; c < 7; ++c)
                {
                    // The grid position stores the column in X and the row in Y, the same axes
                    // used for the pixel rectangle below. So cell X = 6, Y = 0 is the top-right
                    // cell of the grid.
                    skincardCoords.X = c;
                    // The row index goes into Y. The rectangle below is computed from the same c
                    // and r, so a cell's grid coordinate and its pixel offset always agree.
                    skincardCoords.Y = r;

                    // Pixel offsets are the grid index times the 36 pixel cell size, with no gap,
                    // so neighbouring cells touch. For example, column 1 starts at x = 36 and
                    // column 6 at x = 216.
                    skincardRectangle.X = c * 36;
                    skincardRectangle.Y = r * 36;
                    // Width and Height never change in this loop. They are still assigned on every
                    // pass, along with X and Y, so each call sees a fully set rectangle whatever
                    // the shared field held before.
                    skincardRectangle.Width = 36;
                    skincardRectangle.Height = 36;

                    // Registers one cell: the set ID, its column-and-row coordinate, its 36 pixel
                    // source rectangle and the zero origin. The loop bounds keep every coordinate
                    // inside the 7 by 7 size declared for ProjTurretBase.
                    textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureSetID.ProjTurretBase, skincardCoords, skincardRectangle, o);
                }
            }




            // The Tabs set is declared as 3 columns by 1 row, which matches the loop bound of 3
            // and the fixed row index 0 below.
            textureManager.SetArraySizeForSet(ChildTextureSetID.Tabs, 3, 1);
            // Three tall panels sit side by side, each 188 wide and 247 high, starting at y = 252.
            // So the third panel (i = 2) covers x 376 to 563 and y 252 to 498.
            for (int i = 0; i < 3; ++i)
            {
                // The set is a single row, so Y stays 0 and only X follows i.
                skincardCoords.X = i;
                skincardCoords.Y = 0;

                // Only X depends on i. Because the step equals the width, there is no gap between
                // panels; i = 1 starts at x = 188, right where panel 0 ends.
                skincardRectangle.X = i * 188;
                skincardRectangle.Y = 252;
                skincardRectangle.Width = 188;
                skincardRectangle.Height = 247;
                
                // Each panel is registered against setsSkinCard, the same sheet as the turret base
                // grid, with the zero origin.
                textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureSetID.Tabs, skincardCoords, skincardRectangle, o);
            }

            // The eight normal health bar cells are declared as an 8 by 1 set, matching the loop
            // bound of 8 and the fixed row 0.
            textureManager.SetArraySizeForSet(ChildTextureSetID.healthBar, 8, 1);
            // Cells are 10 by 13 pixels laid edge to edge along y = 220, so cell i starts at x =
            // 10 * i. The last cell (i = 7) covers x 70 to 79.
            for (int i = 0; i < 8; ++i)
            {
                skincardCoords.X = i;
                skincardCoords.Y = 0;

                // As with the tabs, the step equals the width. So cell i = 3 begins at x = 30,
                // directly after cell 2 ends at x = 29.
                skincardRectangle.X = i * 10;
                skincardRectangle.Y = 220;
                skincardRectangle.Width = 10;
                skincardRectangle.Height = 13;

                // Unlike the two sets above, this one is registered against TextureID.skincard
                // rather than setsSkinCard. Its origin is (5, 5) instead of zero: x = 5 is half
                // the 10 pixel width, while y = 5 sits above the 6.5 vertical middle of the 13
                // pixel height.
                textureManager.LoadTexture(TextureID.skincard, ChildTextureSetID.healthBar, skincardCoords, skincardRectangle, new Vector2(5, 5));
            }

            // The boss health bar has the same 8 by 1 layout as the normal one, but with larger
            // cells taken from y = 322.
            textureManager.SetArraySizeForSet(ChildTextureSetID.healthBarBoss, 8, 1);
            for (int i = 0; i < 8; ++i)
            {
                skincardCoords.X = i;
                skincardCoords.Y = 0;

                // Here the step is 17 while each cell is 16 wide, so one pixel column is skipped
                // between cells. Cell 1 starts at x = 17, and cell 7 starts at 119 and ends at
                // 134.
                skincardRectangle.X = i * 17;
                skincardRectangle.Y = 322;
                // The 16 by 20 boss cell is taller than the 13 pixel normal cell. Its origin of
                // (8, 8) passed below halves the width exactly, but not the height.
                skincardRectangle.Width = 16;
                skincardRectangle.Height = 20;

                // Also registered on the skincard sheet, like the normal bars, so both health bar
                // sets and all the animations that follow share that ID.
                textureManager.LoadTexture(TextureID.skincard, ChildTextureSetID.healthBarBoss, skincardCoords, skincardRectangle, new Vector2(8, 8));
            }


            //--------------
            //Animation Set \\
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Cannon, 4);

            // register Cannon animation
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Cannon, 0,
                new Rectangle(288, 36, 36, 36), o);
            // Cannon frames step 36 pixels to the right along the row at y = 36: x = 288, 324, 360
            // and 396. All four indexes fall within the size of 4 declared for Cannon just above.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Cannon, 1,
                new Rectangle(324, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Cannon, 2,
                new Rectangle(360, 36, 36, 36), o);
            // The last Cannon frame ends at x = 431 (396 + 36 - 1). The single cannon region
            // registered further down uses the same rectangle as frame 0, (288, 36, 36, 36).
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Cannon, 3,
                new Rectangle(396, 36, 36, 36), o);


            // register CrowsNest animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.CrowsNest, 4);
            // CrowsNest frames lie on the row at y = 72, from x = 144 to 252. They sit directly
            // below the FreezeTurret frames, which use the same x positions at y = 36.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.CrowsNest, 0,
                new Rectangle(144, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.CrowsNest, 1,
                new Rectangle(180, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.CrowsNest, 2,
                new Rectangle(216, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.CrowsNest, 3,
                new Rectangle(252, 72, 36, 36), o);

            // register DoubleCannon animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.DoubleCannon, 4);

            // DoubleCannon takes the first four cells of the top row, x = 0 to 108 at y = 0, so
            // frame f is at x = 36 * f. Its frame 0 rectangle is reused later for the single
            // doubleCannon region.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleCannon, 0,
                new Rectangle(0, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleCannon, 1,
                new Rectangle(36, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleCannon, 2,
                new Rectangle(72, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleCannon, 3,
                new Rectangle(108, 0, 36, 36), o);

            // register Gun animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Gun, 4);
            // Gun frames use the same x positions 0 to 108 as DoubleCannon and GoSlowTurret, but
            // on the row at y = 72. Frame 0 matches the single gun region registered further down.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Gun, 0,
                new Rectangle(0, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Gun, 1,
                new Rectangle(36, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Gun, 2,
                new Rectangle(72, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Gun, 3,
                new Rectangle(108, 72, 36, 36), o);

            // GoSlowTurret is sized to 4 frames on the row at y = 36, from x = 0 to 108. Its frame
            // 0 rectangle (0, 36, 36, 36) is the same one the single bunnacle region uses.
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.GoSlowTurret, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GoSlowTurret, 0,
                new Rectangle(0, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GoSlowTurret, 1,
                new Rectangle(36, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GoSlowTurret, 2,
                new Rectangle(72, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GoSlowTurret, 3,
                new Rectangle(108, 36, 36, 36), o);


            // FreezeTurret also gets 4 frames, from x = 144 to 252 at y = 36. Its frame 0 equals
            // the rectangle of the single futtockShroud region registered later.
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.FreezeTurret, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.FreezeTurret, 0,
                new Rectangle(144, 36, 36, 36), o);
            // FreezeTurret frame f is at x = 144 + 36 * f, so frame 3 ends at x = 287, one pixel
            // before the Cannon frames start at 288. The y = 36 row therefore holds GoSlowTurret,
            // FreezeTurret and Cannon back to back.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.FreezeTurret, 1,
                new Rectangle(180, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.FreezeTurret, 2,
                new Rectangle(216, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.FreezeTurret, 3,
                new Rectangle(252, 36, 36, 36), o);

          // register DoubleGun animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.DoubleGun, 4);
            // DoubleGun frames run along the top row from x = 216 to 324, continuing the 36 pixel
            // spacing, so frame 3 ends at x = 359. Frame 0 matches the single doubleGun region.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleGun, 0,
                new Rectangle(216, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleGun, 1,
                new Rectangle(252, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleGun, 2,
                new Rectangle(288, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.DoubleGun, 3,
                new Rectangle(324, 0, 36, 36), o);


            // register  Enemy1 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy1, 4);
            // Enemy frames are 12 by 12 and packed with no gaps. Enemy1 to Enemy5 fill the row at
            // y = 150 in blocks of four, so EnemyN frame f starts at x = 48 * (N - 1) + 12 * f.
            // For example, Enemy3 frame 2 is at 48 * 2 + 24 = 120.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy1, 0,
                new Rectangle(0, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy1, 1,
                new Rectangle(12, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy1, 2,
                new Rectangle(24, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy1, 3,
                new Rectangle(36, 150, 12, 12), o);

            // register  Enemy2 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy2, 4);
            // Enemy2 starts exactly where Enemy1's last frame ends, at x = 48.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy2, 0,
                new Rectangle(48, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy2, 1,
                new Rectangle(60, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy2, 2,
                new Rectangle(72, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy2, 3,
                new Rectangle(84, 150, 12, 12), o);

            // register  Enemy3 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy3, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy3, 0,
                new Rectangle(96, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy3, 1,
                new Rectangle(108, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy3, 2,
                new Rectangle(120, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy3, 3,
                new Rectangle(132, 150, 12, 12), o);


            // register  Enemy4 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy4, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy4, 0,
                new Rectangle(144, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy4, 1,
                new Rectangle(156, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy4, 2,
                new Rectangle(168, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy4, 3,
                new Rectangle(180, 150, 12, 12), o);


            // register  Enemy5 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy5, 4);
            // Enemy5 ends at x = 239 (228 + 12 - 1). The next enemy does not continue along this
            // row but starts again at x = 0 on the row below.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy5, 0,
                new Rectangle(192, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy5, 1,
                new Rectangle(204, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy5, 2,
                new Rectangle(216, 150, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy5, 3,
                new Rectangle(228, 150, 12, 12), o);





            // register  Enemy6 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy6, 4);
            // Enemy6 to Enemy8 repeat the x positions of Enemy1 to Enemy3 one frame height lower,
            // at y = 162 (150 + 12). So EnemyN, for N from 6 to 8, starts at x = 48 * (N - 6).
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy6, 0,
                new Rectangle(0, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy6, 1,
                new Rectangle(12, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy6, 2,
                new Rectangle(24, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy6, 3,
                new Rectangle(36, 162, 12, 12), o);

            // register  Enemy7 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy7, 4);
            // Enemy7's frames at x = 48 to 84 line up directly beneath Enemy2's.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy7, 0,
                new Rectangle(48, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy7, 1,
                new Rectangle(60, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy7, 2,
                new Rectangle(72, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy7, 3,
                new Rectangle(84, 162, 12, 12), o);

            // register  Enemy8 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Enemy8, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy8, 0,
                new Rectangle(96, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy8, 1,
                new Rectangle(108, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy8, 2,
                new Rectangle(120, 162, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Enemy8, 3,
                new Rectangle(132, 162, 12, 12), o);


            // register Boss1 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss1, 4);
            // Boss frames are 16 by 16 and packed with no gaps. Boss1 to Boss3 share the row at y
            // = 250 in blocks of 64 pixels, so Boss2 frame 1 is at 64 + 16 = 80.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss1, 0,
                new Rectangle(0, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss1, 1,
                new Rectangle(16, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss1, 2,
                new Rectangle(32, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss1, 3,
                new Rectangle(48, 250, 16, 16), o);

            // register Boss2 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss2, 4);
            // Boss2 runs from x = 64 to 112, immediately after Boss1's last frame, which covers 48
            // to 63.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss2, 0,
                new Rectangle(64, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss2, 1,
                new Rectangle(80, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss2, 2,
                new Rectangle(96, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss2, 3,
                new Rectangle(112, 250, 16, 16), o);

            // register Boss3 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss3, 4);
            // Boss3 frame 3 at x = 176 ends at 191, the last pixel used by boss frames on this
            // row.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss3, 0,
                new Rectangle(128, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss3, 1,
                new Rectangle(144, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss3, 2,
                new Rectangle(160, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss3, 3,
                new Rectangle(176, 250, 16, 16), o);


            // register Boss4 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss4, 4);
            // Boss4 to Boss6 use the same x layout one row down, at y = 266 (250 + 16).
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss4, 0,
                new Rectangle(0, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss4, 1,
                new Rectangle(16, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss4, 2,
                new Rectangle(32, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss4, 3,
                new Rectangle(48, 266, 16, 16), o);


            // register Boss5 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss5, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss5, 0,
                new Rectangle(64, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss5, 1,
                new Rectangle(80, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss5, 2,
                new Rectangle(96, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss5, 3,
                new Rectangle(112, 266, 16, 16), o);

            // register Boss6 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss6, 4);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss6, 0,
                new Rectangle(128, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss6, 1,
                new Rectangle(144, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss6, 2,
                new Rectangle(160, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss6, 3,
                new Rectangle(176, 266, 16, 16), o);


            // register Boss7 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss7, 4);
            // Boss7 is given exactly the four rectangles used by Boss1, so both IDs resolve to the
            // same images. Each call passes its own rectangle value, so editing the Boss1 calls
            // leaves these unchanged.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss7, 0,
                new Rectangle(0, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss7, 1,
                new Rectangle(16, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss7, 2,
                new Rectangle(32, 250, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss7, 3,
                new Rectangle(48, 250, 16, 16), o);

            // register Boss8 animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Boss8, 4);
            // Boss8 likewise repeats the four Boss4 rectangles at y = 266.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss8, 0,
                new Rectangle(0, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss8, 1,
                new Rectangle(16, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss8, 2,
                new Rectangle(32, 266, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.Boss8, 3,
                new Rectangle(48, 266, 16, 16), o);


            // Loads the sheet for TextureID.animation before any region of it is registered. The
            // deadTree, palmTreeThree, greenTree and redTree entries below refer to this ID, and
            // all of them use 100 by 100 frames.
            textureManager.LoadTexture(TextureID.animation, @"Textures\Animations\Animations");

            
            

            // Animation frames here for DeadTree

            //Animation Set \\
            //--------------
            textureManager.LoadTexture(TextureID.animation, ChildTextureID.deadTree,
                new Rectangle(0, 100, 100, 100), o);
            // register DeadTree animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.DeadTree, 12);
            // DeadTree has 12 frames on a 100 pixel grid. Indexes 0 to 7 run along y = 100 from x
            // = 0 to 700, then 8 to 11 wrap to y = 200 from x = 0 to 300. Frame 0 is the same
            // rectangle as the single deadTree region just above.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 0,
                new Rectangle(0, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 1,
                new Rectangle(100, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 2,
                new Rectangle(200, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 3,
                new Rectangle(300, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 4,
                new Rectangle(400, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 5,
                new Rectangle(500, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 6,
                new Rectangle(600, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 7,
                new Rectangle(700, 100, 100, 100), o);
            // At the wrap point, index 8 returns to x = 0 one row down. So frame f is at x = 100 *
            // (f mod 8), y = 100 + 100 * (f / 8) with integer division; for example, f = 10 gives
            // (200, 200).
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 8,
                new Rectangle(0, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 9,
                new Rectangle(100, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 10,
                new Rectangle(200, 200, 100, 100), o);
            // Frame 11 at (300, 200) is the last DeadTree frame. The DeadTree strip added near the
            // end of this method lists only indexes 0 to 11, which fit the declared size of 12.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.DeadTree, 11,
                new Rectangle(300, 200, 100, 100), o);
	    

            // The flags come from the skincard sheet, not the animation sheet. The single
            // greenFlag region is the same 21 by 36 rectangle as GreenFlag frame 0.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.greenFlag,
                new Rectangle(300, 300, 21, 36), o);
            // register GreenFlag animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.GreenFlag, 4);
            // GreenFlag frames step 21 pixels, the frame width, along y = 300: x = 300, 321, 342
            // and 363. The strip added later plays these four indexes twice in its list.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GreenFlag, 0,
                new Rectangle(300, 300, 21, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GreenFlag, 1,
                new Rectangle(321, 300, 21, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GreenFlag, 2,
                new Rectangle(342, 300, 21, 36), o);
            // Frame 3 ends at x = 383 (363 + 21 - 1).
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.GreenFlag, 3,
                new Rectangle(363, 300, 21, 36), o);



            // RedFlag uses the same x positions and size as GreenFlag, one hundred pixels higher
            // at y = 200, so the two flag sets differ only in their row.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.redFlag,
                new Rectangle(300, 200, 21, 36), o);
            // register RedFlag animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.RedFlag, 4);
            // RedFlag frame f is at x = 300 + 21 * f, y = 200, mirroring GreenFlag frame f at y =
            // 300.
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.RedFlag, 0,
                new Rectangle(300, 200, 21, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.RedFlag, 1,
                new Rectangle(321, 200, 21, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.RedFlag, 2,
                new Rectangle(342, 200, 21, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildAnimationTextureID.RedFlag, 3,
                new Rectangle(363, 200, 21, 36), o);
 
            // The single palmTreeThree region is the first of its 15 frames, at (800, 100).
            textureManager.LoadTexture(TextureID.animation, ChildTextureID.palmTreeThree,
                new Rectangle(800, 100, 100, 100), o);
            // register PalmTreeThree animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.PalmTreeThree, 15);
            // PalmTreeThree uses a 4-column block starting at x = 800. Frame f is at x = 800 + 100
            // * (f mod 4), y = 100 + 100 * (f / 4). So frame 14 is (1000, 400), and the cell at
            // (1100, 400) is left unregistered, matching the size of 15.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 0,
                new Rectangle(800, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 1,
                new Rectangle(900, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 2,
                new Rectangle(1000, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 3,
                new Rectangle(1100, 100, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 4,
                new Rectangle(800, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 5,
                new Rectangle(900, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 6,
                new Rectangle(1000, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 7,
                new Rectangle(1100, 200, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 8,
                new Rectangle(800, 300, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 9,
                new Rectangle(900, 300, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 10,
                new Rectangle(1000, 300, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 11,
                new Rectangle(1100, 300, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 12,
                new Rectangle(800, 400, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 13,
                new Rectangle(900, 400, 100, 100), o);
            // Frame 14 is the last registered index. PalmTreeThree's strip lists run 0 to 14,
            // within the size of 15.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.PalmTreeThree, 14,
                new Rectangle(1000, 400, 100, 100), o);


            // The single greenTree region equals GreenTree frame 0, at (300, 400).
            textureManager.LoadTexture(TextureID.animation, ChildTextureID.greenTree,
                new Rectangle(300, 400, 100, 100), o);
            // register GreenTree animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.GreenTree, 12);
            // GreenTree starts mid-row. Frames 0 to 4 take x = 300 to 700 on y = 400, then frames
            // 5 to 11 continue at x = 0 to 600 on y = 500, twelve frames in all to match the
            // declared size.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 0,
                new Rectangle(300, 400, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 1,
                new Rectangle(400, 400, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 2,
                new Rectangle(500, 400, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 3,
                new Rectangle(600, 400, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 4,
                new Rectangle(700, 400, 100, 100), o);
            // Frame 5 is where GreenTree wraps from the end of the y = 400 row (x = 700) back to x
            // = 0 on y = 500.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 5,
                new Rectangle(0, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 6,
                new Rectangle(100, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 7,
                new Rectangle(200, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 8,
                new Rectangle(300, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 9,
                new Rectangle(400, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 10,
                new Rectangle(500, 500, 100, 100), o);
            // Frame 11 at (600, 500) is GreenTree's last. The next cell to its right, (700, 500),
            // is RedTree's frame 0.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.GreenTree, 11,
                new Rectangle(600, 500, 100, 100), o);


            // RedTree's single region is its frame 0 at (700, 500), the cell directly after
            // GreenTree's last frame.
            textureManager.LoadTexture(TextureID.animation, ChildTextureID.redTree,
                new Rectangle(700, 500, 100, 100), o);
            // register RedTree animation
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.RedTree, 12);
            // RedTree follows the same wrapping pattern one row lower. Frames 0 to 4 are x = 700
            // to 1100 on y = 500, and frames 5 to 11 are x = 0 to 600 on y = 600.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 0,
                new Rectangle(700, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 1,
                new Rectangle(800, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 2,
                new Rectangle(900, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 3,
                new Rectangle(1000, 500, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 4,
                new Rectangle(1100, 500, 100, 100), o);
            // RedTree's wrap point: frame 5 goes from x = 1100 on y = 500 back to x = 0 on y =
            // 600.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 5,
                new Rectangle(0, 600, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 6,
                new Rectangle(100, 600, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 7,
                new Rectangle(200, 600, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 8,
                new Rectangle(300, 600, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 9,
                new Rectangle(400, 600, 100, 100), o);
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 10,
                new Rectangle(500, 600, 100, 100), o);
            // RedTree frame 11 at (600, 600) is its last. Its strip lists only indexes 0 to 11.
            textureManager.LoadTexture(TextureID.animation, ChildAnimationTextureID.RedTree, 11,
                new Rectangle(600, 600, 100, 100), o);

           



            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq47_to_Sq29, 12);
            // Every shape transition here has 12 frames on the setsSkinCard sheet, with frames 0
            // and 11 set to the start and end shapes. Sq47_to_Sq29 opens on the 47 pixel square at
            // (500, 300) and closes on the 29 pixel square at (500, 455). Those are the same
            // rectangles used by Sq29_to_Sq29 and the other Sq47 transitions.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 0,
                new Rectangle(500, 300, 47, 47), o);
            // Frames 1 to 10 shrink through 46, 44, 42, 40, 38, 36, 34, 32, 31 and 30 pixels on
            // the row at y = 290. Each starts where the previous one ends: 1 + 46 = 47, 47 + 44 =
            // 91, 91 + 42 = 133, and so on up to 344.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 1,
                new Rectangle(1, 290, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 2,
                new Rectangle(47, 290, 44, 44), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 3,
                new Rectangle(91, 290, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 4,
                new Rectangle(133, 290, 40, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 5,
                new Rectangle(173, 290, 38, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 6,
                new Rectangle(211, 290, 36, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 7,
                new Rectangle(247, 290, 34, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 8,
                new Rectangle(281, 290, 32, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 9,
                new Rectangle(313, 290, 31, 31), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 10,
                new Rectangle(344, 290, 30, 30), o);
            // The end frame is taken from (500, 455), away from the y = 290 row that holds frames
            // 1 to 10.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq29, 11,
                new Rectangle(500, 455, 29, 29), o);

            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq29_to_Sq47, 12);
            // The reverse transition reuses every rectangle of Sq47_to_Sq29 but assigns the
            // indexes backwards, so forward frame k becomes reverse frame 11 - k. The 47 pixel
            // square goes to index 11 and the 29 pixel square to index 0, and the calls are
            // written from 11 down to 0.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 11,
                new Rectangle(500, 300, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 10,
                new Rectangle(1, 290, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 9,
                new Rectangle(47, 290, 44, 44), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 8,
                new Rectangle(91, 290, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 7,
                new Rectangle(133, 290, 40, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 6,
                new Rectangle(173, 290, 38, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 5,
                new Rectangle(211, 290, 36, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 4,
                new Rectangle(247, 290, 34, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 3,
                new Rectangle(281, 290, 32, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 2,
                new Rectangle(313, 290, 31, 31), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 1,
                new Rectangle(344, 290, 30, 30), o);
            // Index 0 of the reverse set is the 29 pixel end square, so Sq29_to_Sq47 starts where
            // Sq47_to_Sq29 finishes.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq47, 0,
                new Rectangle(500, 455, 29, 29), o);

            //---  Sq_to_Tab
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq42_to_Tab, 12);
            // Sq42_to_Tab morphs the 42 pixel square at (500, 350) into the 57 by 28 tab at (500,
            // 427). Frames 1 to 10 come from a column at x = 251.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 0,
                new Rectangle(500, 350, 42, 42), o);
            // In that column each frame sits directly above the one before it: its y is the
            // previous y minus its own height. For example, 628 - 40 = 588 and 588 - 38 = 550,
            // down to 340 for the 24 pixel high frame 10, while widths grow from 43 to 47.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 1,
                new Rectangle(251, 628, 43, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 2,
                new Rectangle(251, 588, 43, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 3,
                new Rectangle(251, 550, 44, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 4,
                new Rectangle(251, 514, 44, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 5,
                new Rectangle(251, 480, 45, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 6,
                new Rectangle(251, 448, 45, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 7,
                new Rectangle(251, 418, 46, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 8,
                new Rectangle(251, 390, 46, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 9,
                new Rectangle(251, 364, 47, 26), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 10,
                new Rectangle(251, 340, 47, 24), o);
            // The end tab is 57 wide, wider than the widest 47 pixel middle frame, and 28 high.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Tab, 11,
                new Rectangle(500, 427, 57, 28), o);


            //---  Tab_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Tab_to_Sq42, 12);
            // Tab_to_Sq42 is Sq42_to_Tab with its indexes mirrored. The tab is index 0 and the 42
            // pixel square is index 11, so playing 0 to 11 here shows the forward frames in
            // reverse order.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 11,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 10,
                new Rectangle(251, 628, 43, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 9,
                new Rectangle(251, 588, 43, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 8,
                new Rectangle(251, 550, 44, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 7,
                new Rectangle(251, 514, 44, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 6,
                new Rectangle(251, 480, 45, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 5,
                new Rectangle(251, 448, 45, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 4,
                new Rectangle(251, 418, 46, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 3,
                new Rectangle(251, 390, 46, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 2,
                new Rectangle(251, 364, 47, 26), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 1,
                new Rectangle(251, 340, 47, 24), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq42, 0,
                new Rectangle(500, 427, 57, 28), o);

            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq42_to_Sq42, 12);
            // Sq42_to_Sq42 gives all 12 indexes the same 42 pixel square. It has the same 12-frame
            // size as the other transitions, but every frame shows the same image.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 0,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 1,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 2,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 3,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 4,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 5,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 6,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 7,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 8,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 9,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 10,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq42, 11,
                new Rectangle(500, 350, 42, 42), o);

            //--------------
            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq42_to_Sq47, 12);
            // Sq42_to_Sq47 grows the 42 pixel square into the 47 pixel one. Frames 1 to 10 lie
            // along y = 700, with x decreasing from 404 to 1 while widths rise from 42 to 47.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 0,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 1,
                new Rectangle(404, 700, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 2,
                new Rectangle(361, 700, 43, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 3,
                new Rectangle(318, 700, 43, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 4,
                new Rectangle(247, 700, 44,  4), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 5,
                new Rectangle(230, 700, 44,  4), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 6,
                new Rectangle(185, 700, 45, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 7,
                new Rectangle(140, 700, 45, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 8,
                new Rectangle( 94, 700, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 9,
                new Rectangle( 48, 700, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 10,
                new Rectangle(  1, 700, 47, 47), o);
            // Frame 11 is the 47 pixel square at (500, 300), the same rectangle that opens
            // Sq47_to_Sq29 and Sq47_to_Tab.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq47, 11,
                new Rectangle(500, 300, 47, 47), o);


            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq47_to_Sq42, 12);
            // Mirrored set for the reverse direction. Sq47_to_Sq42 index 0 is the 47 pixel square
            // and index 11 the 42 pixel one, and each rectangle at index k of Sq42_to_Sq47 takes
            // index 11 - k here.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 11,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 10,
                new Rectangle(404, 700, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 9,
                new Rectangle(361, 700, 43, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 8,
                new Rectangle(318, 700, 43, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 7,
                new Rectangle(247, 700, 44,  4), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 6,
                new Rectangle(230, 700, 44,  4), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 5,
                new Rectangle(185, 700, 45, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 4,
                new Rectangle(140, 700, 45, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 3,
                new Rectangle( 94, 700, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 2,
                new Rectangle( 48, 700, 46, 46), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 1,
                new Rectangle(  1, 700, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Sq42, 0,
                new Rectangle(500, 300, 47, 47), o);


            //---  Sq_to_Tab
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq47_to_Tab, 12);
            // Sq47_to_Tab runs from the 47 pixel square to the same 57 by 28 tab used by
            // Sq42_to_Tab. Its middle frames stack upward in a column at x = 312.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 0,
                new Rectangle(500, 300, 47, 47), o);
            // Each y is the previous y minus the current frame's height: 644 - 43 = 601, 601 - 41
            // = 560, 560 - 39 = 521, and so on down to 335 for frame 10, which is 25 high. Heights
            // fall by 2 each step, except from frame 7 to frame 8, where they go from 33 to 29.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 1,
                new Rectangle(312, 644, 47, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 2,
                new Rectangle(312, 601, 47, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 3,
                new Rectangle(312, 560, 47, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 4,
                new Rectangle(312, 521, 47, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 5,
                new Rectangle(312, 484, 47, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 6,
                new Rectangle(312, 449, 48, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 7,
                new Rectangle(312, 416, 48, 33), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 8,
                new Rectangle(312, 387, 48, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 9,
                new Rectangle(312, 360, 48, 27), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 10,
                new Rectangle(312, 335, 48, 25), o);
            // The end frame is the shared 57 by 28 tab, the same rectangle Sq42_to_Tab ends on, so
            // both square sizes finish on one image.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_Tab, 11,
                new Rectangle(500, 427, 57, 28), o);


            //---  Tab_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Tab_to_Sq47, 12);
            // Tab_to_Sq47 mirrors Sq47_to_Tab, so the tab is frame 0 and the 47 pixel square is
            // frame 11.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 11,
                new Rectangle(500, 300, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 10,
                new Rectangle(312, 644, 47, 45), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 9,
                new Rectangle(312, 601, 47, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 8,
                new Rectangle(312, 560, 47, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 7,
                new Rectangle(312, 521, 47, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 6,
                new Rectangle(312, 484, 47, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 5,
                new Rectangle(312, 449, 48, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 4,
                new Rectangle(312, 416, 48, 33), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 3,
                new Rectangle(312, 387, 48, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 2,
                new Rectangle(312, 360, 48, 27), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 1,
                new Rectangle(312, 335, 48, 25), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Sq47, 0,
                new Rectangle(500, 427, 57, 28), o);

            //------
            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq42_to_Sq29, 12);
            // Sq42_to_Sq29 shrinks the 42 pixel square to the 29 pixel one through frames on y =
            // 700. Each starts where the previous one ends: 459 + 40 = 499, 499 + 39 = 538, and so
            // on up to 783 for the 31 pixel frame 10.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 0,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 1,
                new Rectangle(459, 700, 40, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 2,
                new Rectangle(499, 700, 39, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 3,
                new Rectangle(538, 700, 38, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 4,
                new Rectangle(576, 700, 37, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 5,
                new Rectangle(613, 700, 36, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 6,
                new Rectangle(649, 700, 35, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 7,
                new Rectangle(684, 700, 34, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 8,
                new Rectangle(718, 700, 33, 3), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 9,
                new Rectangle(751, 700, 32, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 10,
                new Rectangle(783, 700, 31, 31), o);
            // Like Sq47_to_Sq29, this set ends on the 29 pixel square at (500, 455).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq42_to_Sq29, 11,
                new Rectangle(500, 455, 29, 29), o);


            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq29_to_Sq42, 12);
            // Sq29_to_Sq42 mirrors the set above, so index 0 is the 29 pixel square and index 11
            // the 42 pixel one.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 11,
                new Rectangle(500, 350, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 10,
                new Rectangle(459, 700, 40, 40), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 9,
                new Rectangle(499, 700, 39, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 8,
                new Rectangle(538, 700, 38, 38), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 7,
                new Rectangle(576, 700, 37, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 6,
                new Rectangle(613, 700, 36, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 5,
                new Rectangle(649, 700, 35, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 4,
                new Rectangle(684, 700, 34, 34), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 3,
                new Rectangle(718, 700, 33, 3), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 2,
                new Rectangle(751, 700, 32, 32), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 1,
                new Rectangle(783, 700, 31, 31), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq42, 0,
                new Rectangle(500, 455, 29, 29), o);

            //---  Highligher_to_Highligher
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Highligher_to_Highligher, 12);
            // Highligher_to_Highligher repeats one 251 by 30 strip at (0, 260) for all 12 indexes,
            // so stepping through its frames leaves the image unchanged.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 0,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 1,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 2,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 3,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 4,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 5,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 6,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 7,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 8,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 9,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 10,
                new Rectangle(0, 260, 251, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Highligher_to_Highligher, 11,
                new Rectangle(0, 260, 251, 30), o);


            //---  Sq_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq29_to_Sq29, 12);
            // Sq29_to_Sq29 holds the 29 pixel square at (500, 455) on every index. That is the
            // same end square used by the shrinking transitions above.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 0,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 1,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 2,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 3,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 4,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 5,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 6,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 7,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 8,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 9,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 10,
                new Rectangle(500, 455, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq29_to_Sq29, 11,
                new Rectangle(500, 455, 29, 29), o);

            //---  Tab_to_Tab
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Tab_to_Tab, 12);
            // Tab_to_Tab holds the 57 by 28 tab at (500, 427) on every index. That tab is the end
            // frame of both square-to-tab sets.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 0,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 1,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 2,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 3,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 4,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 5,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 6,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 7,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 8,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 9,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 10,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_Tab, 11,
                new Rectangle(500, 427, 57, 28), o);

            //---  Tab_to_TabWide
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Tab_to_TabWide, 12);
            // Tab_to_TabWide widens the 57 by 28 tab into the 75 by 29 wide tab at (500, 490).
            // Frames 1 to 10 are 29 high and stacked upward at x = 341, so each y is 29 less than
            // the one before: 1797, 1768, and so on down to 1536. Widths run 57, 58, then rise by
            // 2 each step to 74.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 0,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 1,
                new Rectangle(341, 1797, 57, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 2,
                new Rectangle(341, 1768, 58, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 3,
                new Rectangle(341, 1739, 60, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 4,
                new Rectangle(341, 1710, 62, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 5,
                new Rectangle(341, 1681, 64, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 6,
                new Rectangle(341, 1652, 66, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 7,
                new Rectangle(341, 1623, 68, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 8,
                new Rectangle(341, 1594, 70, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 9,
                new Rectangle(341, 1565, 72, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 10,
                new Rectangle(341, 1536, 74, 29), o);
            // The last frame is the 75 by 29 wide tab at (500, 490), the same end shape that
            // Sq47_to_TabWide uses.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Tab_to_TabWide, 11,
                new Rectangle(500, 490, 75, 29), o);

            //---  TabWide_to_Tab
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.TabWide_to_Tab, 12);
            // TabWide_to_Tab mirrors Tab_to_TabWide, starting on the wide tab at index 0 and
            // ending on the plain tab at index 11.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 11,
                new Rectangle(500, 427, 57, 28), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 10,
                new Rectangle(341, 1797, 57, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 9,
                new Rectangle(341, 1768, 58, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 8,
                new Rectangle(341, 1739, 60, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 7,
                new Rectangle(341, 1710, 62, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 6,
                new Rectangle(341, 1681, 64, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 5,
                new Rectangle(341, 1652, 66, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 4,
                new Rectangle(341, 1623, 68, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 3,
                new Rectangle(341, 1594, 70, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 2,
                new Rectangle(341, 1565, 72, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 1,
                new Rectangle(341, 1536, 74, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Tab, 0,
                new Rectangle(500, 490, 75, 29), o);

            //---  TabWide_to_TabWide
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.TabWide_to_TabWide, 12);
            // TabWide_to_TabWide gives the 75 by 29 wide tab to every index. The calls run from 11
            // down to 0 like the mirrored sets, but here every rectangle is the same.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 11,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 10,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 9,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 8,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 7,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 6,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 5,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 4,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 3,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 2,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 1,
                new Rectangle(500, 490, 75, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_TabWide, 0,
                new Rectangle(500, 490, 75, 29), o);


            //---  Sq_to_TabWide
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.Sq47_to_TabWide, 12);
            // Sq47_to_TabWide goes from the 47 pixel square to the wide tab. Its middle frames
            // stack upward at x = 268, each y being the previous y minus the current height: 1824
            // - 43 = 1781 and 1781 - 41 = 1740, ending at 1515 for the 25 pixel high frame 10.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 0,
                new Rectangle(500, 300, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 1,
                new Rectangle(268, 1824, 48, 44), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 2,
                new Rectangle(268, 1781, 50, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 3,
                new Rectangle(268, 1740, 52, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 4,
                new Rectangle(268, 1701, 54, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 5,
                new Rectangle(268, 1664, 54, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 6,
                new Rectangle(268, 1629, 57, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 7,
                new Rectangle(268, 1596, 59, 33), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 8,
                new Rectangle(268, 1567, 61, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 9,
                new Rectangle(268, 1540, 63, 27), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 10,
                new Rectangle(268, 1515, 65, 25), o);
            // Like Tab_to_TabWide, this set ends on the wide tab at (500, 490).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.Sq47_to_TabWide, 11,
                new Rectangle(500, 490, 75, 29), o);


            //---  TabWide_to_Sq
            textureManager.SetArraySizeForAnimation(ChildAnimationTextureID.TabWide_to_Sq47, 12);
            // TabWide_to_Sq47 mirrors that set, so index 0 is the wide tab and index 11 the 47
            // pixel square.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 11,
                new Rectangle(500, 300, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 10,
                new Rectangle(268, 1824, 48, 44), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 9,
                new Rectangle(268, 1781, 50, 43), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 8,
                new Rectangle(268, 1740, 52, 41), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 7,
                new Rectangle(268, 1701, 54, 39), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 6,
                new Rectangle(268, 1664, 54, 37), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 5,
                new Rectangle(268, 1629, 57, 35), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 4,
                new Rectangle(268, 1596, 59, 33), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 3,
                new Rectangle(268, 1567, 61, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 2,
                new Rectangle(268, 1540, 63, 27), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 1,
                new Rectangle(268, 1515, 65, 25), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildAnimationTextureID.TabWide_to_Sq47, 0,
                new Rectangle(500, 490, 75, 29), o);

            //---
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.redTreasureX,
                new Rectangle(0, 480, 36, 36), o);
            // The four face button images are 30 by 30 on the row at y = 586, at x = 2, 37, 73 and
            // 108. So the gaps between them are 5, 6 and 5 pixels.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.A_Button,
                new Rectangle(2, 586, 30, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.B_Button,
                new Rectangle(37, 586, 30, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.X_Button,
                new Rectangle(73, 586, 30, 30), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.Y_Button,
                new Rectangle(108, 586, 30, 30), o);
            // The start button is 36 by 33, larger than the face buttons, and begins 13 pixels
            // after the Y button ends (108 + 30 = 138).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.Start_Button,
                new Rectangle(151, 586, 36, 33), o);
            // From here on, single regions on setsSkinCard are registered by ChildTextureID, each
            // with the zero origin and no frame index.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.bluePenHighlight,
                new Rectangle(570, 300, 42, 42), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineSq,
                new Rectangle(1, 292, 36, 36), o);
            // rlineSqWhite is a 42 pixel square at (140, 453), the same size as the square used by
            // the 42 pixel transitions.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineSqWhite,
                new Rectangle(140, 453, 42, 42), o);
            // The two rlineTranz regions registered here and two lines down are not square: 95 by
            // 33 and 53 by 29.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineTranz_Sq_To_Tab,
                new Rectangle(77, 292, 95, 33), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineTranz_Sq_To_Label,
                new Rectangle(1, 330, 53, 29), o);
            // rlineSelected, rlineHold and rlineHelp share a 22 pixel height on y = 361, with 2
            // pixel gaps between them: 1 + 70 + 2 = 73 and 73 + 48 + 2 = 123.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineSelected,
                new Rectangle(1, 361, 70, 22), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineHold,
                new Rectangle(73, 361, 48, 22), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineHelp,
                new Rectangle(123, 361, 48, 22), o);
            // rlineStatus and rlineCosts are also 22 high, stacked at y = 385 and 409 with a 2
            // pixel gap (385 + 22 + 2 = 409).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineStatus,
                new Rectangle(1, 385, 54, 22), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineCosts,
                new Rectangle(1, 409, 51, 22), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineTranz_Label_To_Tab,
                new Rectangle(57, 385, 87, 26), o);
            // rlineBasetower36 and basetower36 are both 47 pixel squares on the row at y = 340, at
            // x = 140 and 188, with 1 pixel between them (140 + 47 = 187).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineBasetower36,
                new Rectangle(140, 340, 47, 47), o);
            // The two 18 variants are 29 pixel squares at y = 389. rlineBasetower18 is here at x =
            // 140, and basetower18, registered much later in this method, is at x = 170, one pixel
            // past this one's end.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlineBasetower18,
                new Rectangle(140, 389, 29, 29), o);
            // rlinePointer and pointer are 29 pixel squares side by side at y = 420, at x = 140
            // and 171.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rlinePointer,
                new Rectangle(140, 420, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.pointer,
                new Rectangle(171, 420, 29, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.basetower36,
                new Rectangle(188, 340, 47, 47), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.rline42,
                new Rectangle(  1, 590, 42, 42), o);
            // The turret background and its highlighted form are both 36 pixel squares at y = 217,
            // 72 pixels apart.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.turretbackground,
                new Rectangle(  0, 217, 36, 36), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.turretbackgroundHL,
                new Rectangle( 72, 217, 36, 36), o);
            // Scope sizes grow by 72 pixels a step: 92, 164, 236, 308 and 380. Several IDs share
            // one rectangle: scopeSmallJR and scopeMedium are both the 164 square at (323, 0), and
            // scopeMediumJR and scopeLarge are both the 236 square at (489, 0).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeSmall,
                new Rectangle(229, 0, 92, 92), o);
            // Along the top row each scope starts 2 pixels after the previous one ends: 229 + 92 +
            // 2 = 323, then 323 + 164 + 2 = 489, then 489 + 236 + 2 = 727.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeSmallJR,
                new Rectangle(323, 0, 164, 164), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeMedium,
                new Rectangle(323, 0, 164, 164), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeMediumJR,
                new Rectangle(489, 0, 236, 236), o);
            // scopeMediumLarge falls outside the 72 pixel sequence at 200 by 200. Its JR form is
            // 272 by 271, far down the sheet at (900, 1610).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeMediumLarge,
                new Rectangle(579, 449, 200, 200), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeMediumLargeJR,
                new Rectangle(900, 1610, 272, 271), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeLarge,
                new Rectangle(489, 0, 236, 236), o);
            // scopeXLarge, a 308 pixel square, begins at x = 727, two pixels after the 236 pixel
            // square ends (489 + 236 = 725).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeXLarge,
                new Rectangle(727, 0, 308, 308), o);
            // The largest scope, a 380 pixel square, starts at (799, 310), so it reaches x = 1178
            // and y = 689.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.scopeXXLarge,
                new Rectangle(799, 310, 380, 380), o);

            // The sell, ghost and pause labels are 58 by 29 at y = 512, placed 60 pixels apart
            // from x = 191, which leaves 2 pixels between each.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.sell,
                new Rectangle(191, 512, 58, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.ghost,
                new Rectangle(251, 512, 58, 29), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.pause,
                new Rectangle(311, 512, 58, 29), o);

            // Three targeting info images of different sizes are taken from the lower part of the
            // sheet, within y = 1540 to 1703.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.TargetingInfoTextX,
                new Rectangle(483, 1556, 109, 86), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.TargetingInfoTextLT,
                new Rectangle(700, 1540, 170, 70), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.TargetingInfoTextUS,
                new Rectangle(453, 1671, 92, 33), o);

            // The tab panels are all 264 by 382. Columns step by 265 (264 plus a 1 pixel gap): x =
            // 0, 265 and 530 here, and 344, 609 and 874 below. The second row starts at y = 1134 =
            // 751 + 382 + 1.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabSelectedDefault,
                new Rectangle(0, 751, 264, 382), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabSelectedTargeting,
                new Rectangle(0, 1134, 264, 382), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabSelectedStatus,
                new Rectangle(265, 751, 264, 382), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabSelectedCosts,
                new Rectangle(530, 751, 264, 382), o);
            // The pen and help panels on the y = 1134 row start at x = 344 and step by 265, so
            // tabHelp at x = 874 ends at x = 1137.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabPenDefault,
                new Rectangle(344, 1134, 264, 382), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabPen,
                new Rectangle(609, 1134, 264, 382), o);
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.tabHelp,
                new Rectangle(874, 1134, 264, 382), o);


            //---  Grunt
           
            textureManager.LoadTexture(TextureID.grunt,@"Textures\Enemies\grunt");

            // The twelve level backgrounds are loaded as whole textures from separate content
            // files, one TextureID each, lettered a to l in the same order as their IDs.
            textureManager.LoadTexture(TextureID.backgroundLevel_a, @"Textures\Levels\Level_a_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_b, @"Textures\Levels\Level_b_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_c, @"Textures\Levels\Level_c_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_d, @"Textures\Levels\Level_d_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_e, @"Textures\Levels\Level_e_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_f, @"Textures\Levels\Level_f_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_g, @"Textures\Levels\Level_g_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_h, @"Textures\Levels\Level_h_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_i, @"Textures\Levels\Level_i_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_j, @"Textures\Levels\Level_j_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_k, @"Textures\Levels\Level_k_Background");
            textureManager.LoadTexture(TextureID.backgroundLevel_l, @"Textures\Levels\Level_l_Background");

            // Three menu images for level states are each loaded from their own file rather than
            // cut from a sheet.
            textureManager.LoadTexture(TextureID.level_locked, @"Textures\Menu\level_locked");
            textureManager.LoadTexture(TextureID.level_unlocked, @"Textures\Menu\level_unlocked");
            textureManager.LoadTexture(TextureID.level_completed, @"Textures\Menu\level_completed");

            // The blank texture is likewise a separate file, not a region of a sheet.
            textureManager.LoadTexture(TextureID.blank, @"Textures\UI\blank");

            // An 18 pixel cursor icon region on setsSkinCard, 4 pixels to the right of the 36
            // pixel redTreasureX square at (0, 480).
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.cursorIconOne,
                new Rectangle(40, 480, 18, 18), o);

            // basetower18 pairs with rlineBasetower18, registered earlier at (140, 389); this one
            // sits at x = 170, right after it.
            textureManager.LoadTexture(TextureID.setsSkinCard, ChildTextureID.basetower18,
                new Rectangle(170, 389, 29, 29), o);


            // Load the skincard into a texture.  This holds all the off-sets to tower images & parts.
            textureManager.LoadTexture(TextureID.skincard, @"Textures\UI\SkinCard");
            // The entries on the skincard sheet start here. The empty region is a single pixel at
            // (0, 0), and it and the six cursor regions that follow pass origin (1, 0) instead of
            // the zero vector.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.empty,
                new Rectangle(0, 0, 1, 1), new Vector2(1, 0));
            // The plain cursor is 14 by 22, the only cursor region that is not a 24 pixel square.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor,
                new Rectangle(300, 400, 14, 22), new Vector2(1, 0));
            // cursor_Select, cursor_Status and cursor_Cost all use the same 24 pixel square at
            // (400, 400), so these three IDs resolve to one image.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor_Select,
                new Rectangle(400, 400, 24, 24), new Vector2(1, 0));
            // cursor_Hold starts at the same corner (300, 400) as the plain cursor, but it is 24
            // by 24 rather than 14 by 22, so it contains the plain cursor's whole area.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor_Hold,
                new Rectangle(300, 400, 24, 24), new Vector2(1, 0));
            // cursor_Targeting is the only cursor region taken from y = 450.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor_Targeting,
                new Rectangle(400, 450, 24, 24), new Vector2(1, 0));
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor_Status,
                new Rectangle(400, 400, 24, 24), new Vector2(1, 0));
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cursor_Cost,
                new Rectangle(400, 400, 24, 24), new Vector2(1, 0));
            // Two marker regions with the zero origin: a 5 pixel square at (0, 400) and a single
            // pixel at (617, 401).
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.marker5Pixels,
                new Rectangle(0, 400, 5, 5), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.markerOnePixel,
                new Rectangle(617, 401, 1, 1), o);
            // These single tower images reuse frame 0 of the matching animation. gun equals Gun
            // frame 0, doubleGun equals DoubleGun frame 0, crowsNest equals CrowsNest frame 0,
            // cannon equals Cannon frame 0, and doubleCannon equals DoubleCannon frame 0.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.gun,
                new Rectangle(0, 72, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.doubleGun,
                new Rectangle(216, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.crowsNest,
                new Rectangle(144, 72, 36, 36), o);
            // bunnacle uses the rectangle of GoSlowTurret frame 0, at (0, 36).
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.bunnacle,
                new Rectangle(0, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cannon,
                new Rectangle(288, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.doubleCannon,
                new Rectangle(0, 0, 36, 36), o);
            // cutlass and cutlassClearBk are the same 36 pixel size, 100 pixels apart vertically.
            // jollyRoger and jollyRogerClearBk further down have the same relation.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlass,
                new Rectangle(600, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlassClearBk,
                new Rectangle(600, 100, 36, 36), o);
            // The four spike regions form a block covering x 600 to 685 and y 400 to 435. North
            // and south are 36 by 18 at x = 650, stacked at y = 400 and 418. East and west are 18
            // by 36 at x = 618 and 600.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlassSpikeN,
                new Rectangle(650, 400, 36, 18), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlassSpikeE,
                new Rectangle(618, 400, 18, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlassSpikeS,
                new Rectangle(650, 418, 36, 18), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.cutlassSpikeW,
                new Rectangle(600, 400, 18, 36), o);
            // futtockShroud is the rectangle of FreezeTurret frame 0, at (144, 36).
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.futtockShroud,
                new Rectangle(144, 36, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.voodoo,
                new Rectangle(0, 100, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.jollyRoger,
                new Rectangle(500, 0, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.jollyRogerClearBk,
                new Rectangle(500, 100, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.parlee,
                new Rectangle(200, 100, 36, 36), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.floaterM,
                new Rectangle(300, 0, 24, 31), o);
            // The single enemy images are separate from the animation frames above. EnemyN is a 12
            // pixel square at x = 100 * (N - 1), y = 200, so Enemy8 is at (700, 200), whereas
            // Enemy1's animation frames start at (0, 150).
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy1,
                new Rectangle(  0, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy2,
                new Rectangle(100, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy3,
                new Rectangle(200, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy4,
                new Rectangle(300, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy5,
                new Rectangle(400, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy6,
                new Rectangle(500, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy7,
                new Rectangle(600, 200, 12, 12), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Enemy8,
                new Rectangle(700, 200, 12, 12), o);
            // Single boss images follow the same 100 pixel spacing on y = 300 with 16 pixel
            // squares. BossN is at x = 100 * (N - 1), so Boss8 is at (700, 300).
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss1,
                new Rectangle(  0, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss2,
                new Rectangle(100, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss3,
                new Rectangle(200, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss4,
                new Rectangle(300, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss5,
                new Rectangle(400, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss6,
                new Rectangle(500, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss7,
                new Rectangle(600, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.Boss8,
                new Rectangle(700, 300, 16, 16), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.bullet,
                new Rectangle(200, 400, 4, 15), o);
            // ball, glueball and snowball are all given the same 7 pixel square at (100, 400), so
            // they share one image.
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.ball,
                new Rectangle(100, 400, 7, 7), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.glueball,
                new Rectangle(100, 400, 7, 7), o);
            textureManager.LoadTexture(TextureID.skincard, ChildTextureID.snowball,
                new Rectangle(100, 400, 7, 7), o);

            //---  DeadTree
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.DeadTree, duration = 6, frames =
                    new List<int> {0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11,
                                   0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11} });            
            
            //---  GreenFlag
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.GreenFlag, duration = 1.4f, frames =
                    new List<int> {0,1,2,3, 0,1,2,3} });
            //---  RedFlag
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.RedFlag, duration = 1.4f, frames =
                    new List<int> {0,1,2,3, 0,1,2,3 } });
            //---  PalmTreeThree
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.PalmTreeThree, duration = 6, frames =
                    new List<int> {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14, 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14, 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,
                                    0,1,2,3,4,5,6,7,8,9,10,11,12,13,14, 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14, 0,1,2,3,4,5,6,7,8,9,10,11,12,13,14 } });
            //---  GreenTree
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.GreenTree, duration = 6, frames =
                    new List<int> {0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11,
                                   0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11} });
            //---  RedTree
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.RedTree, duration = 6, frames =
                    new List<int> {0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11,
                                   0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11, 0,1,2,3,4,5,6,7,8,9,10,11} });

            //---  Cannon
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.Cannon, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  DoubleCannon
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.DoubleCannon, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  Gun
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.Gun, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  DoubleGun
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.DoubleGun, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  CrowsNest
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.CrowsNest, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  GoSlow_Turret
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.GoSlowTurret, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            //---  Freeze_Turret
            TextureManager.animationStrips.Add(
                new AnimationStrip() { childAnimationTextureID = ChildAnimationTextureID.FreezeTurret, duration = 0.2f, frames =
                    new List<int> { 0,1,2,3 } });
            


            // Runs after every sheet, region and the 13 animation strips above are registered. In
            // those strips, DeadTree, GreenTree and RedTree list indexes 0 to 11 six times over
            // (72 entries) with duration 6, and PalmTreeThree lists 0 to 14 six times (90
            // entries), also with duration 6. Both flags list 0 to 3 twice with duration 1.4, and
            // each turret lists 0 to 3 once with duration 0.2.
            screenManager.LoadContent();
        }

        #endregion

        #region Update and Draw


        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload all content.
        /// </summary>
        protected override void UnloadContent()
        {
            // Unloading is forwarded to the screen manager only. Nothing in this method touches
            // the TextureManager created in LoadContent.
            screenManager.UnloadContent();
        }


        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            // don't update the screen if the game isn't
            // active - you'll glitch out, when you're
            // playing and accidently hit the 'windows' key
            if (base.Game.IsActive)
            {
                // Screens are updated only while Game.IsActive is true. When the window loses
                // focus, no screen update runs and screen state stays as it was, while Draw below
                // has no such check.
                screenManager.Update(gameTime);
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Draw(GameTime gameTime)
        {
            // Drawing is forwarded without any condition, so screens are still drawn while updates
            // are held back for an inactive window.
            screenManager.Draw(gameTime);
        }
        #endregion
    }
}
