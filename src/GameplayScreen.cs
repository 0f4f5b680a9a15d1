#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// The island being played. It builds the island's grid and game logic, puts the pre-placed
    /// pieces and the toolbox down, hands the player's pad to ProcessInput, and places, sells,
    /// holds, selects and upgrades what the player asks for. Many fields are static because the
    /// actors, buttons and input handlers read and change them directly.
    /// </summary>
    public class GameplayScreen : GameScreen
    {
        #region Fields

        public bool AllowScreenButtonMove;
        public bool allowSelectActorOnPositionChange;
        public bool allowSingleBPress;
        public bool allowSingleStartPress;
        public bool allowSingleXPress;
        // Cursor tints: a square that takes the unit, one that does not, a base that a turret will
        // add, and a turret that cannot go down here.
        public static Color AlphaRedlight = new Color(255, 0, 0, 110);
        public Color BaseDrawColour = Color.White;
        public static Color BaseDroppable = new Color(100, 255, 100, 180);
        public static Color BaseDroppablePlusTurret = new Color(255, 255, 100, 180);
        public static Color BaseLerpFrom;
        public static Color BaseLerpTo;
        public static Color BaseNotDroppable = new Color(255, 80, 80, 180);
        public Turret blankTurret;
        public bool CausedABlock;
        public bool centerZoom;
        public ToggleButton CurrButton;
        public static Levels currentLevel;
        public LerpManager currentRedBoxLerp;
        public Turret currSelTurret;
        public int EdgeSizeOfSelectedUnit_IntUnits;
        // Offsets from the cursor's top-left square to the other three squares it covers.
        public Vector2 fourCorrectionBaseTower_down_left = new Vector2(0, Dashboard.baseTowerSize);
        public Vector2 fourCorrectionBaseTower_down_right = new Vector2(Dashboard.baseTowerSize, Dashboard.baseTowerSize);
        public Vector2 fourCorrectionBaseTower_right = new Vector2(Dashboard.baseTowerSize, 0);
        public GameLogic gameLogic;
        public static bool GamePaused;
        public static char[,] gameplayGrid;
        public static char[,] gameplayGridStartPosition;
        public static bool GameStarted;
        public static Color GhostColour;
        public bool GhostDraw;
        public bool GhostDrawAllTurrets;
        public Color GhostDrawColour = Dashboard.ColorAlphaLightBlue;
        public bool GhostShoulderToggle;
        public static MazeSquareAttribute groupedSquareAttribute;
        public bool isAllExperienceFiringStop;
        public bool isAllFiringStop;
        public bool isBaseTowerScreenButtonSelected;
        public bool isDPadDownPressed;
        public bool isDPadUpPressed;
        public bool isEmergencyModeOn;
        public bool isLeftShoulderPressed;
        public bool isLeftTriggerPressed;
        public bool isPenScreenButtonSelected;
        public bool isRightTriggerPressed;
        public bool isSelectTabScreenButtonSelected;
        public bool isTurretScreenButtonSelected;
        public bool isZoom;
        public static GridCoord lastPlayerPosition;
        public Actor nextPenTurret;
        public static GridCoord playerGridPosition;
        public static Vector2 playerPositionTopLeft;
        public ToggleButton[] pointersToTargeting;
        public ProcessInput processInput;
        public float Redboxdelay;
        public bool saveLastAttribute;
        public ToggleButton[] ScreenButtons;
        public ScreenButtonsID ScreenButtonsIDBeforeHelpViewed;
        public ScreenButtonsID ScreenButtonsIDBeforeLeftTriggerPress;
        public ScreenButtonsID ScreenButtonsIDLastSubTabViewed;
        public ScreenButtonsID ScreenButtonsIDLastTabViewed;
        public ScreenButtonsID ScreenButtonsIDLastTargetingSubTabViewed;
        public ScreenButtonsID ScreenButtonsIDLastTurretSelected;
        public int SelectedActorFootprint;
        public ActorTypeID selectedActorTypeID;
        public bool showFiringStop;
        public Color StartColour = Color.Gold;
        public static MazeSquareAttribute[] subSquareListAttributes;
        public ToggleButton TabInDrawLoop;
        public bool turretIsSelected;
        public static Vector2 zoomAmountMoved;

        public event EventHandler<EventArgs> eventBaseTowerDropped;

        /// <summary>
        /// The attributes kept by saveLastAttr, put back when the square flags are not refreshed.
        /// </summary>
        MazeSquareAttribute lastGroupedSquareAttribute;

        /// <summary>
        /// Where the red box starts its slide and its shape there; the slide waits until
        /// Redboxdelay has run out.
        /// </summary>
        Vector2 redBoxStart;
        RedBoxID redBoxStartShape;
        bool redBoxWaiting;

        /// <summary>
        /// Sells left on this island. Selling something within Dashboard.TimerForBasePickup
        /// seconds of building it is free.
        /// </summary>
        int sellsLeft;

        // Zoom runs from the whole play area (1) to twice its size, a step per Dashboard.ZoomDelay.
        const float zoomLevelMaximum = 2.0f;
        const float zoomStep = 0.05f;

        #endregion

        #region Initialization

        public GameplayScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Order matters. The actor tables come first, as every actor reads them when it is
        /// built. The grid must be filled before GameLogic is made, the pre-placed pieces must be
        /// down before gameLogic.Initialize drops the gentlemen (whose routes go round them), and
        /// the red box lerp is made after the targeting sub-tabs, whose constructors reset it.
        /// </summary>
        public override void LoadContent()
        {
            Dashboard.InitialiseActorGameplayParameters();

            GameStarted = false;
            GamePaused = false;
            GhostColour = Dashboard.ColorAlphaWhite;
            BaseLerpTo = Color.White;
            BaseLerpFrom = Color.LightGreen;
            Dashboard.ColorStartButton = Color.White;
            Dashboard.topLevelTextStartButtonTex = Dashboard.topLevelTextStartButtonTex1;
            GhostDrawAllTurrets = true;
            GhostDraw = true;
            GhostShoulderToggle = true;
            sellsLeft = Dashboard.maxBaseGoBacks;
            subSquareListAttributes = new MazeSquareAttribute[4];

            // The maze dictionary is static, so the marker squares still act as they did once the
            // last island started.
            currentLevel.newGameDictionaryUpdate();

            gameplayGrid = new char[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY];
            currentLevel.GetLevelGrid(ref gameplayGrid);
            gameplayGridStartPosition = (char[,])gameplayGrid.Clone();

            playerGridPosition = currentLevel.cursorStartPosition;
            playerPositionTopLeft = playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left();
            lastPlayerPosition = playerGridPosition;
            zoomAmountMoved = Vector2.Zero;

            gameLogic = new GameLogic(this);

            DropPreplacedPieces();

            gameLogic.Initialize();

            if (StaticHub.tutorialIsActive)
                processInput = new ProcessInputTutorial(this);
            else
                processInput = new ProcessInputScreenButtons(this);

            blankTurret = new BlankTurret();
            currSelTurret = blankTurret;
            nextPenTurret = blankTurret;

            CreateToolbox();

            ZoomManager.UpdateZoomLevel(StaticHub.zoomLevel);
            processInput.TurretAtPlayerPosition();
            updateSquareAttributeFlags(true);

            SoundManager.StopMusic();
        }

        /// <summary>
        /// The island's own pieces: static foundations ('P'), bases ('B'), turrets with the bases
        /// under them, and the flags at the start ('k', green) and home ('l', red). They cost
        /// nothing and are not tested against the routes.
        /// </summary>
        void DropPreplacedPieces()
        {
            foreach (GridCoord coord in currentLevel.StaticBasesToDrop)
            {
                BaseTowerS staticBase = new BaseTowerS();
                staticBase.mazeSquareChar = 'P';
                staticBase.Spawn(gameLogic, coord);
            }
            foreach (GridCoord coord in currentLevel.BasesToDrop)
            {
                new BaseTowerS().Spawn(gameLogic, coord);
            }

            foreach (GridCoord coord in currentLevel.GunLocations) DropPreplacedTurret(new Gun(), coord);
            foreach (GridCoord coord in currentLevel.DGunLocations) DropPreplacedTurret(new DoubleGun(), coord);
            foreach (GridCoord coord in currentLevel.CannonLocations) DropPreplacedTurret(new Cannon(), coord);
            foreach (GridCoord coord in currentLevel.DCannonLocations) DropPreplacedTurret(new DoubleCannon(), coord);
            foreach (GridCoord coord in currentLevel.BunicleLocations) DropPreplacedTurret(new Bunnacle(), coord);
            foreach (GridCoord coord in currentLevel.FuttockLocations) DropPreplacedTurret(new FuttockShroud(), coord);
            foreach (GridCoord coord in currentLevel.CrowsNestLocations) DropPreplacedTurret(new CrowsNest(), coord);
            foreach (GridCoord coord in currentLevel.CutlassLocations) DropPreplacedTurret(new Cutlass(), coord);
            foreach (GridCoord coord in currentLevel.JRogerLocations) DropPreplacedTurret(new JollyRoger(), coord);

            foreach (GridCoord coord in currentLevel.GreenFlagLoc)
            {
                new GreenFlag().Spawn(gameLogic, coord);
            }
            foreach (GridCoord coord in currentLevel.RedFlagLoc)
            {
                new RedFlag().Spawn(gameLogic, coord);
            }
        }

        void DropPreplacedTurret(Turret turret, GridCoord topLeft)
        {
            foreach (GridCoord square in FootprintSquares(topLeft, 2))
            {
                new BaseTowerS().Spawn(gameLogic, square);
            }
            turret.Spawn(gameLogic, topLeft);
        }

        /// <summary>
        /// Builds the toolbox: the pointer and the two bases, the nine turrets in two rows under
        /// them, the Select, Hold and Help tabs, and under Select its Targeting, Status and Costs
        /// sub-tabs. The buttons are made in ScreenButtonsID order and ScreenButtons is indexed by
        /// that id; the ids that only mark where the tabs begin hold no button. Each targeting row
        /// sits under its own id, and the Targeting slot holds the row of the selected turret's
        /// mode.
        /// </summary>
        void CreateToolbox()
        {
            float col1 = Dashboard.widthCol1;
            float col2 = Dashboard.widthCol2;
            float col3 = Dashboard.widthCol3;
            float col4 = Dashboard.widthCol4;
            float col5 = Dashboard.widthCol5;
            float baseRow = Dashboard.heightBase;
            float topRow = Dashboard.heightTurretsTop;
            float bottomRow = Dashboard.heightTurretsBottom;
            Vector2 tab = Dashboard.tabDrawPosition;

            ScreenButtons = new ToggleButton[(int)ScreenButtonsID.blank];

            ScreenButtons[(int)ScreenButtonsID.Pointer] = new PointerButton(ChildTextureID.pointer, ChildTextureID.rlinePointer, ChildTextureID.cursor, new Vector2(col1, baseRow), 1);
            ScreenButtons[(int)ScreenButtonsID.StandardTower] = new StandardTowerButton(ChildTextureID.basetower36, ChildTextureID.rlineBasetower36, ChildTextureID.cursorIconOne, new Vector2(col3, baseRow), ActorTypeID.baseTowerL, 4);
            ScreenButtons[(int)ScreenButtonsID.SmallTower] = new SmallTowerButton(ChildTextureID.basetower18, ChildTextureID.rlineBasetower18, ChildTextureID.cursorIconOne, new Vector2(col2, baseRow), ActorTypeID.baseTowerS, 1);
            ScreenButtons[(int)ScreenButtonsID.Cannon] = new TurretProjectileButton(ChildTextureID.cannon, ChildTextureID.cannon, ChildTextureID.cannon, new Vector2(col1, topRow), ActorTypeID.cannon, 4);
            ScreenButtons[(int)ScreenButtonsID.DoubleCannon] = new TurretProjectileButton(ChildTextureID.doubleCannon, ChildTextureID.doubleCannon, ChildTextureID.doubleCannon, new Vector2(col1, bottomRow), ActorTypeID.doubleCannon, 4);
            ScreenButtons[(int)ScreenButtonsID.Gun] = new TurretProjectileButton(ChildTextureID.gun, ChildTextureID.gun, ChildTextureID.gun, new Vector2(col2, topRow), ActorTypeID.gun, 4);
            ScreenButtons[(int)ScreenButtonsID.DoubleGun] = new TurretProjectileButton(ChildTextureID.doubleGun, ChildTextureID.doubleGun, ChildTextureID.doubleGun, new Vector2(col2, bottomRow), ActorTypeID.doubleGun, 4);
            ScreenButtons[(int)ScreenButtonsID.Bunnacle] = new TurretProjectileButton(ChildTextureID.bunnacle, ChildTextureID.bunnacle, ChildTextureID.bunnacle, new Vector2(col3, topRow), ActorTypeID.bunnacle, 4);
            ScreenButtons[(int)ScreenButtonsID.FuttockShroud] = new TurretProjectileButton(ChildTextureID.futtockShroud, ChildTextureID.futtockShroud, ChildTextureID.futtockShroud, new Vector2(col3, bottomRow), ActorTypeID.futtockShroud, 4);
            ScreenButtons[(int)ScreenButtonsID.CrowsNest] = new TurretProjectileButton(ChildTextureID.crowsNest, ChildTextureID.crowsNest, ChildTextureID.crowsNest, new Vector2(col4, topRow), ActorTypeID.crowsNest, 4);
            ScreenButtons[(int)ScreenButtonsID.Cutlass] = new TurretAreaButton(ChildTextureID.cutlass, ChildTextureID.cutlass, ChildTextureID.cutlassClearBk, new Vector2(col4, bottomRow), ActorTypeID.cutlass, 4);
            ScreenButtons[(int)ScreenButtonsID.JollyRoger] = new TurretAreaButton(ChildTextureID.jollyRoger, ChildTextureID.jollyRoger, ChildTextureID.jollyRogerClearBk, new Vector2(col5, topRow), ActorTypeID.jollyRoger, 4);
            ScreenButtons[(int)ScreenButtonsID.Select] = new TabSelected(ChildTextureID.tabSelectedDefault, ChildTextureID.tabSelectedDefault, ChildTextureID.cursor_Select, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Hold] = new TabPenTurrets(ChildTextureID.tabPenDefault, ChildTextureID.tabPen, ChildTextureID.cursor_Hold, ActorTypeID.penTurret, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Status] = new SubTabStatus(ChildTextureID.tabSelectedStatus, ChildTextureID.tabSelectedStatus, ChildTextureID.cursor_Status, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Upgrade] = new SubTabCosts(ChildTextureID.tabSelectedCosts, ChildTextureID.tabSelectedCosts, ChildTextureID.cursor_Cost, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting0] = new SubTabTargeting0(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting1] = new SubTabTargeting1(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting2] = new SubTabTargeting2(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting3] = new SubTabTargeting3(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting4] = new SubTabTargeting4(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Targeting5] = new SubTabTargeting5(ChildTextureID.tabSelectedTargeting, ChildTextureID.tabSelectedTargeting, ChildTextureID.cursor_Targeting, tab, 4);
            ScreenButtons[(int)ScreenButtonsID.Help] = new TabHelp(ChildTextureID.tabHelp, ChildTextureID.tabHelp, ChildTextureID.cursor, tab, 4);

            // Neighbours left, right, up and down, then the shape of the red box.
            ScreenButtons[(int)ScreenButtonsID.Pointer].Initialise(this, ScreenButtonsID.Pointer, ScreenButtonsID.blank, ScreenButtonsID.SmallTower, ScreenButtonsID.blank, ScreenButtonsID.Cannon, RedBoxID.Sq29);
            ScreenButtons[(int)ScreenButtonsID.StandardTower].Initialise(this, ScreenButtonsID.StandardTower, ScreenButtonsID.SmallTower, ScreenButtonsID.blank, ScreenButtonsID.blank, ScreenButtonsID.Bunnacle, RedBoxID.Sq47);
            ScreenButtons[(int)ScreenButtonsID.SmallTower].Initialise(this, ScreenButtonsID.SmallTower, ScreenButtonsID.Pointer, ScreenButtonsID.StandardTower, ScreenButtonsID.blank, ScreenButtonsID.Gun, RedBoxID.Sq29);
            ScreenButtons[(int)ScreenButtonsID.Cannon].Initialise(this, ScreenButtonsID.Cannon, ScreenButtonsID.blank, ScreenButtonsID.Gun, ScreenButtonsID.Pointer, ScreenButtonsID.DoubleCannon, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.DoubleCannon].Initialise(this, ScreenButtonsID.DoubleCannon, ScreenButtonsID.blank, ScreenButtonsID.DoubleGun, ScreenButtonsID.Cannon, ScreenButtonsID.Select, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.Gun].Initialise(this, ScreenButtonsID.Gun, ScreenButtonsID.Cannon, ScreenButtonsID.Bunnacle, ScreenButtonsID.SmallTower, ScreenButtonsID.DoubleGun, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.DoubleGun].Initialise(this, ScreenButtonsID.DoubleGun, ScreenButtonsID.DoubleCannon, ScreenButtonsID.FuttockShroud, ScreenButtonsID.Gun, ScreenButtonsID.Select, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.Bunnacle].Initialise(this, ScreenButtonsID.Bunnacle, ScreenButtonsID.Gun, ScreenButtonsID.CrowsNest, ScreenButtonsID.StandardTower, ScreenButtonsID.FuttockShroud, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.FuttockShroud].Initialise(this, ScreenButtonsID.FuttockShroud, ScreenButtonsID.DoubleGun, ScreenButtonsID.Cutlass, ScreenButtonsID.Bunnacle, ScreenButtonsID.Hold, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.CrowsNest].Initialise(this, ScreenButtonsID.CrowsNest, ScreenButtonsID.Bunnacle, ScreenButtonsID.JollyRoger, ScreenButtonsID.StandardTower, ScreenButtonsID.Cutlass, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.Cutlass].Initialise(this, ScreenButtonsID.Cutlass, ScreenButtonsID.FuttockShroud, ScreenButtonsID.blank, ScreenButtonsID.CrowsNest, ScreenButtonsID.Help, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.JollyRoger].Initialise(this, ScreenButtonsID.JollyRoger, ScreenButtonsID.CrowsNest, ScreenButtonsID.blank, ScreenButtonsID.StandardTower, ScreenButtonsID.Cutlass, RedBoxID.Sq42);
            ScreenButtons[(int)ScreenButtonsID.Select].Initialise(this, ScreenButtonsID.Select, ScreenButtonsID.blank, ScreenButtonsID.Hold, ScreenButtonsID.DoubleCannon, ScreenButtonsID.Targeting, RedBoxID.Tab);
            ScreenButtons[(int)ScreenButtonsID.Hold].Initialise(this, ScreenButtonsID.Hold, ScreenButtonsID.Select, ScreenButtonsID.Help, ScreenButtonsID.FuttockShroud, ScreenButtonsID.blank, RedBoxID.Tab);
            ScreenButtons[(int)ScreenButtonsID.Status].Initialise(this, ScreenButtonsID.Status, ScreenButtonsID.Targeting, ScreenButtonsID.Upgrade, ScreenButtonsID.Select, ScreenButtonsID.blank, RedBoxID.Tab);
            ScreenButtons[(int)ScreenButtonsID.Upgrade].Initialise(this, ScreenButtonsID.Upgrade, ScreenButtonsID.Status, ScreenButtonsID.blank, ScreenButtonsID.Select, ScreenButtonsID.blank, RedBoxID.Tab);
            ScreenButtons[(int)ScreenButtonsID.Targeting0].Initialise(this, ScreenButtonsID.Targeting0, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Select, ScreenButtonsID.Targeting1, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Targeting1].Initialise(this, ScreenButtonsID.Targeting1, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Targeting0, ScreenButtonsID.Targeting2, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Targeting2].Initialise(this, ScreenButtonsID.Targeting2, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Targeting1, ScreenButtonsID.Targeting3, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Targeting3].Initialise(this, ScreenButtonsID.Targeting3, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Targeting2, ScreenButtonsID.Targeting4, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Targeting4].Initialise(this, ScreenButtonsID.Targeting4, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Targeting3, ScreenButtonsID.Targeting5, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Targeting5].Initialise(this, ScreenButtonsID.Targeting5, ScreenButtonsID.blank, ScreenButtonsID.Status, ScreenButtonsID.Targeting4, ScreenButtonsID.blank, RedBoxID.TabWide);
            ScreenButtons[(int)ScreenButtonsID.Help].Initialise(this, ScreenButtonsID.Help, ScreenButtonsID.Hold, ScreenButtonsID.blank, ScreenButtonsID.Cutlass, ScreenButtonsID.blank, RedBoxID.Tab);

            ScreenButtons[(int)ScreenButtonsID.Pointer].InitialiseHelpStrings(Dashboard.HelpPointer);
            ScreenButtons[(int)ScreenButtonsID.StandardTower].InitialiseHelpStrings(Dashboard.HelpStandardTower);
            ScreenButtons[(int)ScreenButtonsID.SmallTower].InitialiseHelpStrings(Dashboard.HelpSmallTower);
            ScreenButtons[(int)ScreenButtonsID.Cannon].InitialiseHelpStrings(Dashboard.HelpCannon);
            ScreenButtons[(int)ScreenButtonsID.DoubleCannon].InitialiseHelpStrings(Dashboard.HelpDoubleCannon);
            ScreenButtons[(int)ScreenButtonsID.Gun].InitialiseHelpStrings(Dashboard.HelpGun);
            ScreenButtons[(int)ScreenButtonsID.DoubleGun].InitialiseHelpStrings(Dashboard.HelpDoubleGun);
            ScreenButtons[(int)ScreenButtonsID.Bunnacle].InitialiseHelpStrings(Dashboard.HelpBunnicle);
            ScreenButtons[(int)ScreenButtonsID.FuttockShroud].InitialiseHelpStrings(Dashboard.HelpFuttockShround);
            ScreenButtons[(int)ScreenButtonsID.CrowsNest].InitialiseHelpStrings(Dashboard.HelpCrowsNest);
            ScreenButtons[(int)ScreenButtonsID.Cutlass].InitialiseHelpStrings(Dashboard.HelpCutlass);
            ScreenButtons[(int)ScreenButtonsID.JollyRoger].InitialiseHelpStrings(Dashboard.HelpJollyRoger);
            ScreenButtons[(int)ScreenButtonsID.Select].InitialiseHelpStrings(Dashboard.HelpSelect);
            ScreenButtons[(int)ScreenButtonsID.Hold].InitialiseHelpStrings(Dashboard.HelpHoldEmpty);
            ScreenButtons[(int)ScreenButtonsID.Status].InitialiseHelpStrings(Dashboard.HelpStatus);
            ScreenButtons[(int)ScreenButtonsID.Upgrade].InitialiseHelpStrings(Dashboard.HelpCosts);
            ScreenButtons[(int)ScreenButtonsID.Targeting0].InitialiseHelpStrings(Dashboard.HelpTargeting0);
            ScreenButtons[(int)ScreenButtonsID.Targeting1].InitialiseHelpStrings(Dashboard.HelpTargeting1);
            ScreenButtons[(int)ScreenButtonsID.Targeting2].InitialiseHelpStrings(Dashboard.HelpTargeting2);
            ScreenButtons[(int)ScreenButtonsID.Targeting3].InitialiseHelpStrings(Dashboard.HelpTargeting3);
            ScreenButtons[(int)ScreenButtonsID.Targeting4].InitialiseHelpStrings(Dashboard.HelpTargeting4);
            ScreenButtons[(int)ScreenButtonsID.Targeting5].InitialiseHelpStrings(Dashboard.HelpTargeting5);
            ScreenButtons[(int)ScreenButtonsID.Help].InitialiseHelpStrings(Dashboard.HelpHelp);

            // A mode with no row of its own (none for the Cutlass and Jolly Roger, for example)
            // shows the first row.
            pointersToTargeting = new ToggleButton[Enum.GetValues(typeof(TargetMode)).Length];
            for (int i = 0; i < pointersToTargeting.Length; i++)
            {
                pointersToTargeting[i] = ScreenButtons[(int)ScreenButtonsID.Targeting0];
            }
            pointersToTargeting[(int)TargetMode.enemy_nearest_home] = ScreenButtons[(int)ScreenButtonsID.Targeting0];
            pointersToTargeting[(int)TargetMode.enemy_furthest_home] = ScreenButtons[(int)ScreenButtonsID.Targeting1];
            pointersToTargeting[(int)TargetMode.enemy_most_health] = ScreenButtons[(int)ScreenButtonsID.Targeting2];
            pointersToTargeting[(int)TargetMode.enemy_least_health] = ScreenButtons[(int)ScreenButtonsID.Targeting3];
            pointersToTargeting[(int)TargetMode.enemy_least_targeted] = ScreenButtons[(int)ScreenButtonsID.Targeting4];
            pointersToTargeting[(int)TargetMode.enemy_most_targeted] = ScreenButtons[(int)ScreenButtonsID.Targeting5];
            ScreenButtons[(int)ScreenButtonsID.Targeting] = pointersToTargeting[(int)Dashboard.defaultTargetingMode];

            currentRedBoxLerp = new LerpManager(this);

            ScreenButtonsIDBeforeHelpViewed = ScreenButtonsID.Pointer;
            ScreenButtonsIDBeforeLeftTriggerPress = ScreenButtonsID.Pointer;
            ScreenButtonsIDLastTabViewed = ScreenButtonsID.Select;
            ScreenButtonsIDLastSubTabViewed = ScreenButtonsID.Status;
            ScreenButtonsIDLastTargetingSubTabViewed = ScreenButtonsID.Targeting0;
            ScreenButtonsIDLastTurretSelected = ScreenButtonsID.Gun;

            TabInDrawLoop = ScreenButtons[(int)ScreenButtonsID.Select];
            CurrButton = ScreenButtons[(int)ScreenButtonsID.Pointer];
            CurrButton.doSelectThisButtonGraphics();
            CurrButton.doSelectThisButton();
            currentRedBoxLerp.RedLineLerping(CurrButton.AnimationPosition, CurrButton.AnimationPosition, ChildAnimationTextureID.Sq29_to_Sq29);
        }

        /// <summary>
        /// The tutorial subscribed to static events in its constructor, so it must let go of them
        /// when the island closes.
        /// </summary>
        public override void UnloadContent()
        {
            if (gameLogic != null)
            {
                gameLogic.tutorial.Dispose();
            }
            EmitterManager.DeactivateAllEmitters();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Runs even while a popup such as a tutorial message covers the island; only a paused
        /// game stops the game logic. A press of Start, or of B or X with the left trigger held,
        /// acts only once the double-press time has run out with no second press.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // The red box follows the selected button once the player has stopped moving it.
            if (redBoxWaiting)
            {
                Redboxdelay -= elapsedTime;
                if (Redboxdelay <= 0)
                {
                    Redboxdelay = 0;
                    redBoxWaiting = false;
                    currentRedBoxLerp.RedLineLerping(redBoxStart, CurrButton.AnimationPosition, RedBoxAnimation(redBoxStartShape, CurrButton.Redbox));
                }
            }
            currentRedBoxLerp.Update(elapsedTime);

            // Treasure can also put turrets in the Hold.
            if (TabPenTurrets.PickUpStack.Count > 0)
            {
                nextPenTurret = TabPenTurrets.PickUpStack.Peek();
                ScreenButtons[(int)ScreenButtonsID.Hold].InitialiseHelpStrings(Dashboard.HelpHoldFull);
            }
            else
            {
                nextPenTurret = blankTurret;
                ScreenButtons[(int)ScreenButtonsID.Hold].InitialiseHelpStrings(Dashboard.HelpHoldEmpty);
            }

            if (GamePaused)
            {
                return;
            }

            UpdateZoom();

            gameLogic.Update(elapsedTime);

            if (gameLogic.doublePressTimer == 0)
            {
                if (allowSingleStartPress)
                {
                    allowSingleStartPress = false;
                    processInput.StartButtonSinglePress();
                }
                if (allowSingleBPress)
                {
                    allowSingleBPress = false;
                    processInput.BButtonSinglePress(currSelTurret);
                }
                if (allowSingleXPress)
                {
                    allowSingleXPress = false;
                    processInput.XButtonSinglePress(currSelTurret);
                }
            }
        }

        /// <summary>
        /// While the D-pad is held the zoom steps in or out once every Dashboard.ZoomDelay. The
        /// first step after zoom in is pressed centres the view on the cursor.
        /// </summary>
        void UpdateZoom()
        {
            if (!isZoom || GameLogic.moveZoomTimer > 0)
            {
                return;
            }

            if (isDPadUpPressed)
            {
                StaticHub.zoomLevel = Math.Min(StaticHub.zoomLevel + zoomStep, zoomLevelMaximum);
            }
            else if (isDPadDownPressed)
            {
                StaticHub.zoomLevel = Math.Max(StaticHub.zoomLevel - zoomStep, 1.0f);
            }

            Vector2 zoomCentre = centerZoom ? ZoomManager.targetZoomCenter : playerPositionTopLeft;
            centerZoom = true;
            ZoomManager.UpdateZoom(zoomCentre, StaticHub.zoomLevel);

            GameLogic.moveZoomTimer = Dashboard.ZoomDelay;
        }

        /// <summary>
        /// The pad drives everything here, through ProcessInput (ProcessInputTutorial during the
        /// tutorial). Back pauses and nothing else is read that frame.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            processInput.PauseGame(input);
            if (GamePaused)
            {
                return;
            }

            processInput.StartGame(input);
            processInput.FastDeploy(input);
            processInput.ChangeCursorFooting(input);
            processInput.ToggleTargeting(input);
            processInput.PrimaryCursorMovement(input);
            processInput.UserInterfaceInput(input, subSquareListAttributes);
            processInput.BuyTurrets(input);
            processInput.BaseTowerToggler(input);
            processInput.XButton(input, currSelTurret, CurrButton);
            processInput.ProcessPenPickupDrop(input);
            processInput.Zoom(input);
            processInput.FireAllStop(input);
            processInput.FireExperiencedStop(input);
            processInput.GhostToggle(input);
            processInput.HelpTabInputs(input);
        }

        /// <summary>
        /// The island and everything on it, the cursor and the HUD, then the toolbox over the right
        /// of the screen. ZoomManager scales the play area afterwards.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            SpriteBatch spriteBatch = ScreenManager.spriteBatch;
            SpriteFont spriteFont = ScreenManager.spriteFontNumbers;
            Texture2D blank = TextureManager.GetTexture(TextureID.blank);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            spriteBatch.Draw(TextureManager.GetTexture(currentLevel.background), Vector2.Zero, Color.White);

            foreach (Treasure treasure in currentLevel.treasures)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.redTreasureX), treasure.location.ToPixels_ForSimpleSpriteBatch_Left(),
                                 TextureManager.GetChildRectangle(ChildTextureID.redTreasureX), Color.White);
            }
            foreach (Actor actor in gameLogic.decorations)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.baseTowers)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            if (GhostDraw)
            {
                foreach (Actor actor in gameLogic.ghostTowers)
                {
                    actor.Draw(elapsedTime, spriteBatch, spriteFont);
                }
            }
            foreach (Actor actor in gameLogic.floaters)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.turrets)
            {
                actor.DrawBaseColour(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.turrets)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.enemies)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.projectiles)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }
            foreach (Actor actor in gameLogic.gents)
            {
                actor.Draw(elapsedTime, spriteBatch, spriteFont);
            }

            CurrButton.DrawCursor(elapsedTime, spriteBatch, spriteFont);

            // HUD: score, money and lives
            DrawHudBox(spriteBatch, blank, Dashboard.hudScoreDropRect, Dashboard.hudScoreBackRect, Dashboard.hudScoreForeRect);
            spriteBatch.DrawString(spriteFont, "Score " + gameLogic.bank.Score, Dashboard.hudScore, Dashboard.ColortabBrown);
            DrawHudBox(spriteBatch, blank, Dashboard.hudMoneyDropRect, Dashboard.hudMoneyBackRect, Dashboard.hudMoneyForeRect);
            spriteBatch.DrawString(spriteFont, "Gold " + gameLogic.bank.Money, Dashboard.hudMoney, Dashboard.ColortabBrown);
            DrawHudBox(spriteBatch, blank, Dashboard.hudLivesDropRect, Dashboard.hudLivesBackRect, Dashboard.hudLivesForeRect);
            spriteBatch.DrawString(spriteFont, "Lives " + gameLogic.bank.Lives, Dashboard.hudLives, Dashboard.ColortabBrown);

            if (showFiringStop)
            {
                string holdFire = isAllFiringStop ? "All Turrets Hold Fire" : "Experienced Turrets Hold Fire";
                spriteBatch.DrawString(spriteFont, holdFire, Dashboard.hudEmergencyTargetingS, Color.Black);
                spriteBatch.DrawString(spriteFont, holdFire, Dashboard.hudEmergencyTargeting, Dashboard.ColorTabsRed);
            }

            // Toolbox
            spriteBatch.Draw(blank, Dashboard.toolBoxRectangle, Dashboard.ColorToolBack);
            spriteBatch.Draw(blank, Dashboard.toolBoxRectangleEdge, Dashboard.ColorToolBackEdge);

            spriteBatch.DrawString(spriteFont, gameLogic.waveManager.DisplayTime, Dashboard.topLevelText, Dashboard.TopLevelColor);
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.Start_Button), Dashboard.topLevelTextStartButtonTex,
                             TextureManager.GetChildRectangle(ChildTextureID.Start_Button), Dashboard.ColorStartButton);

            for (int i = 0; i < (int)ScreenButtonsID.PanelChoice; i++)
            {
                ScreenButtons[i].DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
            }
            TabInDrawLoop.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);

            spriteBatch.End();

            if (TransitionPosition > 0)
            {
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
            }
        }

        static void DrawHudBox(SpriteBatch spriteBatch, Texture2D blank, Rectangle dropRect, Rectangle backRect, Rectangle foreRect)
        {
            spriteBatch.Draw(blank, dropRect, Dashboard.hudDropShadow);
            spriteBatch.Draw(blank, backRect, Dashboard.hudBackground);
            spriteBatch.Draw(blank, foreRect, Dashboard.hudForeground);
        }

        #endregion

        #region Toolbox

        /// <summary>
        /// Makes the button with this id the current one and selects it at once. The red box
        /// slides to it once Redboxdelay runs out (ToggleButton sets the delay when the right
        /// stick moves), and the buttons change their look when it arrives, in
        /// GoToScreenButton(). A bigger footprint is pushed back off any edge it covers.
        /// </summary>
        public void GoToScreenButton(ScreenButtonsID screenButtonID)
        {
            ToggleButton nextButton = ScreenButtons[(int)screenButtonID];
            if (nextButton == null)
            {
                return;
            }

            redBoxStart = CurrButton.AnimationPosition;
            redBoxStartShape = CurrButton.Redbox;
            redBoxWaiting = true;

            CurrButton = nextButton;
            CurrButton.doSelectThisButton();
            processInput.EdgeHandlerFootPrintChange(subSquareListAttributes);
        }

        /// <summary>
        /// Called by the red box lerp when the box reaches the current button, which now shows
        /// selected while every other button goes back to its unselected look.
        /// </summary>
        public void GoToScreenButton()
        {
            foreach (ToggleButton button in ScreenButtons)
            {
                if (button != null && button != CurrButton)
                {
                    button.returnScreenButtonToUnselectedState();
                }
            }
            CurrButton.doSelectThisButtonGraphics();
        }

        /// <summary>
        /// The red box animation between two shapes is named after them, as in Sq42_to_Tab. Where
        /// the sheet has no such animation the box takes the new shape and slides in it.
        /// </summary>
        static ChildAnimationTextureID RedBoxAnimation(RedBoxID from, RedBoxID to)
        {
            ChildAnimationTextureID animationSet;
            if (Enum.TryParse(from + "_to_" + to, out animationSet))
            {
                return animationSet;
            }
            return (ChildAnimationTextureID)Enum.Parse(typeof(ChildAnimationTextureID), to + "_to_" + to);
        }

        #endregion

        #region Square attributes

        /// <summary>
        /// Works out the attributes of the squares under the cursor: subSquareListAttributes gets
        /// the four squares of its 2x2 (0 top left, 1 top right, 2 bottom left, 3 bottom right)
        /// and groupedSquareAttribute those of the selected unit's footprint taken together. Unless
        /// refresh is set, the attributes kept by saveLastAttr are put back instead.
        /// </summary>
        public void updateSquareAttributeFlags(bool refresh)
        {
            if (refresh)
            {
                groupedSquareAttribute = GroupSquareAttributes(playerGridPosition, EdgeSizeOfSelectedUnit_IntUnits, subSquareListAttributes);
            }
            else
            {
                groupedSquareAttribute = lastGroupedSquareAttribute;
            }
        }

        public void saveLastAttr()
        {
            lastGroupedSquareAttribute = groupedSquareAttribute;
        }

        /// <summary>
        /// The footprint's squares taken together: it contains a kind of square when any of them
        /// is one, it is "all" of a kind or droppable for a turret only when every square is, and
        /// a base can be dropped when at least one square takes one.
        /// </summary>
        static MazeSquareAttribute GroupSquareAttributes(GridCoord topLeft, int edgeSize, MazeSquareAttribute[] subSquares)
        {
            subSquares[0] = SquareAttribute(topLeft.X, topLeft.Y);
            subSquares[1] = SquareAttribute(topLeft.X + 1, topLeft.Y);
            subSquares[2] = SquareAttribute(topLeft.X, topLeft.Y + 1);
            subSquares[3] = SquareAttribute(topLeft.X + 1, topLeft.Y + 1);

            MazeSquareAttribute grouped = subSquares[0];
            int squares = edgeSize == 1 ? 1 : 4;
            for (int i = 1; i < squares; i++)
            {
                MazeSquareAttribute square = subSquares[i];
                grouped.isGhostBase |= square.isGhostBase;
                grouped.isAllAnythingDroppable &= square.isAllAnythingDroppable;
                grouped.containsAnEdge |= square.containsAnEdge;
                grouped.isBaseTowerDroppable |= square.isBaseTowerDroppable;
                grouped.containsABaseTower |= square.containsABaseTower;
                grouped.isAllBaseTower &= square.isAllBaseTower;
                grouped.containsATurret |= square.containsATurret;
                grouped.isAllTurret &= square.isAllTurret;
                grouped.isTurretDroppable &= square.isTurretDroppable;
                grouped.isTurretDroppableCursor &= square.isTurretDroppableCursor;
                grouped.isTurret_BT_DroppableCursor &= square.isTurret_BT_DroppableCursor;
                grouped.isTurret_BTX_DroppableCursor &= square.isTurret_BTX_DroppableCursor;
                grouped.isTurret_BT_Droppable &= square.isTurret_BT_Droppable;
                grouped.isFloaterDroppable &= square.isFloaterDroppable;
                grouped.isFixedToFloor &= square.isFixedToFloor;
            }
            return grouped;
        }

        /// <summary>
        /// A square off the grid counts as an edge, so the cursor is pushed back onto the island.
        /// </summary>
        static MazeSquareAttribute SquareAttribute(int x, int y)
        {
            MazeSquareAttribute mazeSquareAttribute;
            if (x < 0 || y < 0 || x >= gameplayGrid.GetLength(0) || y >= gameplayGrid.GetLength(1)
                || !Levels.MazeSquareDict.TryGetValue(gameplayGrid[x, y], out mazeSquareAttribute))
            {
                mazeSquareAttribute = new MazeSquareAttribute();
                mazeSquareAttribute.containsAnEdge = true;
                mazeSquareAttribute.moveCost = -1;
            }
            return mazeSquareAttribute;
        }

        /// <summary>
        /// The squares a unit of edgeSize covers with its top left at topLeft, in the order of
        /// subSquareListAttributes.
        /// </summary>
        static List<GridCoord> FootprintSquares(GridCoord topLeft, int edgeSize)
        {
            List<GridCoord> squares = new List<GridCoord>(4);
            squares.Add(topLeft);
            if (edgeSize > 1)
            {
                squares.Add(new GridCoord(topLeft.X + 1, topLeft.Y));
                squares.Add(new GridCoord(topLeft.X, topLeft.Y + 1));
                squares.Add(new GridCoord(topLeft.X + 1, topLeft.Y + 1));
            }
            return squares;
        }

        #endregion

        #region Building

        /// <summary>
        /// A new press of A: the selected base, or the selected turret with a base added under any
        /// square that has none.
        /// </summary>
        public void BuyBuilding()
        {
            if (isBaseTowerScreenButtonSelected)
            {
                DropTurretOrBase(selectedActorTypeID);
            }
            else if (isTurretScreenButtonSelected)
            {
                DropTurretAndBase(selectedActorTypeID);
            }
        }

        /// <summary>
        /// Drops the selected unit at the cursor: a small base, a standard base (the four small
        /// bases of the 2x2), or a turret.
        /// </summary>
        public void DropTurretOrBase(ActorTypeID actorTypeID)
        {
            switch (actorTypeID)
            {
                case ActorTypeID.baseTowerS:
                    DropBaseTowers(1);
                    break;
                case ActorTypeID.baseTowerL:
                    DropBaseTowers(2);
                    break;
                default:
                    DropTurretAndBase(actorTypeID);
                    break;
            }
        }

        /// <summary>
        /// A turret on the 2x2 at the cursor; squares without a base get one, paid for with the
        /// turret.
        /// </summary>
        public void DropTurretAndBase(ActorTypeID actorTypeID)
        {
            Turret turret = CreateTurret(actorTypeID);
            if (turret != null && PlaceTurret(turret, true))
            {
                if (StaticHub.tutorialScriptRecordingIsOn) ScriptFileManager.WriteStep_Drop(playerGridPosition, actorTypeID.ToString());
            }
        }

        Turret CreateTurret(ActorTypeID actorTypeID)
        {
            switch (actorTypeID)
            {
                case ActorTypeID.gun: return new Gun();
                case ActorTypeID.doubleGun: return new DoubleGun();
                case ActorTypeID.cannon: return new Cannon();
                case ActorTypeID.doubleCannon: return new DoubleCannon();
                case ActorTypeID.bunnacle: return new Bunnacle();
                case ActorTypeID.futtockShroud: return new FuttockShroud();
                case ActorTypeID.crowsNest: return new CrowsNest();
                case ActorTypeID.cutlass: return new Cutlass();
                case ActorTypeID.jollyRoger: return new JollyRoger();
                default: return null;
            }
        }

        /// <summary>
        /// Puts a base on every square of the footprint that takes one. Squares the money does not
        /// reach get a marker instead (BaseTowerGhost, 'G'), which blocks like a base until the
        /// game starts and is then only a guide to build on. Refused with blocked_01 when the new
        /// squares would leave an enemy or gentleman no route home.
        /// </summary>
        void DropBaseTowers(int edgeSize)
        {
            List<GridCoord> squares = new List<GridCoord>(4);
            foreach (GridCoord square in FootprintSquares(playerGridPosition, edgeSize))
            {
                if (SquareAttribute(square.X, square.Y).isBaseTowerDroppable)
                {
                    squares.Add(square);
                }
            }
            if (squares.Count == 0)
            {
                Refuse("CANNOT BUILD HERE");
                return;
            }

            int baseCost = Dashboard.baseTowerActorAttr.actorCost;
            int bases = baseCost > 0 ? Math.Min(gameLogic.bank.Money / baseCost, squares.Count) : squares.Count;

            if (!RoutesStayOpen(squares, bases))
            {
                Refuse("THAT BLOCKS THE ENEMY");
                return;
            }

            for (int i = 0; i < squares.Count; i++)
            {
                if (i < bases)
                {
                    RemoveMarker(squares[i]);
                    new BaseTowerS().Spawn(gameLogic, squares[i]);
                }
                else if (gameplayGrid[squares[i].X, squares[i].Y] != 'G')
                {
                    new BaseTowerGhost().Spawn(gameLogic, squares[i]);
                }
            }

            if (bases > 0)
            {
                Spend(bases * baseCost);
                if (eventBaseTowerDropped != null)
                {
                    eventBaseTowerDropped(this, EventArgs.Empty);
                }
            }
            SoundManager.PlaySound(SoundID.build_01);
            if (StaticHub.tutorialScriptRecordingIsOn) ScriptFileManager.WriteStep_Drop(playerGridPosition, (edgeSize == 1 ? ActorTypeID.baseTowerS : ActorTypeID.baseTowerL).ToString());
        }

        /// <summary>
        /// Puts the turret on the 2x2 at the cursor. Every square must hold a base or take a new
        /// one; the new ones cost the base price each, and the turret its own price unless it
        /// comes out of the Hold. Refused when the money is short or the new bases would block a
        /// route.
        /// </summary>
        bool PlaceTurret(Turret turret, bool payForTurret)
        {
            List<GridCoord> newBases = new List<GridCoord>(4);
            foreach (GridCoord square in FootprintSquares(playerGridPosition, 2))
            {
                MazeSquareAttribute mazeSquareAttribute = SquareAttribute(square.X, square.Y);
                if (mazeSquareAttribute.isBaseTowerDroppable)
                {
                    newBases.Add(square);
                }
                else if (!mazeSquareAttribute.containsABaseTower)
                {
                    Refuse("CANNOT BUILD HERE");
                    return false;
                }
            }

            int cost = newBases.Count * Dashboard.baseTowerActorAttr.actorCost;
            if (payForTurret)
            {
                cost += turret.actorAttr.actorCost;
            }
            if (gameLogic.bank.Money < cost)
            {
                Refuse("NOT ENOUGH GOLD");
                return false;
            }

            if (!RoutesStayOpen(newBases, newBases.Count))
            {
                Refuse("THAT BLOCKS THE ENEMY");
                return false;
            }

            foreach (GridCoord square in newBases)
            {
                RemoveMarker(square);
                new BaseTowerS().Spawn(gameLogic, square);
            }
            turret.Spawn(gameLogic, playerGridPosition);

            Spend(cost);
            if (newBases.Count > 0 && eventBaseTowerDropped != null)
            {
                eventBaseTowerDropped(this, EventArgs.Empty);
            }
            SoundManager.PlaySound(SoundID.build_01);
            return true;
        }

        /// <summary>
        /// Tests the new squares with GameLogic's batch: the first bases of them become bases, the
        /// rest markers. True when every enemy and gentleman still has a route home; their routes
        /// are then already moved round the new squares.
        /// </summary>
        bool RoutesStayOpen(List<GridCoord> squares, int bases)
        {
            if (squares.Count == 0)
            {
                return true;
            }

            CausedABlock = false;
            gameLogic.Pathfind_BatchBegin(ref gameplayGrid);
            for (int i = 0; i < squares.Count; i++)
            {
                gameLogic.Pathfind_BatchAdd(squares[i], i < bases ? 'B' : 'G');
            }
            gameLogic.Pathfind_BatchEnd();

            return !CausedABlock;
        }

        void RemoveMarker(GridCoord square)
        {
            foreach (Actor ghost in gameLogic.ghostTowers)
            {
                if (!ghost.Dead && ghost.actorGridPosition == square)
                {
                    ghost.Die(null);
                }
            }
        }

        void Spend(int cost)
        {
            gameLogic.bank.AdjustMoney(-cost);
            EffectsManager.CreateEffect_FloatingText(playerPositionTopLeft, -cost);
        }

        /// <summary>
        /// While A is held and the cursor moves, every square is tried in turn, so a refusal there
        /// only sounds.
        /// </summary>
        void Refuse(string text)
        {
            if (ProcessInput.stopFeedbackForMultiDrop)
            {
                SoundManager.PlaySound(SoundID.blocked_01);
            }
            else
            {
                EffectsManager.CreateEffect_Generic(playerGridPosition, text, Color.Red, SoundID.blocked_01);
            }
        }

        #endregion

        #region Selling

        /// <summary>
        /// B: sells the turret whose top-left square is under the cursor, or else the bases in the
        /// footprint (never the island's own 'P' foundations), with their full cost back. Markers
        /// in the footprint are cleared for nothing. Selling is limited to Dashboard.maxBaseGoBacks
        /// times an island, except within Dashboard.TimerForBasePickup seconds of building.
        /// </summary>
        public void SellBuilding()
        {
            Turret turret = TurretAtCursor();
            if (turret != null)
            {
                if (!UseASell(turret.BaseDropTimer > 0))
                {
                    return;
                }
                if (turret == currSelTurret)
                {
                    DeselectActor();
                }
                turret.GiveBackCost();
                turret.Die(null);
                return;
            }

            List<Building> bases = new List<Building>(4);
            bool quick = true;
            bool markerRemoved = false;
            foreach (GridCoord square in FootprintSquares(playerGridPosition, EdgeSizeOfSelectedUnit_IntUnits))
            {
                if (SquareAttribute(square.X, square.Y).containsAnEdge)
                {
                    continue;
                }
                if (gameplayGrid[square.X, square.Y] == 'G')
                {
                    RemoveMarker(square);
                    markerRemoved = true;
                }
                else if (gameplayGrid[square.X, square.Y] == 'B')
                {
                    foreach (Building baseTower in gameLogic.baseTowers)
                    {
                        if (!baseTower.Dead && baseTower.actorGridPosition == square)
                        {
                            bases.Add(baseTower);
                            quick &= baseTower.BaseDropTimer > 0;
                        }
                    }
                }
            }

            if (bases.Count > 0 && UseASell(quick))
            {
                foreach (Building baseTower in bases)
                {
                    baseTower.GiveBackCost();
                    baseTower.Die(null);
                }
                gameLogic.Pathfind_RecalculateDueToRemoval();
            }
            else if (markerRemoved)
            {
                gameLogic.Pathfind_RecalculateDueToRemoval();
            }
        }

        /// <summary>
        /// B held while the cursor moves: whatever is under each square is sold as with B.
        /// </summary>
        public void PickUpTurretAndBase()
        {
            SellBuilding();
        }

        bool UseASell(bool quick)
        {
            if (quick)
            {
                EffectsManager.CreateEffect_Generic(playerGridPosition, "SOLD", Color.Gold, SoundID.money_03_sell_quick);
                return true;
            }
            if (sellsLeft <= 0)
            {
                Refuse("NO SELLS LEFT");
                return false;
            }
            sellsLeft--;
            EffectsManager.CreateEffect_Generic(playerGridPosition, "SOLD  " + sellsLeft + " SELLS LEFT", Color.Gold, SoundID.money_02_sell_limited);
            return true;
        }

        Turret TurretAtCursor()
        {
            foreach (Turret turret in gameLogic.turrets)
            {
                if (!turret.Dead && turret.actorGridPosition == playerGridPosition)
                {
                    return turret;
                }
            }
            return null;
        }

        #endregion

        #region Hold

        /// <summary>
        /// Y on a turret: the turret leaves the island, keeping its levels and experience, and goes
        /// on top of the Hold. Its bases stay.
        /// </summary>
        public void PickUpTurretToThePen()
        {
            Turret turret = TurretAtCursor();
            if (turret == null)
            {
                return;
            }
            if (turret == currSelTurret)
            {
                DeselectActor();
            }

            turret.sentToPen = true;
            turret.Die(null);
            TabPenTurrets.PickUpStack.Push(turret);
            EffectsManager.CreateEffect_Generic(playerGridPosition, "INTO THE HOLD", Color.LightBlue, SoundID.spawn_01);
        }

        /// <summary>
        /// Y elsewhere: the turret on top of the Hold comes back down at the cursor, as a bought
        /// turret would but for free; only new bases under it are paid for.
        /// </summary>
        public void DropTurretFromThePen()
        {
            if (TabPenTurrets.PickUpStack.Count == 0)
            {
                Refuse("THE HOLD IS EMPTY");
                return;
            }

            Turret turret = (Turret)TabPenTurrets.PickUpStack.Peek();
            if (PlaceTurret(turret, false))
            {
                TabPenTurrets.PickUpStack.Pop();
                turret.sentToPen = false;
                if (StaticHub.tutorialScriptRecordingIsOn) ScriptFileManager.WriteStep_Drop(playerGridPosition, ActorTypeID.penTurret.ToString());
            }
        }

        #endregion

        #region Selecting and upgrading

        /// <summary>
        /// Selects the turret under the cursor and brings up its targeting rows: the Targeting tab
        /// is pointed at the row of the turret's mode. The left trigger uses this.
        /// </summary>
        public void SelectActor()
        {
            SelectActorSoft();
            ScreenButtons[(int)ScreenButtonsID.Targeting] = pointersToTargeting[(int)currSelTurret.targetMode];
            TabInDrawLoop = ScreenButtons[(int)ScreenButtonsID.Targeting];
            GoToScreenButton(ScreenButtonsID.Targeting);
        }

        /// <summary>
        /// Selects the turret whose top-left square is under the cursor, if there is one, without
        /// touching the toolbox.
        /// </summary>
        public void SelectActorSoft()
        {
            Turret turret = TurretAtCursor();
            if (turret == null)
            {
                return;
            }
            currSelTurret = turret;
            turretIsSelected = true;
            currSelTurret.Select(turretIsSelected);
        }

        /// <summary>
        /// Back to no selection: the blank turret.
        /// </summary>
        public void DeselectActor()
        {
            currSelTurret.Select(false);
            currSelTurret.ScopeColour = Dashboard.ScopeRed;
            currSelTurret = blankTurret;
            turretIsSelected = false;
        }

        /// <summary>
        /// The cursor is moving off the turret: it is no longer shown selected, but stays the one
        /// the tabs talk about.
        /// </summary>
        public void DeselectActorSoft()
        {
            turretIsSelected = false;
            currSelTurret.Select(turretIsSelected);
        }

        public void ResetSelectActorButtonBehaviour()
        {
            allowSelectActorOnPositionChange = false;
            AllowScreenButtonMove = false;
        }

        /// <summary>
        /// X on the Status or Costs tab: pays for the selected turret's next level. Level 5 is the
        /// last.
        /// </summary>
        public void UpgradeCurrentlySelectedTurretByOneLevel()
        {
            if (currSelTurret is BlankTurret)
            {
                Refuse("SELECT A TURRET");
                return;
            }
            if (currSelTurret.upgradeLevel >= 5)
            {
                EffectsManager.CreateEffect_Generic(currSelTurret.actorGridPosition, Dashboard.MaxLevelReached, Color.Gray, SoundID.blocked_01);
                return;
            }

            int cost = currSelTurret.actorAttr.actorUpgradeCostToLevel[currSelTurret.nextUpgradeLevel];
            if (gameLogic.bank.Money < cost)
            {
                Refuse("NOT ENOUGH GOLD");
                return;
            }

            gameLogic.bank.AdjustMoney(-cost);
            currSelTurret.UpgradeTurret(currSelTurret.nextUpgradeLevel);
            EffectsManager.CreateEffect_Generic(currSelTurret.actorGridPosition, "UPGRADED TO LEVEL " + currSelTurret.upgradeLevel, Color.Gold, SoundID.build_01);
            if (StaticHub.tutorialScriptRecordingIsOn) ScriptFileManager.WriteStep_Upgrade(currSelTurret.actorGridPosition);
        }

        #endregion

        #region Tutorial

        /// <summary>
        /// A scripted enemy (the tutorial drops the Free Booter and Jack Tar) walking from start
        /// to home at the script's speed.
        /// </summary>
        public void TutorialDropEnemy(ActorTypeID actorTypeID, GridCoord start, GridCoord home, int speed)
        {
            Enemy enemy = actorTypeID == ActorTypeID.Boss3 ? (Enemy)new JackTarBoss() : gameLogic.PoolFreeBooter.Fetch();
            enemy.actorAttr.actorMaxLinearSpeed = speed;
            enemy.Initialise();
            enemy.Spawn(gameLogic, start, home);
        }

        /// <summary>
        /// The tutorial's input, whose control groups a script step can switch off, or the
        /// normal one.
        /// </summary>
        public void TutorialInputModeOn(bool isOn)
        {
            processInput = isOn ? new ProcessInputTutorial(this) : new ProcessInputScreenButtons(this);
        }

        public void TutorialInputONOFF(TutorialGamePadButtonControlID controlID)
        {
            ProcessInputTutorial input = processInput as ProcessInputTutorial;
            if (input != null && controlID == TutorialGamePadButtonControlID.AllOFF)
            {
                input.CursoMovementON = input.RightThumbstickRightON = input.StartGameON = input.PauseGameON = false;
                input.ProcessPenPickupDropON = input.BaseTowerTogglerON = input.XButtonON = input.ZoomButtonON = false;
            }
        }

        /// <summary>
        /// The selected turret gains an experience level; like experience from kills, never past
        /// its upgrade level.
        /// </summary>
        public void TutorialUpgradeExperience()
        {
            if (currSelTurret.experienceLevel < currSelTurret.upgradeLevel)
            {
                currSelTurret.doExperienceIncrease();
            }
        }

        #endregion
    }
}
