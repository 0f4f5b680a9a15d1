using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    public class GameplayScreen : GameScreen
    {
        public bool AllowScreenButtonMove;
        public bool allowSelectActorOnPositionChange;
        public bool allowSingleBPress;
        public bool allowSingleStartPress;
        public bool allowSingleXPress;
        public static Color AlphaRedlight;
        public Color BaseDrawColour;
        public static Color BaseDroppable;
        public static Color BaseDroppablePlusTurret;
        public static Color BaseLerpFrom;
        public static Color BaseLerpTo;
        public static Color BaseNotDroppable;
        public Turret blankTurret;
        public bool CausedABlock;
        public bool centerZoom;
        public ToggleButton CurrButton;
        public static Levels currentLevel;
        public LerpManager currentRedBoxLerp;
        public Turret currSelTurret;
        public int EdgeSizeOfSelectedUnit_IntUnits;
        public Vector2 fourCorrectionBaseTower_down_left;
        public Vector2 fourCorrectionBaseTower_down_right;
        public Vector2 fourCorrectionBaseTower_right;
        public GameLogic gameLogic;
        public static bool GamePaused;
        public static char[,] gameplayGrid;
        public static char[,] gameplayGridStartPosition;
        public static bool GameStarted;
        public static Color GhostColour;
        public bool GhostDraw;
        public bool GhostDrawAllTurrets;
        public Color GhostDrawColour;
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
        public Color StartColour;
        public static MazeSquareAttribute[] subSquareListAttributes;
        public ToggleButton TabInDrawLoop;
        public bool turretIsSelected;
        public static Vector2 zoomAmountMoved;

        public event EventHandler<EventArgs> eventBaseTowerDropped;

        public GameplayScreen()
        {
        }

        public void BuyBuilding()
        {
        }

        public void DeselectActor()
        {
        }

        public void DeselectActorSoft()
        {
        }

        public void DropTurretAndBase(ActorTypeID arg0)
        {
        }

        public void DropTurretFromThePen()
        {
        }

        public void DropTurretOrBase(ActorTypeID arg0)
        {
        }

        public void GoToScreenButton()
        {
        }

        public void GoToScreenButton(ScreenButtonsID arg0)
        {
        }

        public void PickUpTurretAndBase()
        {
        }

        public void PickUpTurretToThePen()
        {
        }

        public void ResetSelectActorButtonBehaviour()
        {
        }

        public void saveLastAttr()
        {
        }

        public void SelectActor()
        {
        }

        public void SelectActorSoft()
        {
        }

        public void SellBuilding()
        {
        }

        public void TutorialDropEnemy(ActorTypeID arg0, GridCoord arg1, GridCoord arg2, int arg3)
        {
        }

        public void TutorialInputModeOn(bool arg0)
        {
        }

        public void TutorialInputONOFF(TutorialGamePadButtonControlID arg0)
        {
        }

        public void TutorialUpgradeExperience()
        {
        }

        public void updateSquareAttributeFlags(bool arg0)
        {
        }

        public void UpgradeCurrentlySelectedTurretByOneLevel()
        {
        }
    }
}
