/*
 * Holds the game's tuning numbers, screen layout positions, colours, per-turret and per-enemy
 * attribute records and tool-box help texts, all as static members of one class that the rest of
 * the game reads directly. Most layout fields are derived from a few base numbers by static
 * initialisers, which C# runs in textual order the first time the class is touched, so a field can
 * only build on fields declared above it. InitialiseActorGameplayParameters fills the attribute
 * records and then formats the help strings; the help fields stay null until it runs. Each turret
 * is configured the same way: its static record is loaded into the shared scratch field
 * nextActorAttr, per-level arrays are allocated and filled, SetScope derives range and scope art
 * from range ids, and the scratch value is assigned back to the turret's own field.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Pure static holder with no instance state: every member is static or const, so a value
    /// changed anywhere is seen by every reader for the rest of the process.
    /// </summary>
    public class Dashboard
    {
        // Particle emitter counts
        public const int emitterCount_ScoreChange = 1;
        /// <summary>
        /// These are const, so the compiler copies each value into every assembly that reads it.
        /// Editing one here reaches other assemblies only when they are rebuilt, unlike the static
        /// fields further down, which are read at run time.
        /// </summary>
        public const int emitterCount_LivesChange = 2;
        public const int emitterCount_MoneyChange = 4;
        public const int emitterCount_EnemyAppear = 6;
        public const int emitterCount_EnemyDisappear = 3;
        public const int emitterCount_FreezeExplosion = 3;
        public const int emitterCount_BaffleExplosion = 3;
        public const int emitterCount_CannonTrail = 4;
        public const int emitterCount_BulletTrail = 24;
        public const int emitterCount_BulletExplosion = 10;
        public const int emitterCount_FrozenEnemy = 10;
        public const int emitterCount_BaffledEnemy = 10;
        public const int emitterCount_BallSparkles = 3;
        public const int emitterCount_BossDieLayer1 = 2;
        public const int emitterCount_BossDieLayer2 = 2;
        public const int emitterCount_EnemyDie = 10;
        public const int emitterCount_Treasure = 3;
        public const int emitterCount_Nightmare = 1;

        public const int mazeGranularityPerTowerSide = 1;
        public const int maximumEnemiesToExamineForTargeting = 40;
        public const float turretTimeToNextAttentionShift = 1.7f;
        public const int maximumEnemiesToUseForSimpleCache = 6;
        public const int maximumPathLength = 1200;
        public const int estimatedWayPoints = 128;
        public const int maximumConcurrentParticles = 64;
        public const int maximumConcurrentTexts = 32;
        public const int maximumIndividualScoreOrMoney = 500;
        public const int maximumConcurrentSounds = 32;
        public const float probabilityOfNoise_EnemyHome = 0.4f;
        public const float timeBetweenChecksForAmbientWaves = 20f;

        // Splash Screens
        public static bool showSplashScreens = true;

        public static bool showFrameRate = false;

        public static bool loadArtworkFromFile = false;
        /// <summary>
        /// The doubled backslashes are C# escape sequences, so the string held at run time has
        /// single separators and ends with a separator.
        /// </summary>
        public static string loadArtworkFromFileRootDirectory = "C:\\AlvevanGames\\Content\\";

        public static int baseTowerNumberX = 49;
        public static int baseTowerNumberY = 40;  
        public static int baseTowerSize = 18;
        /// <summary>
        /// Evaluated once during static initialisation: 18 * 2 = 36 here and 18 * 3 = 54 on the
        /// next line. baseTowerSize must stay declared above these two, because a static
        /// initialiser that reads a field declared later sees its default of 0. Changing
        /// baseTowerSize at run time does not recompute them.
        /// </summary>
        public static int doubleBaseTowerSize = Dashboard.baseTowerSize * 2;
        public static int tripleBaseTowerSize = Dashboard.baseTowerSize * 3;

        public static int PauseOnNewMove = 6;

        public static float cursorDelay18Pix = 0.28f;
        public static float accelerationRange18Pix = 0.19f;
        public static float cursorDelay36Pix = 0.35f;
        public static float accelerationRange36Pix = 0.25f;

        public static float ZoomDelay = 0.01f;

        /// <summary>
        /// The tool box spans x 898 to 1280 (898 + 382) over the full 720 height; the edge strip on
        /// the next line covers x 896 to 898, so it sits flush against the tool box's left side.
        /// </summary>
        public static readonly Rectangle toolBoxRectangle = new Rectangle(898, 0, 382, 720);
        public static readonly Rectangle toolBoxRectangleEdge = new Rectangle(896, 0, 2, 720);

        public static float diagonalSensitivityPosNorm = 0.15f;
        /// <summary>
        /// The negative twin is derived by multiplying by -1, giving -0.15 here and -0.20 for the
        /// slue pair below. Each positive field must stay declared first; otherwise the derived
        /// field would be computed from 0 and come out as 0.
        /// </summary>
        public static float diagonalSensitivityNegNorm = Dashboard.diagonalSensitivityPosNorm * -1;
        public static float diagonalSensitivityPosSlue = 0.20f;
        public static float diagonalSensitivityNegSlue = Dashboard.diagonalSensitivityPosSlue * -1;
     

        public static int effectsVolume = 80;
        public static int musicVolume = 30;
        public static float musicTimeTakenToFadeOut = 30.0f;

        public static float spawnPeriodElapsedTime_Drop = 0.4f;

        public static int bankLives = 15;

        public static int ManhattanThreshhold = 10;

        public static float maxEnemyAngularSpeed = 3.0f;

        public static Color hudForeground = new Color(178, 178, 178, 255);
        public static Color hudBackground = new Color(120, 120, 120, 255);
        /// <summary>
        /// Colour channels run 0 to 255, so the drop shadow's alpha of 50 is roughly one fifth
        /// opaque, while the HUD foreground and background are fully opaque.
        /// </summary>
        public static Color hudDropShadow = new Color(87, 87, 87, 50);

        /// <summary>
        /// Every HUD drop-shadow rectangle below is its foreground rectangle moved this many pixels
        /// right and down, with the same width and height.
        /// </summary>
        static int hudShadowOffset = 5;       
        public static int hudAllY = 59;
        static int hudAllHeight = 22;

        public static int hudMoneyX = 605;
        /// <summary>
        /// Vector2 is a value type, so this field holds its own copy of (605, 59) taken at
        /// initialisation; reassigning hudMoneyX or hudAllY later moves neither this vector nor the
        /// rectangles built from those numbers. The lives and score vectors below behave the same
        /// way.
        /// </summary>
        public static Vector2 hudMoney = new Vector2(Dashboard.hudMoneyX, Dashboard.hudAllY);
        static int hudMoneyWidth = 205;
        public static int hudLivesX = 735;
        public static Vector2 hudLives = new Vector2(Dashboard.hudLivesX, Dashboard.hudAllY);
        static int hudLivesWidth = 100;
        public static int hudScoreX = 105;
        public static Vector2 hudScore = new Vector2(Dashboard.hudScoreX, Dashboard.hudAllY);
        static int hudScoreWidth = 110;
        /// <summary>
        /// These three padding values shape every HUD box. The foreground box pads the text area by
        /// hudTextOffsetX and hudTextOffsetY on each side, and the background box adds hudBorder
        /// more on every side, so the background shows as a 2-pixel frame around the foreground.
        /// </summary>
        static int hudBorder = 2;
        static int hudTextOffsetX = 5;
        static int hudTextOffsetY = 5;

        /// <summary>
        /// Anchored to the money box: the main position is (609, 97) and the S variant declared
        /// below is (610, 98), exactly one pixel further right and down.
        /// </summary>
        static int hudEmergencyTargetingX = Dashboard.hudMoneyX + 4;
        static int hudEmergencyTargetingY = Dashboard.hudAllY + 38;
        static int hudEmergencyTargetingXS = Dashboard.hudMoneyX + 5;
        static int hudEmergencyTargetingYS = Dashboard.hudAllY + 39;
        public static Vector2 hudEmergencyTargeting = new Vector2(hudEmergencyTargetingX, hudEmergencyTargetingY);
        public static Vector2 hudEmergencyTargetingS = new Vector2(hudEmergencyTargetingXS, hudEmergencyTargetingYS);

        /// <summary>
        /// Worked through with the current numbers: x = 605 - 5 - 2 = 598, y = 59 - 2 - 2 = 55,
        /// width = 205 + (5 + 2) * 2 = 219, height = 22 + (5 + 2) * 2 = 36. The box therefore
        /// covers x 598 to 817 and y 55 to 91.
        /// </summary>
        public static Rectangle hudMoneyBackRect = new Rectangle(
        Dashboard.hudMoneyX - Dashboard.hudTextOffsetX - Dashboard.hudBorder,
        Dashboard.hudAllY - 2 - Dashboard.hudBorder,
        Dashboard.hudMoneyWidth + (Dashboard.hudTextOffsetX + Dashboard.hudBorder) * 2,
        Dashboard.hudAllHeight + (Dashboard.hudTextOffsetY + Dashboard.hudBorder) * 2);

        /// <summary>
        /// Gives (600, 57, 215, 32), covering x 600 to 815. That is exactly 2 pixels inside the
        /// background box on every side, which leaves the border visible. The fixed -2 in y lifts
        /// all HUD boxes two pixels above hudAllY.
        /// </summary>
        public static Rectangle hudMoneyForeRect = new Rectangle(
        Dashboard.hudMoneyX - Dashboard.hudTextOffsetX,
        Dashboard.hudAllY - 2,
        Dashboard.hudMoneyWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);

        /// <summary>
        /// The same size as the foreground box, offset by hudShadowOffset: (605, 62, 215, 32). The
        /// shadow's top-left corner lands on the text anchor hudMoney's x.
        /// </summary>
        public static Rectangle hudMoneyDropRect = new Rectangle(
        Dashboard.hudMoneyX - Dashboard.hudTextOffsetX + Dashboard.hudShadowOffset,
        Dashboard.hudAllY - 2 + Dashboard.hudShadowOffset,
        Dashboard.hudMoneyWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);
 
        /// <summary>
        /// Lives background: x = 735 - 7 = 728, y = 55, width = 100 + 14 = 114, height = 36. It
        /// spans x 728 to 842. Because the money box ends at x 817 and starts at 598, that box
        /// overlaps this one horizontally between x 728 and 817 at the current settings.
        /// </summary>
        public static Rectangle hudLivesBackRect = new Rectangle(
        Dashboard.hudLivesX - Dashboard.hudTextOffsetX - Dashboard.hudBorder,
        Dashboard.hudAllY - 2 - Dashboard.hudBorder,
        Dashboard.hudLivesWidth + (Dashboard.hudTextOffsetX + Dashboard.hudBorder) * 2,
        Dashboard.hudAllHeight + (Dashboard.hudTextOffsetY + Dashboard.hudBorder) * 2);

        /// <summary>
        /// Lives foreground: (730, 57, 110, 32), again 2 pixels inside its background on each side.
        /// </summary>
        public static Rectangle hudLivesForeRect = new Rectangle(
        Dashboard.hudLivesX - Dashboard.hudTextOffsetX,
        Dashboard.hudAllY - 2,
        Dashboard.hudLivesWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);

        /// <summary>
        /// Lives shadow: the foreground moved 5 pixels right and down, giving (735, 62, 110, 32).
        /// </summary>
        public static Rectangle hudLivesDropRect = new Rectangle(
        Dashboard.hudLivesX - Dashboard.hudTextOffsetX + Dashboard.hudShadowOffset,
        Dashboard.hudAllY - 2 + Dashboard.hudShadowOffset,
        Dashboard.hudLivesWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);

        /// <summary>
        /// Score background: x = 105 - 7 = 98, y = 55, width = 110 + 14 = 124, height = 36,
        /// covering x 98 to 222.
        /// </summary>
        public static Rectangle hudScoreBackRect = new Rectangle(
        Dashboard.hudScoreX - Dashboard.hudTextOffsetX - Dashboard.hudBorder,
        Dashboard.hudAllY - 2 - Dashboard.hudBorder,
        Dashboard.hudScoreWidth + (Dashboard.hudTextOffsetX + Dashboard.hudBorder) * 2,
        Dashboard.hudAllHeight + (Dashboard.hudTextOffsetY + Dashboard.hudBorder) * 2);

        /// <summary>
        /// Score foreground: (100, 57, 120, 32).
        /// </summary>
        public static Rectangle hudScoreForeRect = new Rectangle(
        Dashboard.hudScoreX - Dashboard.hudTextOffsetX,
        Dashboard.hudAllY - 2,
        Dashboard.hudScoreWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);

        /// <summary>
        /// Score shadow: (105, 62, 120, 32), the foreground shifted by hudShadowOffset.
        /// </summary>
        public static Rectangle hudScoreDropRect = new Rectangle(
        Dashboard.hudScoreX - Dashboard.hudTextOffsetX + Dashboard.hudShadowOffset,
        Dashboard.hudAllY - 2 + Dashboard.hudShadowOffset,
        Dashboard.hudScoreWidth + Dashboard.hudTextOffsetX * 2,
        Dashboard.hudAllHeight + Dashboard.hudTextOffsetY * 2);


        public static int maxBaseGoBacks = 4;
        
        public static int TimerForBasePickup = 4;
        public static int TimerForShowGhost = 30;
        public static float DelayTimeForScreemButtonMove = 0.2f;

        public static float DoubleAPressTimer = 0.2f;

        public static int TurretDropTimer = 4;

        public static string MaxLevelReached = "Maximum Level";
        /// <summary>
        /// The embedded \n makes this draw as two lines. The leading spaces only indent the first
        /// line.
        /// </summary>
        public static string WaveCurrentlyBeingDeployed = "  To start a wave quickly\npress Start + right D-Pad";
        public static string WaveFastDeploy = "WAVE STARTED QUICKLY.";

        public static string TargetingTabTitle = "Choose a targeting mode";

        /// <summary>
        /// The six targeting labels are declared in the same order as HelpTargeting0 to
        /// HelpTargeting5 and the six TabRectHighlighter rows: nearest, furthest, strongest,
        /// weakest, least targeted, most targeted.
        /// </summary>
        public static string neartest = "Nearest To Home";
        public static string furthest = "Furthest From Home";
        public static string strongest = "Strongest Enemy";
        public static string weakest = "Weakest Enemy";
        public static string leastTargeted = "Least Targeted Enemy";
        public static string mostTargeted = "Most Targeted Enemy";

        public static TargetMode defaultTargetingMode = TargetMode.enemy_nearest_home;

        // enemies are released in batches
        // the value here controls how fast they are released
        public static int delayForNewEnemyBatch = 15;

        /// <summary>
        /// Horizontal gap between the first and second tab text columns. For example,
        /// TabTextPositionCol2.X = 931 + 160 = 1091.
        /// </summary>
        static int TabTextSpacer = 160;

        // Screen buttons
        static int width = 915;
        /// <summary>
        /// width (915) and height (64) anchor every screen-button, tab and targeting position that
        /// follows. They must stay declared before those fields, because static initialisers read
        /// them in textual order.
        /// </summary>
        static int height = 64;

        // Top level text
        static int topLevelTextWidth = width;
        static int topLevelTextHeight = height;
        /// <summary>
        /// Top-level text anchor at (915, 64). The two start-button positions on the next lines are
        /// (1070, 59) and (1090, 59): 155 and 175 pixels to its right and 5 pixels higher.
        /// </summary>
        public static Vector2 topLevelText = new Vector2(width, height);
        public static Vector2 topLevelTextStartButtonTex1 = new Vector2(width + 155, height-5);
        public static Vector2 topLevelTextStartButtonTex2 = new Vector2(width + 175, height-5);
        /// <summary>
        /// Starts as a copy of the first start-button position. Because Vector2 is a struct, it
        /// keeps that value even if topLevelTextStartButtonTex1 is changed later, and it has to be
        /// assigned again to move to the second position.
        /// </summary>
        public static Vector2 topLevelTextStartButtonTex = Dashboard.topLevelTextStartButtonTex1;

        public static int ScreenButtonWidth = width;
        /// <summary>
        /// 64 + 65 = 129. This becomes heightBase, the top of the stack of button rows below.
        /// </summary>
        public static int ScreenButtonHeight = height + 65;
        public static float rowSpacer = 42;
        public static float heightBase = ScreenButtonHeight;
        /// <summary>
        /// Each row sits rowSpacer (42) below the previous one, and some rows get an extra 10:
        /// turrets top = 129 + 42 + 10 = 181, turrets bottom = 181 + 42 = 223, tabs = 223 + 42 + 10
        /// = 275.
        /// </summary>
        public static float heightTurretsTop = Dashboard.heightBase + Dashboard.rowSpacer + 10;
        public static float heightTurretsBottom = Dashboard.heightTurretsTop + Dashboard.rowSpacer;
        public static float heightTabs = Dashboard.heightTurretsBottom + Dashboard.rowSpacer + 10;
        public static float columnSpacer = 56;
        /// <summary>
        /// Columns start 8 pixels right of the screen-button anchor and step by 56: 923, 979, 1035,
        /// 1091 and 1147.
        /// </summary>
        public static float widthCol1 = Dashboard.ScreenButtonWidth + 8;
        public static float widthCol2 = Dashboard.widthCol1 + Dashboard.columnSpacer;
        public static float widthCol3 = Dashboard.widthCol2 + Dashboard.columnSpacer;
        public static float widthCol4 = Dashboard.widthCol3 + Dashboard.columnSpacer;
        public static float widthCol5 = Dashboard.widthCol4 + Dashboard.columnSpacer;

        /// <summary>
        /// Tabs are drawn from x = 915 - 15 = 900. The next line truncates heightTabs (275.0) to
        /// the integer 275, so tabDrawPosition is (900, 275).
        /// </summary>
        public static int TabsWidth = width - 15;
        public static int TabsHeight = (int)Dashboard.heightTabs;
        public static Vector2 tabDrawPosition = new Vector2(Dashboard.TabsWidth, Dashboard.TabsHeight);

        /// <summary>
        /// 275 + 60 = 335.
        /// </summary>
        public static int TabPenTurretHeight = Dashboard.TabsHeight + 60;

        /// <summary>
        /// Tab text starts at x = 915 + 16 = 931, and the next line puts it at y = 275 + 90 = 365.
        /// The Shaddow pair is 933 and 365: two pixels to the right at the same height.
        /// </summary>
        public static int TabTextWidth = width + 16;
        static int TabTextHeight = (int)Dashboard.TabsHeight + 90;
        static int TabTextWidthShaddow = Dashboard.TabTextWidth + 2;
        static int TabTextHeightShaddow = Dashboard.TabTextHeight;

        /// <summary>
        /// Help text is placed at (931 - 5, 365 - 20) = (926, 345). Its _White companion is
        /// computed from the Shaddow pair as (933 - 15, 365 - 55) = (918, 310), so the two help
        /// positions are not a small shadow offset of each other.
        /// </summary>
        public static Vector2 TabHelpTextPosition = new Vector2(Dashboard.TabTextWidth - 5, Dashboard.TabTextHeight - 20);
        public static Vector2 TabHelpTextPosition_White = new Vector2(Dashboard.TabTextWidthShaddow - 15, Dashboard.TabTextHeightShaddow - 55);
        
        /// <summary>
        /// Main tab text at (931, 365) with its _White partner at (933, 365): the same 2-pixel
        /// horizontal shift that the Shaddow fields define.
        /// </summary>
        public static Vector2 TabTextPosition = new Vector2(Dashboard.TabTextWidth, Dashboard.TabTextHeight);
        public static Vector2 TabTextPosition_White = new Vector2(Dashboard.TabTextWidthShaddow, Dashboard.TabTextHeightShaddow);

        /// <summary>
        /// Second column: (931 + 160, 365) = (1091, 365), and (1093, 365) for the _White partner.
        /// </summary>
        public static Vector2 TabTextPositionCol2 = new Vector2(Dashboard.TabTextWidth + Dashboard.TabTextSpacer, Dashboard.TabTextHeight);
        public static Vector2 TabTextPositionCol2_White = new Vector2(Dashboard.TabTextWidthShaddow + Dashboard.TabTextSpacer, Dashboard.TabTextHeightShaddow);

        public static int lowerText = 10;
        /// <summary>
        /// Holds the same coordinates as TabTextPosition, (931, 365). Like the other L variants
        /// here, it is built from the same inputs as its unsuffixed counterpart and ends up equal
        /// to it.
        /// </summary>
        public static Vector2 TabTextPositionL = Dashboard.TabTextPosition;
        public static Vector2 TabTextPosition_WhiteL = new Vector2(Dashboard.TabTextWidthShaddow, Dashboard.TabTextHeightShaddow);

        public static Vector2 TabTextPositionCol2L = new Vector2(Dashboard.TabTextWidth + Dashboard.TabTextSpacer, Dashboard.TabTextHeight);
        public static Vector2 TabTextPositionCol2_WhiteL = new Vector2(Dashboard.TabTextWidthShaddow + Dashboard.TabTextSpacer, Dashboard.TabTextHeightShaddow);

        /// <summary>
        /// 915 - 9 = 906 is the left edge shared by all the highlighter rows and targeting text
        /// positions below.
        /// </summary>
        static int TabTextHighlightWidth = width - 9;

        /// <summary>
        /// Title highlighter at (900 + 14, 275 + 35) = (914, 310).
        /// </summary>
        public static Vector2 TabRectHighlighterTitle = new Vector2(Dashboard.TabsWidth + 14, Dashboard.TabsHeight + 35);
        /// <summary>
        /// The six option rows are spaced 27 pixels apart, starting at the tab text height: y =
        /// 365, 392, 419, 446, 473 and 500, all at x 906.
        /// </summary>
        public static Vector2 TabRectHighlighter0 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight);
        public static Vector2 TabRectHighlighter1 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 27);
        public static Vector2 TabRectHighlighter2 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 54);
        public static Vector2 TabRectHighlighter3 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 81);
        public static Vector2 TabRectHighlighter4 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 108);
        public static Vector2 TabRectHighlighter5 = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 135);

        /// <summary>
        /// (906, 545) is 180 pixels below the tab text. The one-line and three-line variants sit 15
        /// pixels further right, at (921, 615) and (921, 555).
        /// </summary>
        public static Vector2 targetingTextPos = new Vector2(Dashboard.TabTextHighlightWidth, Dashboard.TabTextHeight + 180);
        public static Vector2 targetingTextFont1Line = new Vector2(Dashboard.TabTextHighlightWidth + 15, Dashboard.TabTextHeight + 250);
        public static Vector2 targetingTextFont3Line = new Vector2(Dashboard.TabTextHighlightWidth + 15, Dashboard.TabTextHeight + 190);

        /// <summary>
        /// All three palette colours have alpha 255, so they are fully opaque.
        /// </summary>
        public static readonly Color ColorHornSwaggle_White = new Color(255, 248, 250, 255);
        public static readonly Color ColorHornSwaggle_Pink = new Color(255, 167, 170, 255);
        public static readonly Color ColorHornSwaggle_DarkRed = new Color(255, 74, 100, 255);
        
        public static Color TabHelpTextColor = Color.Beige;
        public static Color TopLevelColor = Color.White;

        /// <summary>
        /// Alpha 110 out of 255 makes these roughly 43 percent opaque.
        /// </summary>
        public static Color ColorAlphaLightBlue = new Color(173, 216, 230, 110);
        public static Color ColorAlphaWhite = new Color(255, 255, 255, 110);
        public static Color ColortabBrown = new Color(90, 61, 28, 255);
        public static Color ColorNoTargetModes = new Color(157, 146, 117, 255);

        /// <summary>
        /// Copies the pink palette colour at initialisation. Pink must stay declared above this
        /// line, or the copy would be taken from a default, fully transparent black.
        /// </summary>
        public static Color ColorTabsRed = ColorHornSwaggle_Pink;
        public static Color ColorTabs = Color.Beige;
        /// <summary>
        /// Grey at alpha 90 (about 35 percent). ColorPink on the next line is a lighter pink than
        /// the palette pink, at alpha 150.
        /// </summary>
        public static Color ColorTrans = new Color(110, 110, 110, 90);
        public static Color ColorPink = new Color(255, 192, 203, 150);

        /// <summary>
        /// Both tool-box colours use alpha 128, about half transparent. The edge colour is the
        /// darker of the two.
        /// </summary>
        public static Color ColorToolBack = new Color(48, 150, 139, 128);
        public static Color ColorToolBackEdge = new Color(42, 82, 88, 128);

        public static Color ScopeRed = Color.Red;
        /// <summary>
        /// All four channels are zero, so this colour is fully transparent.
        /// </summary>
        public static Color ScopeTrans = new Color(0, 0, 0, 0);

        /// <summary>
        /// Mid grey at alpha 120, a little under half opaque.
        /// </summary>
        public static Color ColorWaveDeploying = new Color(120,120,120,120);

        public static Color ColorStartButton = Color.White;

        /// <summary>
        /// Black at alpha 180, about 70 percent opaque.
        /// </summary>
        public static Color ColorButtonBackground = new Color(0, 0, 0, 180);

#region // Actor Attributes


#region // Turrets
    // <---- Actor base tower  ->
        public static ActorAttributes baseTowerActorAttr;
    // <---- Actor floater ->
        public static ActorAttributes floaterMActorAttr;

        /// <summary>
        /// Shared scratch record for InitialiseActorGameplayParameters and SetScope. Each turret
        /// block loads a record into it, fills it, and assigns it back to the turret's own field.
        /// Between blocks and after the method returns, it still holds the last turret configured.
        /// </summary>
        public static ActorAttributes nextActorAttr;

    // <---- Actor Turret 1 (Gun) ->
        public static ActorAttributes gunActorAttr;
    // <---- Actor Turret 2 (Basic) ->
        public static ActorAttributes bunnicleActorAttr;

// top end of cannon tress
    // <---- Actor Turret 3 (Cannon) ->
        public static ActorAttributes cannonActorAttr;
    // <---- Actor Turret 4 (Crows Nest) ->
        public static ActorAttributes crowsNestActorAttr;
    // <---- Actor Turret 4 (Cutlass) ->
        public static ActorAttributes cutlassActorAttr;

// top end of Gun tress
    // <---- Actor Turret 5 (Double Gun) ->
        public static ActorAttributes doubleGunActorAttr;
    // <---- Turret 6 (Double Cannon) ->
        public static ActorAttributes doubleCannonActorAttr;

//  Bunnacle trees

    // <---- Actor Baffle Turret (TRAILING BUNNICLE) ->
        public static ActorAttributes futtockShroudActorAttr;
        /// <summary>
        /// Per-level baffle tuning for the futtock shroud, kept in a separate record. Its arrays
        /// are allocated and filled directly on this static field rather than through
        /// nextActorAttr.
        /// </summary>
        public static BaffleBallAttributes futtockShroudBaffleAttr;

    // <---- Actor Turret 7 (Jolly Roger) ->
        public static ActorAttributes jollyRogerActorAttr;
    // <---- ACtor Turret 8 (Pointer) ->
        public static ActorAttributes parleeActorAttr;
    // <---- Actor Turret 9 (Voodoo) ->
        public static ActorAttributes voodooActorAttr;
    #endregion

    #region // Projectiles 
    // <---- Projectile Turrets Ball ->
        public static ActorAttributes ballActorAttr;
        public static ActorAttributes bulletActorAttr;
    #endregion

    #region // Enemys 
    // <---- Enemy Enem1 (Book) ->
        public static ActorAttributes daveyJonesActorAttr;
    // <---- Enemy Enem2 (Book) ->
        public static ActorAttributes drivelSwiggerActorAttr;
    // <---- Enemy Enem3 (Book) -/->
        public static ActorAttributes freeBooterActorAttr;
    // <---- Enemy Enem4 (Farrow) ->
        public static ActorAttributes jackTarActorAttr;
    // <---- Enemy Enem5 (Flux) ->
        public static ActorAttributes landLubberActorAttr;
    // <---- Enemy Enem6 (Cal-Should-Drill) ->
        public static ActorAttributes powderMonkeyActorAttr;
    #endregion        


        #region // Static Actor Values
        /// <summary>
        /// Fills every actor record first and builds the help strings last. The order matters
        /// because the turret help texts format in each turret's actorCost, so a string built
        /// before its cost is set would show the old value. Each call allocates fresh arrays, so
        /// any array reference taken from an earlier call keeps its earlier contents.
        /// </summary>
        public static void InitialiseActorGameplayParameters()
        {

#region // Turrets
            // <--- Tower base tower ->
            baseTowerActorAttr.actorCost = 1;
            
            // <--- Tower floater ->
            Dashboard.floaterMActorAttr.actorCost = 20;

            
            // <--- Turret 1 (Gun)    ###########################################################################################
            nextActorAttr = gunActorAttr;
            // Every per-level array in this block is sized from maxLevels, but SetScope always
            // writes six entries and the block fills indices 0 to 5 by hand. This value must
            // therefore stay at least 6; a smaller value throws IndexOutOfRangeException.
            nextActorAttr.maxLevels = 6;

            // New arrays replace whatever the record held before, so no per-level value carries
            // over from an earlier call.
            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            
            // 8 is the figure HelpGun prints as its cost. The Twin Gun's 16 further down is
            // exactly double it.
            nextActorAttr.actorCost = 8;
            nextActorAttr.actorStartHealth = 100;
            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;
            
            
            // Gun upgrade costs climb 8, 8, 16 and then jump to 90, 110 and 130. The six entries
            // add up to 362.
            nextActorAttr.actorUpgradeCostToLevel[0] = 08;
            nextActorAttr.actorUpgradeCostToLevel[1] = 08;
            nextActorAttr.actorUpgradeCostToLevel[2] = 16;
            nextActorAttr.actorUpgradeCostToLevel[3] = 90;
            nextActorAttr.actorUpgradeCostToLevel[4] = 110;
            nextActorAttr.actorUpgradeCostToLevel[5] = 130;
            
            // Entry 0 is 0 and the rest rise to 350. Entries 4 and 5 are equal.
            nextActorAttr.actorMoneyEarnedForLevel[0] = 00;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 70;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 350;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 350;

            // Every entry after the first is 10, while entry 0 is 0.
            nextActorAttr.actorKillCount[0] = 00;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 10;
            nextActorAttr.actorKillCount[5] = 10;
            
            // The power factor runs from 1.0 at entry 0 to 5.0 at entry 5. The same six-step curve
            // is reused by the cannon, crow's nest, cutlass, twin gun and twin cannon blocks.
            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;
            
            // Damage doubles at each entry from 15 up to 240, then jumps to 500 at entry 5.
            nextActorAttr.actorFireDamage[0] = 15;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 60;
            nextActorAttr.actorFireDamage[3] = 120;
            nextActorAttr.actorFireDamage[4] = 240;
            nextActorAttr.actorFireDamage[5] = 500;

            // SetScope must come after the actorFireRange and actorScope arrays above are
            // allocated. This call gives the gun small range for entries 0 to 2 and medium range
            // for entries 3 to 5.
            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium);
            
            // 0.46 for the first three entries and 0.50 for the last three.
            nextActorAttr.actorFireRate[0] = 0.46f;
            nextActorAttr.actorFireRate[1] = 0.46f;
            nextActorAttr.actorFireRate[2] = 0.46f;
            nextActorAttr.actorFireRate[3] = 0.50f;
            nextActorAttr.actorFireRate[4] = 0.50f;
            nextActorAttr.actorFireRate[5] = 0.50f;
            
            // Turn-rate cap of 4.5 for entries 0 to 3, rising to 5.0 and then 6.0.
            nextActorAttr.actorMaxAngularSpeed[0] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[1] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[2] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[3] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[4] = 5.0F;
            nextActorAttr.actorMaxAngularSpeed[5] = 6.0F;
            
            // Muzzle velocity goes 180, 180, 200, 300, 400, 400.
            nextActorAttr.actorFireMuzzleVelocity[0] = 180;
            nextActorAttr.actorFireMuzzleVelocity[1] = 180;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200; 
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400; 
            nextActorAttr.actorFireMuzzleVelocity[5] = 400; 

            // Publishes the finished gun record. The scratch field keeps this value until the next
            // block reloads it.
            Dashboard.gunActorAttr = nextActorAttr;


            // <--- Turret 2 (Basic)    ###########################################################################################
            nextActorAttr = bunnicleActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];
            // Only this block and the futtock shroud block allocate the two payload arrays.
            nextActorAttr.actorFirePayloadDuration = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFirePayloadMagnitude = new float[nextActorAttr.maxLevels];

            
            // 3 * 5 = 15, the figure HelpBunnicle shows on its cost line.
            nextActorAttr.actorCost = 3 * 5;

            nextActorAttr.actorStartHealth = 100;
            
            // A single area radius applies to every level. It is not a per-level array.
            nextActorAttr.actorFireAreaEffectRadius = 35;
            
            // Payload duration steps up in pairs: 8, 8, 10, 10, 12, 12.
            nextActorAttr.actorFirePayloadDuration[0] = 8.0f;
            nextActorAttr.actorFirePayloadDuration[1] = 8.0f;
            nextActorAttr.actorFirePayloadDuration[2] = 10.0f;
            nextActorAttr.actorFirePayloadDuration[3] = 10.0f;
            nextActorAttr.actorFirePayloadDuration[4] = 12.0f;
            nextActorAttr.actorFirePayloadDuration[5] = 12.0f;
            
            // Payload magnitude rises 7, 15, 20, 25, 30, 35.
            nextActorAttr.actorFirePayloadMagnitude[0] = 7;
            nextActorAttr.actorFirePayloadMagnitude[1] = 15;
            nextActorAttr.actorFirePayloadMagnitude[2] = 20;
            nextActorAttr.actorFirePayloadMagnitude[3] = 25;
            nextActorAttr.actorFirePayloadMagnitude[4] = 30;
            nextActorAttr.actorFirePayloadMagnitude[5] = 35;
            
            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;
            
            // Upgrade costs stay at 40 for four entries, then 50.
            nextActorAttr.actorUpgradeCostToLevel[0] = 40;
            nextActorAttr.actorUpgradeCostToLevel[1] = 40;
            nextActorAttr.actorUpgradeCostToLevel[2] = 40;
            nextActorAttr.actorUpgradeCostToLevel[3] = 40;
            nextActorAttr.actorUpgradeCostToLevel[4] = 50;
            nextActorAttr.actorUpgradeCostToLevel[5] = 50;
            
            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 400;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 600;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 1000;

            // The kill counts 3, 10, 10, 10, 20, 20 are also used by the crow's nest, twin cannon,
            // futtock shroud and Jolly Roger blocks.
            nextActorAttr.actorKillCount[0] = 3;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;
            
            // A flatter power curve than the gun's: 1.0 rising to 2.2. The futtock shroud, Jolly
            // Roger, parlee and voodoo blocks reuse it.
            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.1f;
            nextActorAttr.actorTurretPowerFactor[2] = 1.2f;
            nextActorAttr.actorTurretPowerFactor[3] = 1.3f;
            nextActorAttr.actorTurretPowerFactor[4] = 1.7f;
            nextActorAttr.actorTurretPowerFactor[5] = 2.2f;
            
            nextActorAttr.actorFireDamage[0] = 10;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 75;
            nextActorAttr.actorFireDamage[3] = 100;
            nextActorAttr.actorFireDamage[4] = 125;
            nextActorAttr.actorFireDamage[5] = 150;

            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium);

            nextActorAttr.actorFireRate[0] = 0.2f;
            nextActorAttr.actorFireRate[1] = 0.2f;
            nextActorAttr.actorFireRate[2] = 0.2f;
            nextActorAttr.actorFireRate[3] = 0.2f;
            nextActorAttr.actorFireRate[4] = 0.2f;
            // The rate is 0.2 for every entry except the last, which is 0.25.
            nextActorAttr.actorFireRate[5] = 0.25f;
           
            nextActorAttr.actorMaxAngularSpeed[0] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[1] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[2] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[3] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[4] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[5] = 5.0F;
            
            nextActorAttr.actorFireMuzzleVelocity[0] = 200;
            nextActorAttr.actorFireMuzzleVelocity[1] = 200;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 200;
            nextActorAttr.actorFireMuzzleVelocity[4] = 200;
            nextActorAttr.actorFireMuzzleVelocity[5] = 200;

            Dashboard.bunnicleActorAttr = nextActorAttr;


            // <--- Turret 3 (Cannon)    ###########################################################################################
            nextActorAttr = cannonActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            // 12 appears as the Cannon's help-text cost. The twin cannon's 24 below is exactly
            // double it.
            nextActorAttr.actorCost = 12;

            nextActorAttr.actorStartHealth = 100;

            // Smaller area radius than the bunnicle's 35.
            nextActorAttr.actorFireAreaEffectRadius = 25;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            // Upgrade costs: 12, 12, 35, then 120, 140, 170.
            nextActorAttr.actorUpgradeCostToLevel[0] = 12;
            nextActorAttr.actorUpgradeCostToLevel[1] = 12;
            nextActorAttr.actorUpgradeCostToLevel[2] = 35; 
            nextActorAttr.actorUpgradeCostToLevel[3] = 120;
            nextActorAttr.actorUpgradeCostToLevel[4] = 140;
            nextActorAttr.actorUpgradeCostToLevel[5] = 170;

            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 400;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 600;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 1000;

            nextActorAttr.actorKillCount[0] = 2;
            nextActorAttr.actorKillCount[1] = 2;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;

            // Damage 150, 300, 400, 1000, 1900, 3000. This is much higher per shot than the gun,
            // and it pairs with the far lower fire rate below.
            nextActorAttr.actorFireDamage[0] = 150;
            nextActorAttr.actorFireDamage[1] = 300;
            nextActorAttr.actorFireDamage[2] = 400;
            nextActorAttr.actorFireDamage[3] = 1000;
            nextActorAttr.actorFireDamage[4] = 1900;
            nextActorAttr.actorFireDamage[5] = 3000;

            // Range steps through small, small, medium, medium-large, medium-large and large. The
            // twin cannon uses the same progression.
            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeLarge);

            // 0.07 per entry except 0.09 at entry 5, against the gun's 0.46 to 0.50.
            nextActorAttr.actorFireRate[0] = 0.07f;
            nextActorAttr.actorFireRate[1] = 0.07f;
            nextActorAttr.actorFireRate[2] = 0.07f;
            nextActorAttr.actorFireRate[3] = 0.07f;
            nextActorAttr.actorFireRate[4] = 0.07f;
            nextActorAttr.actorFireRate[5] = 0.09f;

            // The turn-rate cap climbs 2.2, 2.4, 2.6, 2.6, 2.8, 3.0. The crow's nest uses the same
            // values.
            nextActorAttr.actorMaxAngularSpeed[0] = 2.2F;
            nextActorAttr.actorMaxAngularSpeed[1] = 2.4F;
            nextActorAttr.actorMaxAngularSpeed[2] = 2.6F;
            nextActorAttr.actorMaxAngularSpeed[3] = 2.6F;
            nextActorAttr.actorMaxAngularSpeed[4] = 2.8F;
            nextActorAttr.actorMaxAngularSpeed[5] = 3.0F;

            // Muzzle velocity rises in steps from 100 to 500.
            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            Dashboard.cannonActorAttr = nextActorAttr;


            // <--- Turret 4 (Crows Nest)    ###########################################################################################
            nextActorAttr = crowsNestActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            // 16 is shown in HelpCrowsNest's cost line.
            nextActorAttr.actorCost = 16;

            nextActorAttr.actorStartHealth = 100;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            // Upgrade costs 16, 16, 65, 130, 265, 360 make this the steepest final step of the
            // turrets here.
            nextActorAttr.actorUpgradeCostToLevel[0] = 16;
            nextActorAttr.actorUpgradeCostToLevel[1] = 16;
            nextActorAttr.actorUpgradeCostToLevel[2] = 65;
            nextActorAttr.actorUpgradeCostToLevel[3] = 130;
            nextActorAttr.actorUpgradeCostToLevel[4] = 265;
            nextActorAttr.actorUpgradeCostToLevel[5] = 360;

            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 400;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 600;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 1000;

            nextActorAttr.actorKillCount[0] = 3;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;

            nextActorAttr.actorFireDamage[0] = 20;
            nextActorAttr.actorFireDamage[1] = 35;
            nextActorAttr.actorFireDamage[2] = 160;
            // Copies entry 2, so entries 2 and 3 are both 160. This line has to stay after entry 2
            // is assigned, or it would copy the array's default of 0.
            nextActorAttr.actorFireDamage[3] = nextActorAttr.actorFireDamage[2];
            nextActorAttr.actorFireDamage[4] = 333;
            nextActorAttr.actorFireDamage[5] = 666;

            // The only range progression here that reaches the two largest scopes: medium,
            // medium-large, medium-large, large, extra-large, extra-extra-large.
            SetScope(0, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeLarge, RangeAndScopeID.scopeXLarge, RangeAndScopeID.scopeXXLarge);

            // 0.33, 0.33, then 0.45 and 0.55 for the last three entries.
            nextActorAttr.actorFireRate[0] = 0.33f;
            nextActorAttr.actorFireRate[1] = 0.33f;
            nextActorAttr.actorFireRate[2] = 0.45f;
            nextActorAttr.actorFireRate[3] = 0.55f;
            nextActorAttr.actorFireRate[4] = 0.55f;
            nextActorAttr.actorFireRate[5] = 0.55f;

            nextActorAttr.actorMaxAngularSpeed[0] = 2.2F;
            nextActorAttr.actorMaxAngularSpeed[1] = 2.4F;
            nextActorAttr.actorMaxAngularSpeed[2] = 2.6F;
            nextActorAttr.actorMaxAngularSpeed[3] = 2.6F;
            nextActorAttr.actorMaxAngularSpeed[4] = 2.8F;
            nextActorAttr.actorMaxAngularSpeed[5] = 3.0F;

            // Muzzle velocity runs 300 to 600, higher than the cannon's at every entry.
            nextActorAttr.actorFireMuzzleVelocity[0] = 300;
            nextActorAttr.actorFireMuzzleVelocity[1] = 350;
            nextActorAttr.actorFireMuzzleVelocity[2] = 400;
            nextActorAttr.actorFireMuzzleVelocity[3] = 400;
            nextActorAttr.actorFireMuzzleVelocity[4] = 500;
            nextActorAttr.actorFireMuzzleVelocity[5] = 600;

            Dashboard.crowsNestActorAttr = nextActorAttr;


            // <--- Turret 5 (Cutlass)    ###########################################################################################
            nextActorAttr = cutlassActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            // 25 * 3 + 15 = 90. This is the largest build cost set in this method, and HelpCutlass
            // prints it.
            nextActorAttr.actorCost = 25 * 3 + 15;

            // 90 starting health. Every other turret in this method starts at 100.
            nextActorAttr.actorStartHealth = 90;

            // Area radius 40.
            nextActorAttr.actorFireAreaEffectRadius = 40;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            // Upgrade costs 90, 110, 140, 150, 175, 260. The first entry equals the build cost.
            nextActorAttr.actorUpgradeCostToLevel[0] = 90;  
            nextActorAttr.actorUpgradeCostToLevel[1] = 110; 
            nextActorAttr.actorUpgradeCostToLevel[2] = 140;
            nextActorAttr.actorUpgradeCostToLevel[3] = 150;
            nextActorAttr.actorUpgradeCostToLevel[4] = 175;
            nextActorAttr.actorUpgradeCostToLevel[5] = 260;

            // Money earned 100, 200, 200, 200, 300, 500.
            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 500;

            // The kill count is 9 for the first four entries and 20 for the last two.
            nextActorAttr.actorKillCount[0] = 9;
            nextActorAttr.actorKillCount[1] = 9;
            nextActorAttr.actorKillCount[2] = 9;
            nextActorAttr.actorKillCount[3] = 9;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;

            nextActorAttr.actorFireDamage[0] = 16;
            nextActorAttr.actorFireDamage[1] = 35;
            nextActorAttr.actorFireDamage[2] = 60;
            nextActorAttr.actorFireDamage[3] = 90;
            nextActorAttr.actorFireDamage[4] = 130;
            nextActorAttr.actorFireDamage[5] = 240;

            // Small range at every entry, so the scope art never changes with level.
            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall);

            // A constant 2.00 at every entry, the highest fire rate set in this method.
            nextActorAttr.actorFireRate[0] = 2.00f;
            nextActorAttr.actorFireRate[1] = 2.00f;
            nextActorAttr.actorFireRate[2] = 2.00f;
            nextActorAttr.actorFireRate[3] = 2.00f;
            nextActorAttr.actorFireRate[4] = 2.00f;
            nextActorAttr.actorFireRate[5] = 2.00f;

            // Every entry is zero, as is the muzzle velocity below.
            nextActorAttr.actorMaxAngularSpeed[0] = 0.0F;
            nextActorAttr.actorMaxAngularSpeed[1] = 0.0F;
            nextActorAttr.actorMaxAngularSpeed[2] = 0.0F;
            nextActorAttr.actorMaxAngularSpeed[3] = 0.0F;
            nextActorAttr.actorMaxAngularSpeed[4] = 0.0F;
            nextActorAttr.actorMaxAngularSpeed[5] = 0.0F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 0;
            nextActorAttr.actorFireMuzzleVelocity[1] = 0;
            nextActorAttr.actorFireMuzzleVelocity[2] = 0;
            nextActorAttr.actorFireMuzzleVelocity[3] = 0;
            nextActorAttr.actorFireMuzzleVelocity[4] = 0;
            nextActorAttr.actorFireMuzzleVelocity[5] = 0;

            Dashboard.cutlassActorAttr = nextActorAttr;

            // <--- Turret 6 (Double Gun)    ###########################################################################################
            nextActorAttr = doubleGunActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            
            // 8 * 2 = 16, double the single gun's cost, which matches what HelpDoubleGun says.
            nextActorAttr.actorCost = 8 * 2;

            nextActorAttr.actorStartHealth = 100;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            nextActorAttr.actorUpgradeCostToLevel[0] = 16;
            nextActorAttr.actorUpgradeCostToLevel[1] = 16;
            nextActorAttr.actorUpgradeCostToLevel[2] = 75;
            nextActorAttr.actorUpgradeCostToLevel[3] = 160;
            nextActorAttr.actorUpgradeCostToLevel[4] = 240;
            nextActorAttr.actorUpgradeCostToLevel[5] = 400;

            // Money earned 0, 80, 200, 350, 500, 600. Entry 0 is zero, as with the single gun.
            nextActorAttr.actorMoneyEarnedForLevel[0] = 0;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 80;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 350;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 500;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 600;

            // 0 at entry 0 and 14 for every later entry.
            nextActorAttr.actorKillCount[0] = 0;
            nextActorAttr.actorKillCount[1] = 14;
            nextActorAttr.actorKillCount[2] = 14;
            nextActorAttr.actorKillCount[3] = 14;
            nextActorAttr.actorKillCount[4] = 14;
            nextActorAttr.actorKillCount[5] = 14;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;
            
            // Damage roughly doubles each step: 14, 28, 56, 115, 230, then 500.
            nextActorAttr.actorFireDamage[0] = 14;
            nextActorAttr.actorFireDamage[1] = 28;
            nextActorAttr.actorFireDamage[2] = 56;
            nextActorAttr.actorFireDamage[3] = 115;
            nextActorAttr.actorFireDamage[4] = 230;
            nextActorAttr.actorFireDamage[5] = 500;

            // Range progression: small, small, medium, then medium-large for the last three
            // entries.
            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeMediumLarge);

            nextActorAttr.actorFireRate[0] = 0.46f;
            nextActorAttr.actorFireRate[1] = 0.46f;
            nextActorAttr.actorFireRate[2] = 0.46f;
            nextActorAttr.actorFireRate[3] = 0.46f;
            nextActorAttr.actorFireRate[4] = 0.46f;
            nextActorAttr.actorFireRate[5] = 0.50f;

            nextActorAttr.actorMaxAngularSpeed[0] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[1] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[2] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[3] = 4.5F;
            nextActorAttr.actorMaxAngularSpeed[4] = 5.0F;
            // Same cap curve as the gun up to entry 4, but 5.5 rather than 6.0 at entry 5.
            nextActorAttr.actorMaxAngularSpeed[5] = 5.5F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 180;
            nextActorAttr.actorFireMuzzleVelocity[1] = 180;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200; 
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400; 
            nextActorAttr.actorFireMuzzleVelocity[5] = 400; 

            Dashboard.doubleGunActorAttr = nextActorAttr;

            // <--- Turret 7 (Double Cannon)    ###########################################################################################
            nextActorAttr = doubleCannonActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];
            
            // 24 is twice the cannon's 12.
            nextActorAttr.actorCost = 24;

            nextActorAttr.actorStartHealth = 100;

            // Area radius 30, between the cannon's 25 and the bunnicle's 35.
            nextActorAttr.actorFireAreaEffectRadius = 30;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            // Reads actorCost, so this entry tracks the build cost (24 now). It has to stay after
            // the cost assignment; placed earlier, it would read whatever cost the record held
            // before.
            nextActorAttr.actorUpgradeCostToLevel[0] = nextActorAttr.actorCost;
            nextActorAttr.actorUpgradeCostToLevel[1] = 24;
            nextActorAttr.actorUpgradeCostToLevel[2] = 70;
            nextActorAttr.actorUpgradeCostToLevel[3] = 240;
            nextActorAttr.actorUpgradeCostToLevel[4] = 280;
            nextActorAttr.actorUpgradeCostToLevel[5] = 340;

            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 350;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 400;

            nextActorAttr.actorKillCount[0] = 3;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.5f;
            nextActorAttr.actorTurretPowerFactor[2] = 2.0f;
            nextActorAttr.actorTurretPowerFactor[3] = 2.6f;
            nextActorAttr.actorTurretPowerFactor[4] = 3.3f;
            nextActorAttr.actorTurretPowerFactor[5] = 5.0f;

            // Damage 400, 750, 1000, 1300, 1900, 2200. This starts higher than the cannon but ends
            // below the cannon's 3000 at entry 5.
            nextActorAttr.actorFireDamage[0] = 400;
            nextActorAttr.actorFireDamage[1] = 750;
            nextActorAttr.actorFireDamage[2] = 1000;
            nextActorAttr.actorFireDamage[3] = 1300;
            nextActorAttr.actorFireDamage[4] = 1900;
            nextActorAttr.actorFireDamage[5] = 2200;

            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeMediumLarge, RangeAndScopeID.scopeLarge);

            nextActorAttr.actorFireRate[0] = 0.07f;
            nextActorAttr.actorFireRate[1] = 0.07f;
            nextActorAttr.actorFireRate[2] = 0.07f;
            nextActorAttr.actorFireRate[3] = 0.07f;
            nextActorAttr.actorFireRate[4] = 0.07f;
            nextActorAttr.actorFireRate[5] = 0.09f;

            // Slowest start of the aiming turrets: 0.8 rising to 3.0.
            nextActorAttr.actorMaxAngularSpeed[0] = 0.8F;
            nextActorAttr.actorMaxAngularSpeed[1] = 1.1F;
            nextActorAttr.actorMaxAngularSpeed[2] = 2.0F;
            nextActorAttr.actorMaxAngularSpeed[3] = 2.5F;
            nextActorAttr.actorMaxAngularSpeed[4] = 2.8F;
            nextActorAttr.actorMaxAngularSpeed[5] = 3.0F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            Dashboard.doubleCannonActorAttr = nextActorAttr;

            // <--- Turret 8 (Bunnacle) ###############################################################

            nextActorAttr = futtockShroudActorAttr;

            // Each turret block reassigns nextActorAttr before setting this. The baffle arrays
            // after this block also size themselves from this value.
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];
            // Payload duration and magnitude arrays are allocated here, as in the bunnicle block.
            nextActorAttr.actorFirePayloadDuration = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFirePayloadMagnitude = new float[nextActorAttr.maxLevels];

            // 10, which HelpFuttockShround prints as the cost.
            nextActorAttr.actorCost = 10;

            nextActorAttr.actorStartHealth = 100;

            // Area radius 60. Among the turrets here, only the Jolly Roger's is larger.
            nextActorAttr.actorFireAreaEffectRadius = 60;

            // The same duration steps as the bunnicle: 8, 8, 10, 10, 12, 12.
            nextActorAttr.actorFirePayloadDuration[0] = 8.0f;
            nextActorAttr.actorFirePayloadDuration[1] = 8.0f;
            nextActorAttr.actorFirePayloadDuration[2] = 10.0f;
            nextActorAttr.actorFirePayloadDuration[3] = 10.0f;
            nextActorAttr.actorFirePayloadDuration[4] = 12.0f;
            nextActorAttr.actorFirePayloadDuration[5] = 12.0f;
            
            // Magnitude 40, 50, 50, 60, 60, 70, well above the bunnicle's 7 to 35.
            nextActorAttr.actorFirePayloadMagnitude[0] = 40;
            nextActorAttr.actorFirePayloadMagnitude[1] = 50;
            nextActorAttr.actorFirePayloadMagnitude[2] = 50;
            nextActorAttr.actorFirePayloadMagnitude[3] = 60;
            nextActorAttr.actorFirePayloadMagnitude[4] = 60;
            nextActorAttr.actorFirePayloadMagnitude[5] = 70;
            
            nextActorAttr.actorCanBeSupportedByAJollyRoger = true;

            // Upgrade costs 10, 25, 35, then 75 for the last three entries.
            nextActorAttr.actorUpgradeCostToLevel[0] = 10;
            nextActorAttr.actorUpgradeCostToLevel[1] = 25;
            nextActorAttr.actorUpgradeCostToLevel[2] = 35;
            nextActorAttr.actorUpgradeCostToLevel[3] = 75;
            nextActorAttr.actorUpgradeCostToLevel[4] = 75;
            nextActorAttr.actorUpgradeCostToLevel[5] = 75;

            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 400;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 600;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 1000;

            nextActorAttr.actorKillCount[0] = 3;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.1f;
            nextActorAttr.actorTurretPowerFactor[2] = 1.2f;
            nextActorAttr.actorTurretPowerFactor[3] = 1.3f;
            nextActorAttr.actorTurretPowerFactor[4] = 1.7f;
            nextActorAttr.actorTurretPowerFactor[5] = 2.2f;

            // Damage plateaus at 75 from entry 2 onward.
            nextActorAttr.actorFireDamage[0] = 10;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 75;
            nextActorAttr.actorFireDamage[3] = 75;
            nextActorAttr.actorFireDamage[4] = 75;
            nextActorAttr.actorFireDamage[5] = 75;
            
            // Small range for entries 0 to 2 and medium for 3 to 5, like the gun and bunnicle.
            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium, RangeAndScopeID.scopeMedium);

            // A constant 0.25 at every entry.
            nextActorAttr.actorFireRate[0] = 0.25f;
            nextActorAttr.actorFireRate[1] = 0.25f;
            nextActorAttr.actorFireRate[2] = 0.25f;
            nextActorAttr.actorFireRate[3] = 0.25f;
            nextActorAttr.actorFireRate[4] = 0.25f;
            nextActorAttr.actorFireRate[5] = 0.25f;

            nextActorAttr.actorMaxAngularSpeed[0] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[1] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[2] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[3] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[4] = 4.0F;
            nextActorAttr.actorMaxAngularSpeed[5] = 5.0F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            // Publishes the futtock shroud record. nextActorAttr still holds it for the baffle
            // arrays that follow.
            Dashboard.futtockShroudActorAttr = nextActorAttr;

            // This is being stored in a different way, because it is such a complex attribute
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime = new float[nextActorAttr.maxLevels];
            // All seven baffle arrays take their length from nextActorAttr.maxLevels, which is
            // still the futtock shroud's 6 at this point. If these lines moved after the Jolly
            // Roger block starts, they would be sized from that turret's record instead.
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime = new float[nextActorAttr.maxLevels];

            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed = new float[nextActorAttr.maxLevels];
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed = new float[nextActorAttr.maxLevels];
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime = new float[nextActorAttr.maxLevels];
            
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup = new float[nextActorAttr.maxLevels];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup = new float[nextActorAttr.maxLevels];

            // The upper freeze time grows 10, 12, 15, 19, 24, 30.
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[0] = 10.0f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[1] = 12.0f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[2] = 15.0f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[3] = 19.0f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[4] = 24.0f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[5] = 30.0f;

            // The lower freeze time is 4 at entry 0 and 5 at every later entry, so it stays below
            // the matching upper bound at every level.
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[0] = 4.0f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[1] = 5.0f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[2] = 5.0f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[3] = 5.0f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[4] = 5.0f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[5] = 5.0f;            

            // Upper speed factor 1.1, 1.15, 1.2, 1.3, 1.4, 2.0.
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[0] = 1.1f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[1] = 1.15f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[2] = 1.2f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[3] = 1.3f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[4] = 1.4f;
            Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[5] = 2.0f;

            // Lower speed factor 0.8, 0.7, 0.6, 0.5, 0.2, then 1.0 at entry 5. At every entry it
            // stays below the upper factor set above.
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[0] = 0.8f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[1] = 0.7f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[2] = 0.6f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[3] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[4] = 0.2f;
            Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[5] = 1.0f;

            // 1.0 for the first five entries and 5.0 at entry 5.
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[0] = 1.0f;
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[1] = 1.0f;
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[2] = 1.0f;
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[3] = 1.0f;
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[4] = 1.0f;
            Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[5] = 5.0f;


            // 0.5 at every entry. The speed-group share is derived from these values below.
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[0] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[1] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[2] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[3] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[4] = 0.5f;
            Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[5] = 0.5f;          

            // Each speed share is the complement of the freeze share (1.0 - 0.5 = 0.5), so the two
            // shares always sum to 1. These lines have to follow the freeze-share assignments,
            // because they read them.
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[0] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[0];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[1] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[1];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[2] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[2];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[3] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[3];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[4] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[4];
            Dashboard.futtockShroudBaffleAttr.actorPercentageInSpeedGroup[5] = 1.0f - Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[5];


            // <--- Turret 9 (Jolly Roger)    ###########################################################################################
            nextActorAttr = jollyRogerActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorKillCount = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];
            // Only this block allocates actorJollyRogerEffect.
            nextActorAttr.actorJollyRogerEffect = new float[nextActorAttr.maxLevels];

            // 8, which HelpJollyRoger prints as its cost.
            nextActorAttr.actorCost = 8;

            nextActorAttr.actorStartHealth = 100;

            // Area radius 70, the largest set in this method.
            nextActorAttr.actorFireAreaEffectRadius = 70;

            nextActorAttr.actorCanBeSupportedByAJollyRoger = false; // never recursivle support yourself!!!!!

            // The effect rises in equal steps of 0.20, from 0.00 at entry 0 to 1.00 at entry 5.
            nextActorAttr.actorJollyRogerEffect[0] = 0.00f;
            nextActorAttr.actorJollyRogerEffect[1] = 0.20f;
            nextActorAttr.actorJollyRogerEffect[2] = 0.40f;
            nextActorAttr.actorJollyRogerEffect[3] = 0.60f;
            nextActorAttr.actorJollyRogerEffect[4] = 0.80f;
            nextActorAttr.actorJollyRogerEffect[5] = 1.00f;

            // 10 for entry 0, then a flat 150 for each later entry.
            nextActorAttr.actorUpgradeCostToLevel[0] = 10;
            nextActorAttr.actorUpgradeCostToLevel[1] = 150;
            nextActorAttr.actorUpgradeCostToLevel[2] = 150;
            nextActorAttr.actorUpgradeCostToLevel[3] = 150;
            nextActorAttr.actorUpgradeCostToLevel[4] = 150;
            nextActorAttr.actorUpgradeCostToLevel[5] = 150;


            nextActorAttr.actorMoneyEarnedForLevel[0] = 100;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 200;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 300;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 400;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 600;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 1000;

            nextActorAttr.actorKillCount[0] = 3;
            nextActorAttr.actorKillCount[1] = 10;
            nextActorAttr.actorKillCount[2] = 10;
            nextActorAttr.actorKillCount[3] = 10;
            nextActorAttr.actorKillCount[4] = 20;
            nextActorAttr.actorKillCount[5] = 20;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.1f;
            nextActorAttr.actorTurretPowerFactor[2] = 1.2f;
            nextActorAttr.actorTurretPowerFactor[3] = 1.3f;
            nextActorAttr.actorTurretPowerFactor[4] = 1.7f;
            nextActorAttr.actorTurretPowerFactor[5] = 2.2f;

            nextActorAttr.actorFireDamage[0] = 10;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 75;
            nextActorAttr.actorFireDamage[3] = 100;
            nextActorAttr.actorFireDamage[4] = 125;
            nextActorAttr.actorFireDamage[5] = 150;

            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall);

            // Fire rate rises by 0.25 per entry, from 0.50 to 1.75. The parlee and voodoo blocks
            // use the same values.
            nextActorAttr.actorFireRate[0] = 0.50f;
            nextActorAttr.actorFireRate[1] = 0.75f;
            nextActorAttr.actorFireRate[2] = 1.00f;
            nextActorAttr.actorFireRate[3] = 1.25f;
            nextActorAttr.actorFireRate[4] = 1.50f;
            nextActorAttr.actorFireRate[5] = 1.75f;

            // Turn-rate cap 0.20, 0.40, 0.60, 0.60, 0.80, 1.00.
            nextActorAttr.actorMaxAngularSpeed[0] = 0.20F;
            nextActorAttr.actorMaxAngularSpeed[1] = 0.40F;
            nextActorAttr.actorMaxAngularSpeed[2] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[3] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[4] = 0.80F;
            nextActorAttr.actorMaxAngularSpeed[5] = 1.00F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            Dashboard.jollyRogerActorAttr = nextActorAttr;


            // <--- Turret 10 (Parlee)    ###########################################################################################
            nextActorAttr = parleeActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            nextActorAttr.actorCost = 10;

            nextActorAttr.actorStartHealth = 100;

            // Area radius 40. Apart from this and the voodoo's radius of 20, the parlee and voodoo
            // blocks assign identical numbers.
            nextActorAttr.actorFireAreaEffectRadius = 40;

            nextActorAttr.actorUpgradeCostToLevel[0] = 10;
            nextActorAttr.actorUpgradeCostToLevel[1] = 25;
            nextActorAttr.actorUpgradeCostToLevel[2] = 35;
            nextActorAttr.actorUpgradeCostToLevel[3] = 75;
            nextActorAttr.actorUpgradeCostToLevel[4] = 100;
            nextActorAttr.actorUpgradeCostToLevel[5] = 200;

            // Money earned 10, 20, 30, 40, 60, 100: one tenth of the 100-to-1000 series used by
            // several other turrets.
            nextActorAttr.actorMoneyEarnedForLevel[0] = 10;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 20;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 30;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 40;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 60;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 100;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.1f;
            nextActorAttr.actorTurretPowerFactor[2] = 1.2f;
            nextActorAttr.actorTurretPowerFactor[3] = 1.3f;
            nextActorAttr.actorTurretPowerFactor[4] = 1.7f;
            nextActorAttr.actorTurretPowerFactor[5] = 2.2f;

            nextActorAttr.actorFireDamage[0] = 10;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 75;
            nextActorAttr.actorFireDamage[3] = 100;
            nextActorAttr.actorFireDamage[4] = 125;
            nextActorAttr.actorFireDamage[5] = 150;

            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall);

            nextActorAttr.actorFireRate[0] = 0.50f;
            nextActorAttr.actorFireRate[1] = 0.75f;
            nextActorAttr.actorFireRate[2] = 1.00f;
            nextActorAttr.actorFireRate[3] = 1.25f;
            nextActorAttr.actorFireRate[4] = 1.50f;
            nextActorAttr.actorFireRate[5] = 1.75f;

            nextActorAttr.actorMaxAngularSpeed[0] = 0.20F;
            nextActorAttr.actorMaxAngularSpeed[1] = 0.40F;
            nextActorAttr.actorMaxAngularSpeed[2] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[3] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[4] = 0.80F;
            nextActorAttr.actorMaxAngularSpeed[5] = 1.00F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            Dashboard.parleeActorAttr = nextActorAttr;


            // <--- Turret 11 (Voodoo)    ###########################################################################################
            nextActorAttr = voodooActorAttr;
            nextActorAttr.maxLevels = 6;

            nextActorAttr.actorMoneyEarnedForLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorTurretPowerFactor = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorUpgradeCostToLevel = new int[nextActorAttr.maxLevels];
            nextActorAttr.actorFireDamage = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRange = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorScope = new ChildTextureID[nextActorAttr.maxLevels];
            nextActorAttr.actorFireRate = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorMaxAngularSpeed = new float[nextActorAttr.maxLevels];
            nextActorAttr.actorFireMuzzleVelocity = new float[nextActorAttr.maxLevels];

            nextActorAttr.actorCost = 10;

            nextActorAttr.actorStartHealth = 100;

            // Area radius 20, half the parlee's.
            nextActorAttr.actorFireAreaEffectRadius = 20;

            nextActorAttr.actorUpgradeCostToLevel[0] = 10;
            nextActorAttr.actorUpgradeCostToLevel[1] = 25;
            nextActorAttr.actorUpgradeCostToLevel[2] = 35;
            nextActorAttr.actorUpgradeCostToLevel[3] = 75;
            nextActorAttr.actorUpgradeCostToLevel[4] = 100;
            nextActorAttr.actorUpgradeCostToLevel[5] = 200;

            nextActorAttr.actorMoneyEarnedForLevel[0] = 10;
            nextActorAttr.actorMoneyEarnedForLevel[1] = 20;
            nextActorAttr.actorMoneyEarnedForLevel[2] = 30;
            nextActorAttr.actorMoneyEarnedForLevel[3] = 40;
            nextActorAttr.actorMoneyEarnedForLevel[4] = 60;
            nextActorAttr.actorMoneyEarnedForLevel[5] = 100;

            nextActorAttr.actorTurretPowerFactor[0] = 1.0f;
            nextActorAttr.actorTurretPowerFactor[1] = 1.1f;
            nextActorAttr.actorTurretPowerFactor[2] = 1.2f;
            nextActorAttr.actorTurretPowerFactor[3] = 1.3f;
            nextActorAttr.actorTurretPowerFactor[4] = 1.7f;
            nextActorAttr.actorTurretPowerFactor[5] = 2.2f;

            nextActorAttr.actorFireDamage[0] = 10;
            nextActorAttr.actorFireDamage[1] = 30;
            nextActorAttr.actorFireDamage[2] = 75;
            nextActorAttr.actorFireDamage[3] = 100;
            nextActorAttr.actorFireDamage[4] = 125;
            nextActorAttr.actorFireDamage[5] = 150;

            SetScope(0, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall, RangeAndScopeID.scopeSmall);

            nextActorAttr.actorFireRate[0] = 0.50f;
            nextActorAttr.actorFireRate[1] = 0.75f;
            nextActorAttr.actorFireRate[2] = 1.00f;
            nextActorAttr.actorFireRate[3] = 1.25f;
            nextActorAttr.actorFireRate[4] = 1.50f;
            nextActorAttr.actorFireRate[5] = 1.75f;

            nextActorAttr.actorMaxAngularSpeed[0] = 0.20F;
            nextActorAttr.actorMaxAngularSpeed[1] = 0.40F;
            nextActorAttr.actorMaxAngularSpeed[2] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[3] = 0.60F;
            nextActorAttr.actorMaxAngularSpeed[4] = 0.80F;
            nextActorAttr.actorMaxAngularSpeed[5] = 1.00F;

            nextActorAttr.actorFireMuzzleVelocity[0] = 100;
            nextActorAttr.actorFireMuzzleVelocity[1] = 150;
            nextActorAttr.actorFireMuzzleVelocity[2] = 200;
            nextActorAttr.actorFireMuzzleVelocity[3] = 300;
            nextActorAttr.actorFireMuzzleVelocity[4] = 400;
            nextActorAttr.actorFireMuzzleVelocity[5] = 500;

            Dashboard.voodooActorAttr = nextActorAttr;
#endregion

#region // Enemys
                        // <--- Book none ->
            freeBooterActorAttr.actorMaxLinearSpeed = 20;
            // Enemy fields are assigned directly on their static records rather than through
            // nextActorAttr. Only the free booter and land lubber get speed, health and reward
            // values in this method.
            freeBooterActorAttr.actorStartHealth = 20;
            freeBooterActorAttr.actorRewardOnEnemyKill = 1;

                        // <--- Farrow none ->
            landLubberActorAttr.actorMaxLinearSpeed = 20;
            // Same speed and health as the free booter (20 each). The kill reward is 50 rather
            // than 1.
            landLubberActorAttr.actorStartHealth = 20;
            landLubberActorAttr.actorRewardOnEnemyKill = 50;
            
            // All six enemy records get zero cold, glue and baffle resistance.
            freeBooterActorAttr.actorResistanceToCold = 0;
            freeBooterActorAttr.actorResistanceToGlue = 0;
            freeBooterActorAttr.actorResistanceToBaffle = 0;
            landLubberActorAttr.actorResistanceToCold = 0;
            landLubberActorAttr.actorResistanceToGlue = 0;
            landLubberActorAttr.actorResistanceToBaffle = 0;
            drivelSwiggerActorAttr.actorResistanceToCold = 0;
            drivelSwiggerActorAttr.actorResistanceToGlue = 0;
            drivelSwiggerActorAttr.actorResistanceToBaffle = 0;
            powderMonkeyActorAttr.actorResistanceToCold = 0;
            powderMonkeyActorAttr.actorResistanceToGlue = 0;
            powderMonkeyActorAttr.actorResistanceToBaffle = 0;
            jackTarActorAttr.actorResistanceToCold = 0;
            jackTarActorAttr.actorResistanceToGlue = 0;
            jackTarActorAttr.actorResistanceToBaffle = 0;
            daveyJonesActorAttr.actorResistanceToCold = 0;
            daveyJonesActorAttr.actorResistanceToGlue = 0;
            daveyJonesActorAttr.actorResistanceToBaffle = 0;
#endregion

#region //help_Text
// TOOL Blocks ##############################################################
            HelpSmallTower = String.Format(
"Cost: 1\n" +
"\n" +
"This is a Small Base\n" +
"Tower.                \n" +
"It is used to build a \n" +
"small foundation that \n" +
"blocks enemies.       \n" +
"Use A to build and B  \n" +
"again to sell.  You   \n" +
"have a limited amount \n" +
"of sells per island.  \n");
            // The cost figures in this text and the small-tower text above are literal text, not
            // read from any attribute record, so they need hand editing if tower costs change.
            // These strings still pass through String.Format, so any literal brace added to them
            // must be doubled, or formatting throws FormatException.
            HelpStandardTower = String.Format(
"Cost: 4\n" +
"\n" +
"This is a Standard    \n" +
"Base Tower.           \n" +
"It is used to build a \n" +
"foundation for a      \n" +
"Turret to go on top.  \n" +
"Use A to build and B  \n" +
"again to sell.  You   \n" +
"have a limited amount \n" +
"of sells per island.  \n");
            // Contains no placeholder, so formatting returns the text unchanged.
            HelpPointer = String.Format(
"This is the Pointer.  \n" +
"                      \n" +
"This works just like a\n" +
"mouse pointer; you use\n" +
"it to hover over any  \n" +
"part of the Play Area \n" +
"before selecting an   \n" +
"item with X or build- \n" +
"ing a turret or tower \n" +
"with A.               \n");
#endregion //help_Text

#region //Help Turret ##############################################################
            // {0} takes cannonActorAttr.actorCost, so the first line reads "Cost: 12 (bases +4)"
            // with the current numbers. Only the first number is live; "(bases +4)" is fixed text.
            HelpCannon = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Cannon. Fires  \n" +
"a cannon ball that ex-  \n" +
"plodes  and  is  very   \n" +
"effective against tight  \n" +
"groups of enemies. \n" +
"          \n" +
"It has a relatively slow   \n" +
"fire rate.      \n" +
"\n" +
"Press A to build.       \n", cannonActorAttr.actorCost);
            // Formats the twin cannon's cost, giving "Cost: 24 (bases +4)".
            HelpDoubleCannon = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Twin Cannon.\n" +
"It is twice the price    \n" +
"of a Cannon, but packs  \n" +
"twice the punch!\n" +
"Also it benefits from \n" +
"field experience better     \n" +
"than it's single barrelled   \n" +
"cousin. Slow fire rate.       \n" +
"\n" +
"Press A to build.       \n", doubleCannonActorAttr.actorCost);
            // Gives "Cost: 8 (bases +4)". Unlike its neighbours, this text does not end with a
            // newline.
            HelpGun = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Gun. It fires     \n" +
"bullets, and has a good  \n" +
"balance of range, cost, \n" +
"speed  of  fire  and\n" +
"damage.   \n" +
"\n" +
"It is useful in the early   \n" +
"defence of your island.\n" +
"  \n" +
"Press A to build.       ", gunActorAttr.actorCost);
            // Gives "Cost: 16 (bases +4)".
            HelpDoubleGun = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Twin Gun. It   \n" +
"attacks  one  enemy  at  \n" +
"a time. It is expensive \n" +
"but benefits from field  \n" +
"experience better  than   \n" +
"it's  single  barrelled \n" +
"cousin.      \n" +
"\n" +
"\n" +
"Press A to build.       \n", doubleGunActorAttr.actorCost);
            // Gives "Cost: 15 (bases +4)", the 3 * 5 set in the bunnicle block.
            HelpBunnicle = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Bunnacle.   \n" +
"It fires magic that   \n" +
"slows down all enemies\n" +
"in the blast radius.  \n" +
"It is useful to slow  \n" +
"down fast enemies so  \n" +
"that other turrets can\n" +
"destroy them.         \n" +
"\n" +
"Press A to build.       \n", bunnicleActorAttr.actorCost);
            // Formats futtockShroudActorAttr.actorCost, giving "Cost: 10 (bases +4)".
            HelpFuttockShround = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is the Futtock-  \n" +
"Shroud.               \n" +
"It fires magic that   \n" +
"changes enemy speed   \n" +
"up or down.           \n" +
"It is useful to break \n" +
"up clumps of enemies  \n" +
"so that many turrets  \n" +
"\n" +
"can fire at them.     \n", futtockShroudActorAttr.actorCost);
            // Gives "Cost: 16 (bases +4)".
            HelpCrowsNest = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Crow's Nest.\n" +
"It is a 'sniper' tower\n" +
"that can fire a bullet\n" +
"over a long range.    \n" +
"It is particularly    \n" +
"effective against boss\n" +
"enemies, so make sure \n" +
"you use some.         \n" +
"\n" +
"Press A to build.       \n", crowsNestActorAttr.actorCost);
            // Gives "Cost: 90 (bases +4)".
            HelpCutlass = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Cutlass.    \n" +
"It is a melee weapon, \n" +
"producing blades when \n" +
"an enemy is nearby.   \n" +
"Extra effective if the\n" +
"enemy can be directed \n" +
"to travel all the way \n" +
"around it!            \n" +
"\n" +
"Press A to build.       \n", cutlassActorAttr.actorCost);
            // Gives "Cost: 8 (bases +4)".
            HelpJollyRoger = String.Format(
"Cost: {0} (bases +4)\n" +
"\n" +
"This is a Jolly Roger.\n" +
"This turret does not  \n" +
"have a weapon of its  \n" +
"own.  Instead it gives\n" +
"a 'boost' to all the  \n" +
"nearby weapon turrets \n" +
"making them more      \n" +
"powerful.             \n" +
"\n" +
"Press A to build.       \n", jollyRogerActorAttr.actorCost);
#endregion //Help_Turret

#region //Help_Tabs ##############################################################
            // The tab texts from here on have no placeholders, so each comes out exactly as
            // written.
            HelpSelect = String.Format(
"This is the Select tab.\n" +
"\n" +
"When a turret is      \n" +
"selected using X this \n" +
"tab gives you further \n" +
"information about that\n" +
"turret.               \n" +
"So targeting, status  \n" +
"and costs can all be  \n" +
"found here.           \n");
            // The Hold tab has two texts, this empty version and the full version that follows.
            HelpHoldEmpty = String.Format(
"This is the Hold tab. \n" +
"\n" +
"The Hold is currently \n" +
"empty.                \n" +
"You can pickup turrets\n" +
"using Y and they get  \n" +
"kept in this Hold.    \n" +
"You can can then drop \n" +
"the turret somewhere  \n" +
"else in the Play Area \n" +
"by pressing Y again.  \n");
            HelpHoldFull = String.Format(
"This is the Hold tab. \n" +
"\n" +
"The Hold currently has\n" +
"something in it,      \n" +
"which you placed in   \n" +
"here by pressing Y.   \n" +
"You can now drop  \n" +
"the turret somewhere  \n" +
"else in the Play Area \n" +
"by pressing Y again.  \n");
            // Starts with a blank line and ends with two padding lines of spaces, one with no
            // trailing newline.
            HelpHelp = String.Format(
"\n" +
"This is the Help tab. \n" +
"\n" +
"By pressing the right \n" +
"shoulder button at any\n" +
"time, you can get help\n" +
"about the currently   \n" +
"selected item or tab  \n" +
"in the Tool Box.      \n" +
"                      \n" +
"                      ");
            // The six targeting texts are numbered in the same order as the targeting labels near
            // the top of the class: nearest, furthest, strongest, weakest, least, most.
            HelpTargeting0 = String.Format(
"Target: Nearest       \n" +
"\n" +
"This mode targets the \n" +
"enemy that is closest \n" +
"to it's starting      \n" +
"position.             \n" +
"                      \n");
            HelpTargeting1 = String.Format(
"Target: Furthest      \n" +
"\n" +
"This mode targets the \n" +
"enemy that is furthest\n" +
"from its start. It is \n" +
"also the emergency    \n" +
"target mode active for\n" +
"all turrets while the \n" +
"left trigger is being \n" +
"pressed.              \n");
            HelpTargeting2 = String.Format(
"Target: Strongest     \n" +
"                      \n" +
"This mode targets the \n" +
"enemy that has the    \n" +
"most remaining health.\n" +
"This mode can allow   \n" +
"an even decrease in   \n" +
"enemy health whilst   \n" +
"keeping as many as    \n" +
"possible alive.       \n");
            HelpTargeting3 = String.Format(
"Target: Weakest       \n" +
"                      \n" +
"This mode targets the \n" +
"enemy that has the    \n" +
"least remaining       \n" +
"health.               \n" +
"This mode can allow   \n" +
"weaker enemies to be  \n" +
"quickly removed and   \n" +
"leave stronger ones   \n" +
"alone.                \n");
            HelpTargeting4 = String.Format(
"Target: Least         \n" +
"                      \n" +
"This mode targets the \n" +
"enemy that has the    \n" +
"least number of turr- \n" +
"ets already aiming at \n" +
"it.                   \n" +
"This mode makes sure  \n" +
"that no enemies slip  \n" +
"through without ever  \n" +
"being a target.       \n");
            HelpTargeting5 = String.Format(
"Target: Most          \n" +
"                      \n" +
"This mode targets the \n" +
"enemy that has the    \n" +
"most number of turrets\n" +
"already aiming at it. \n" +
"This allows you to    \n" +
"force turrets to gang \n" +
"up and hit individual \n" +
"targets hard.         \n");
            // The Status and Costs texts refer to each other: one describes current statistics,
            // the other post-upgrade ones.
            HelpStatus = String.Format(
"This is the Status tab.\n" +
"\n" +
"This tells you about  \n" +
"the currently selected\n" +
"turret.  Information  \n" +
"on levels, experience,\n" +
"fire power and range  \n" +
"are all visible here. \n" +
"For upgrade statistics\n" +
"see the Costs tab.    \n");
            HelpCosts = String.Format(
"This is the Costs tab.\n" +
"\n" +
"Here you can see the  \n" +
"cost to upgrade the   \n" +
"currently selected    \n" +
"turret.  You can also \n" +
"see the fire power and\n" +
"range of the turret   \n" +
"after it has upgraded.\n" +
"For current statistics\n" +
"see the Status tab.   \n");
#endregion //help_Tabs
        }

        /// <summary>
        /// Takes one range id per level, stores each id's numeric value as that level's fire range,
        /// then maps each stored value back to the matching scope texture id. It works on whatever
        /// record nextActorAttr holds, so callers must load the turret there and allocate its
        /// actorFireRange and actorScope arrays first, each with at least six entries.
        /// </summary>
        static void SetScope(int level, RangeAndScopeID level0, RangeAndScopeID level1, RangeAndScopeID level2, RangeAndScopeID level3, RangeAndScopeID level4, RangeAndScopeID level5)
        {
            // Casting the enum to int and assigning it to the float array makes the range equal to
            // the enum member's underlying number. The switch below recovers it by casting back to
            // int, which is exact for whole numbers up to 16,777,216.
            nextActorAttr.actorFireRange[0] = (int)level0;
            nextActorAttr.actorFireRange[1] = (int)level1;
            nextActorAttr.actorFireRange[2] = (int)level2;
            nextActorAttr.actorFireRange[3] = (int)level3;
            nextActorAttr.actorFireRange[4] = (int)level4;
            nextActorAttr.actorFireRange[5] = (int)level5;

            // The loop count is fixed at 6 rather than read from maxLevels.
            for (int i = 0; i < 6; i++)
            {
                // A stored range that matches none of the six cases leaves actorScope[i] at the
                // array's default zero value.
                switch ((int)nextActorAttr.actorFireRange[i])
                {
                    // Each case label casts its enum member to int because the switch value is an
                    // int and case labels must be constants of that type.
                    case (int)RangeAndScopeID.scopeSmall:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeSmall;
                        break;
                    case (int)RangeAndScopeID.scopeMedium:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeMedium;
                        break;
                    case (int)RangeAndScopeID.scopeMediumLarge:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeMediumLarge;
                        break;
                    case (int)RangeAndScopeID.scopeLarge:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeLarge;
                        break;
                    case (int)RangeAndScopeID.scopeXLarge:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeXLarge;
                        break;
                    case (int)RangeAndScopeID.scopeXXLarge:
                        nextActorAttr.actorScope[i] = ChildTextureID.scopeXXLarge;
                        break;
                }
            }
        }
#endregion

#endregion

#region //help_Text
// TOOL Blocks ##############################################################
        public static string HelpSmallTower;
        /// <summary>
        /// These help fields, like all the Help strings below, hold null until
        /// InitialiseActorGameplayParameters assigns them. A draw call made earlier would receive
        /// null rather than text.
        /// </summary>
        public static string HelpStandardTower;
        public static string HelpPointer;
#endregion //help_Text



#region //Help Turret ##############################################################
        /// <summary>
        /// Each of these embeds the matching turret's actorCost as it was when the strings were
        /// built. A later change to a cost does not update the text until the initialiser runs
        /// again.
        /// </summary>
        public static string HelpCannon;
        public static string HelpDoubleCannon;
        public static string HelpGun;
        public static string HelpDoubleGun;
        public static string HelpBunnicle;
        public static string HelpFuttockShround;
        public static string HelpCrowsNest;
        public static string HelpCutlass;
        public static string HelpJollyRoger;
#endregion //Help_Turret



#region //Help_Tabs ##############################################################
        /// <summary>
        /// The tab help texts are static literal content, assigned in the help-tabs section of the
        /// initialiser.
        /// </summary>
        public static string HelpSelect;
        public static string HelpHoldEmpty;
        public static string HelpHoldFull;
        public static string HelpHelp;
        /// <summary>
        /// Indexed 0 to 5 in the same order as the six targeting labels and the six highlighter
        /// rows.
        /// </summary>
        public static string HelpTargeting0;
        public static string HelpTargeting1;
        public static string HelpTargeting2;
        public static string HelpTargeting3;
        public static string HelpTargeting4;
        public static string HelpTargeting5;
        public static string HelpStatus;
        public static string HelpCosts;
#endregion //help_Tabs
    };
}
