/*
 * Turns one player's gamepad state into cursor movement and game commands on a GameplayScreen. It
 * writes mostly to that screen's fields and to static state on GameplayScreen, GameLogic,
 * Dashboard and this class. Cursor input flows from PrimaryCursorMovement to
 * doPrimaryCursorMovement to moveSnapToGridAndUpdateFlags, which picks a ProcessMove method by
 * stick direction; that method calls a DoMove method, which uses edgeHandler to keep the cursor
 * off board edges, and GameLogic.moveZoomTimer paces the steps. The button handlers act on press
 * and release events from InputState, and the Start press and the left-trigger B press share
 * gameLogic.doublePressTimer to tell single from double presses. The targeting handlers keep three
 * modes per turret (targetMode, emergencyReturnTargetMode and GoBackTargetMode) to support
 * emergency mode and a one-step undo.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Declared abstract but has no abstract members, so the instance comes from a subclass; the
    /// virtual methods let that subclass replace individual handlers.
    /// </summary>
    public abstract class ProcessInput
    {
        /// <summary>
        /// Set once in the constructor and dereferenced by most methods here, so it must not be
        /// null.
        /// </summary>
        private GameplayScreen gameplayScreen { get; set; }
        private Vector2 movement { get; set; }
        /// <summary>
        /// Left stick sample for the current update. doPrimaryCursorMovement stores it, and the
        /// move methods read it afterwards. Y is positive when the stick is pushed up, which maps
        /// to a decreasing grid Y.
        /// </summary>
        private Vector2 ThumbStick { get; set; }
        /// <summary>
        /// Absolute value of the stick X, computed as X times its sign, so 0 stays 0. The Y value
        /// below is built the same way. Both feed the choice of axis and the diagonal tests.
        /// </summary>
        private float ThumbStickXMagnatude { get; set; }
        private float ThumbStickYMagnatude { get; set; }
        /// <summary>
        /// Copy of ThumbStickMag taken in each DoMove method; the larger it is, the shorter the
        /// delay before the next step.
        /// </summary>
        private float AccelerationFactor { get; set; }
        /// <summary>
        /// Base delay added to GameLogic.moveZoomTimer on each step. It takes the 18Pix or the
        /// 36Pix Dashboard value, depending on whether the right trigger is held.
        /// </summary>
        private float cursorDelay { get; set; }
        /// <summary>
        /// Deflection along the dominant stick axis. The diagonal DoMove methods raise it before it
        /// is used for timing.
        /// </summary>
        private float ThumbStickMag { get; set; }
        /// <summary>
        /// The part of cursorDelay that full deflection removes: each step adds cursorDelay minus
        /// ThumbStickMag times this value.
        /// </summary>
        private float accelerationRange { get; set; }
        /// <summary>
        /// Armed when a new stick move begins. While it is set, steps are held back until
        /// countPauseATick reaches zero.
        /// </summary>
        private bool PauseATick { get; set; }
        /// <summary>
        /// Number of further held-stick calls to skip before the first step of a new move. It is
        /// reloaded from Dashboard.PauseOnNewMove each time the stick was centred.
        /// </summary>
        private int countPauseATick { get; set; }
        /// <summary>
        /// Exponent used by calculatePointerAcceleration; the constructor sets it to 3.
        /// </summary>
        private int power { get; set; }
        /// <summary>
        /// True from a Start press until its release. FastDeploy requires it, so Start must be held
        /// while SecondaryMoveRight is given.
        /// </summary>
        public static bool startbuttonPressed = false;
        /// <summary>
        /// Reset to false at the start of each doPrimaryCursorMovement call and by BuyTurrets, and
        /// set true when that method issues a drop while A is held.
        /// </summary>
        public static bool stopFeedbackForMultiDrop { get; set; }
        /// <summary>
        /// Set to 1 by doPrimaryCursorMovement whenever neither a drop nor a pickup is issued.
        /// </summary>
        public static int silenceCount { get; set; }
        /// <summary>
        /// Last turret found on the cursor's square by TurretAtPlayerPosition. It is not cleared
        /// when the square is empty, so check isTurret before using it.
        /// </summary>
        public static Turret turretAtPlayerPosition;
        public static bool isProjectile = false;
        public static bool isArea = false;
        /// <summary>
        /// Whether a turret sat at the cursor's square as of the last TurretAtPlayerPosition call.
        /// ProcessPenPickupDrop uses it to choose between pickup and drop.
        /// </summary>
        public static bool isTurret = false;
        /// <summary>
        /// This class only sets it to true: after a pen pickup or drop, after a sell or pointer
        /// switch from B, and after a buy.
        /// </summary>
        public static bool updateAfterCollectColletion = false;

        /// <summary>
        /// Keeps the screen reference and starts with power 3 and no pending move pause. The other
        /// instance values keep their defaults until the first stick input.
        /// </summary>
        public ProcessInput(GameplayScreen gameplayScreen)
        {
            this.gameplayScreen = gameplayScreen;
            power = 3;
            PauseATick = false;
        }
        /// <summary>
        /// Does nothing unless the left stick is active, so the button checks in
        /// doPrimaryCursorMovement also run only while the stick is moved.
        /// </summary>
        public virtual void PrimaryCursorMovement(InputState input)
        {
            if (input.ThumbstickLeftIsActive)
            {
                doPrimaryCursorMovement(input);
                // Shifts the zoom view by this step's pixel delta only after the cursor's top-left
                // pixel has left ZoomManager.subRectangleMask; inside the mask the view stays put.
                // A step blocked by an edge gives a zero delta.
                if (!ZoomManager.subRectangleMask.Contains((int)GameplayScreen.playerPositionTopLeft.X, (int)GameplayScreen.playerPositionTopLeft.Y))
                {
                    ZoomManager.UpdateZoom(GameplayScreen.zoomAmountMoved);
                }
            }
        }
        /// <summary>
        /// Runs one cursor update, then acts on A or B at the new position. The buttons are read as
        /// held (Pressed) rather than as fresh presses, so holding A while the cursor moves issues
        /// a drop on each square where the drop flags allow it.
        /// </summary>
        public virtual void doPrimaryCursorMovement(InputState input)
        {
            movement = Vector2.Zero;
            // Must be stored before the call below, because the move code reads ThumbStick.
            ThumbStick = input.CurrentGamePadStates[input.player].ThumbSticks.Left;
            moveSnapToGridAndUpdateFlags(input);

            stopFeedbackForMultiDrop = false;
            // Runs after the move, so isTurret and the related flags describe the square the
            // cursor has just reached.
            TurretAtPlayerPosition();

            //If base tower screen selected, buttons work differently.
            if (gameplayScreen.isBaseTowerScreenButtonSelected)
            {
                // In base tower mode, A places only when isBaseTowerDroppable is set, and B picks
                // up from any square that is not entirely turret.
                if (input.CurrentGamePadStates[input.player].Buttons.A == ButtonState.Pressed && GameplayScreen.groupedSquareAttribute.isBaseTowerDroppable)
                {
                    stopFeedbackForMultiDrop = true;
                    gameplayScreen.DropTurretOrBase(gameplayScreen.selectedActorTypeID);
                }
                else if (input.CurrentGamePadStates[input.player].Buttons.B == ButtonState.Pressed && !GameplayScreen.groupedSquareAttribute.isAllTurret)
                {
                    gameplayScreen.PickUpTurretAndBase();
                }
                else
                {
                    silenceCount = 1;
                }
            }
            else
            {
                //Buy or drop new turrets
                if (input.CurrentGamePadStates[input.player].Buttons.A == ButtonState.Pressed && GameplayScreen.groupedSquareAttribute.isTurretDroppable)
                {
                    stopFeedbackForMultiDrop = true;
                    gameplayScreen.DropTurretOrBase(gameplayScreen.selectedActorTypeID);
                }
                //Upgrade an existing base tower
                else if (input.CurrentGamePadStates[input.player].Buttons.A == ButtonState.Pressed && GameplayScreen.groupedSquareAttribute.isBaseTowerDroppable)
                {
                    stopFeedbackForMultiDrop = true;
                    gameplayScreen.DropTurretAndBase(gameplayScreen.selectedActorTypeID);
                }
                //SELL or Capture enemy turrets
                else if (input.CurrentGamePadStates[input.player].Buttons.B == ButtonState.Pressed && ((GameplayScreen.groupedSquareAttribute.isAllTurret) || (GameplayScreen.groupedSquareAttribute.isBaseTowerDroppable)))
                {
                    gameplayScreen.PickUpTurretAndBase();
                }
                else
                {
                    silenceCount = 1;
                }

            }
        }
        /// <summary>
        /// Scans gameLogic.turrets for a building whose anchor grid position equals the cursor's,
        /// and returns at the first match. A multi-square turret is matched only at its
        /// actorGridPosition. If the matched building is not a Turret, the as cast leaves
        /// turretAtPlayerPosition null while isTurret is still set.
        /// </summary>
        public void TurretAtPlayerPosition()
        {
            foreach (Building turret in gameplayScreen.gameLogic.turrets)
            {
                if (turret.actorGridPosition == GameplayScreen.playerGridPosition)
                {
                    turretAtPlayerPosition = turret as Turret;
                    if (turret is TurretProjectile)
                    {
                        isArea = false;
                        isProjectile = true;
                    }
                    if (turret is TurretAreaEffect)
                    {
                        isArea = true;
                        isProjectile = false;
                    }
                    isTurret = true;

                    return;
                }
            }
            // No turret on this square: clear all three flags. turretAtPlayerPosition keeps its
            // old value.
            isTurret = false;
            isArea = false;
            isProjectile = false;
        }
        /// <summary>
        /// Forwards the input to the current button's own handler, then records the current
        /// button's ID as the one to return to after help. The ID is read after the handler runs,
        /// so if the handler changes CurrButton, the new button is the one saved.
        /// </summary>
        public virtual void UserInterfaceInput(InputState input, MazeSquareAttribute[] subSquareListAttributes)
        {
            //Button Specific Actions
            gameplayScreen.CurrButton.UserInterfaceInput(input, subSquareListAttributes);
            //Back up user select type of menu
            gameplayScreen.ScreenButtonsIDBeforeHelpViewed = gameplayScreen.CurrButton.ScreenButtonID;
        }
        /// <summary>
        /// Tells single from double Start presses using gameLogic.doublePressTimer. A press while
        /// the timer is zero opens a window of Dashboard.DoubleAPressTimer and marks the press as a
        /// pending single. A press while the timer is nonzero cancels the pending single and goes
        /// to StartButtonDoublePress. StartButtonSinglePress is not called from here;
        /// allowSingleStartPress records whether the first press still counts as a single.
        /// </summary>
        public virtual void StartGame(InputState input)
        {
            // Start the game playing
            if (input.StartGame)
            {
                startbuttonPressed = true;
                // Exact comparison with 0.0f, so the window counts as closed only when the timer
                // is exactly zero.
                if (gameplayScreen.gameLogic.doublePressTimer == 0.0f)
                {
                    gameplayScreen.allowSingleStartPress = true;
                    gameplayScreen.gameLogic.doublePressTimer = Dashboard.DoubleAPressTimer;
                }
                else
                {
                    gameplayScreen.allowSingleStartPress = false;
                    StartButtonDoublePress();
                }
            }

            // Release is checked separately from the press, so one call can both set and clear
            // startbuttonPressed when both input flags are true.
            if (input.StartGameRelease)
            {
                startbuttonPressed = false;
            }
        }
        /// <summary>
        /// Before the game has started, a single press starts play. After that it starts the next
        /// wave if every enemy of the current wave has spawned, and otherwise shows a red notice
        /// that the wave is still deploying.
        /// </summary>
        internal void StartButtonSinglePress()
        {
            if (!GameplayScreen.GameStarted)
            {
                foreach (BaseTower baseTower in gameplayScreen.gameLogic.baseTowers)
                {
                    // Base towers whose maze character is 'P' switch to the 18 by 18 sprite source
                    // rectangle at x 36.
                    if (baseTower.mazeSquareChar == 'P')
                    {
                        baseTower.drawRectangle = new Rectangle(36, 0, 18, 18);
                    }
                }
                gameplayScreen.gameLogic.waveManager.AllEnemiesHaveSpawned = false;
                Dashboard.ColorStartButton = Dashboard.ColorWaveDeploying;
                Dashboard.topLevelTextStartButtonTex = Dashboard.topLevelTextStartButtonTex2;
                // One below WaveStart; for example, a WaveStart of 1 gives 0.
                WaveManager.WaveCounter = WaveManager.WaveStart - 1;
                GameplayScreen.GamePaused = false;
                GameplayScreen.GameStarted = true;
                GameplayScreen.currentLevel.startgameDictionaryUpdate();
                gameplayScreen.gameLogic.Pathfind_RecalculateDueToRemoval();
                GameplayScreen.GhostColour = gameplayScreen.GhostDrawColour;
                GameplayScreen.BaseLerpTo = gameplayScreen.BaseDrawColour;
                GameplayScreen.BaseLerpFrom = gameplayScreen.StartColour;
                gameplayScreen.GhostDrawAllTurrets = false;
                // Ghost drawing of the selected building stays on only if a tower button is
                // current. The all-turrets ghost view is switched off in either case.
                if (gameplayScreen.CurrButton is TowerButton)
                    gameplayScreen.GhostDraw = true;
                else
                    gameplayScreen.GhostDraw = false;
                SoundManager.PlaySound(SoundID.enemy_start);
            }
            else
            {
                //Check if all enemies have spawned
                if (gameplayScreen.gameLogic.waveManager.AllEnemiesHaveSpawned)
                {
                    // Start the next wave
                    gameplayScreen.gameLogic.waveManager.StartNextWave();
                }
                else
                {
                    //Produce Effect saying wave currently deploying
                    EffectsManager.CreateEffect_Generic_StartInfo(GameplayScreen.currentLevel.startMessageCoord, Dashboard.WaveCurrentlyBeingDeployed, Color.Red, SoundID.silent, 12f, 4f);
                }
            }
        }
        /// <summary>
        /// A double press before the game has started does nothing.
        /// </summary>
        private void StartButtonDoublePress()
        {
            //Implement fast deploy only if game has already started
            if (GameplayScreen.GameStarted)
            {
                DoFastDeploy();
            }
        }
        /// <summary>
        /// Second route to a fast deploy: hold Start after the game has started and give
        /// SecondaryMoveRight. Each call that sees all three conditions runs DoFastDeploy again.
        /// </summary>
        internal void FastDeploy(InputState input)
        {
            //fast deploy when start Button Pressed and Secoundary Move Right Also Pressed
            if (startbuttonPressed && GameplayScreen.GameStarted && input.SecondaryMoveRight)
            {
                DoFastDeploy();
            }
        }
        /// <summary>
        /// If the current wave has fully spawned, the next wave starts at once with a blue notice.
        /// Otherwise only waveManager.dropWave is set.
        /// </summary>
        private void DoFastDeploy()
        {
            if (gameplayScreen.gameLogic.waveManager.AllEnemiesHaveSpawned)
            {
                EffectsManager.CreateEffect_Generic_StartInfo(GameplayScreen.currentLevel.startMessageCoord, Dashboard.WaveFastDeploy, Color.Blue, SoundID.enemy_start, 1, 1.5f);
                // Start the next wave
                gameplayScreen.gameLogic.waveManager.StartNextWave();
            }
            else
            {
                // The notice plays only on the call that sets dropWave, so repeated requests
                // during one wave give a single notice.
                if (!gameplayScreen.gameLogic.waveManager.dropWave)
                {
                    EffectsManager.CreateEffect_Generic_StartInfo(GameplayScreen.currentLevel.startMessageCoord, Dashboard.WaveFastDeploy, Color.Blue, SoundID.enemy_start, 1, 1.5f);
                    gameplayScreen.gameLogic.waveManager.dropWave = true;
                }
            }
        }
        /// <summary>
        /// Sets the paused flag, then pushes a new PauseMenuScreen. Each PauseGame input adds
        /// another screen.
        /// </summary>
        public virtual void PauseGame(InputState input)
        {
            // Pause the game
            if (input.PauseGame)
            {
                GameplayScreen.GamePaused = true;
                gameplayScreen.ScreenManager.AddScreen(new PauseMenuScreen());
            }
        }

        /// <summary>
        /// A Y press moves a turret between the board and the pen. Holding the left trigger
        /// suppresses it.
        /// </summary>
        public virtual void ProcessPenPickupDrop(InputState input)
        {
            //All pickups and drop work like a pen drop
            if (input.YButtonPress)
            {
                // Ignore on left trigger down.
                if (!gameplayScreen.isLeftTriggerPressed)
                {
                    // isTurret comes from the last TurretAtPlayerPosition call, so the choice
                    // reflects the square as of the last cursor update.
                    if (isTurret)
                    {
                        gameplayScreen.PickUpTurretToThePen();
                    }
                    else
                    {
                        gameplayScreen.DropTurretFromThePen();
                    }
                    updateAfterCollectColletion = true;
                }
            }
        }
        /// <summary>
        /// Handles a B press. Without the left trigger, it sells the building when a turret, tower
        /// or pointer button is current, and otherwise sends the UI to the pointer button. With the
        /// left trigger held, it uses the same single/double timing as StartGame and shares
        /// gameLogic.doublePressTimer with it.
        /// </summary>
        public virtual void BaseTowerToggler(InputState input)
        {
            if (input.BButtonPress)
            {

                if (!gameplayScreen.isLeftTriggerPressed)
                {
                    if (gameplayScreen.CurrButton is TurretButton)
                    {
                        gameplayScreen.SellBuilding();
                    }
                    else if (gameplayScreen.CurrButton is TowerButton)
                    {
                        gameplayScreen.SellBuilding();
                    }
                    else if (gameplayScreen.CurrButton is PointerButton)
                    {
                        gameplayScreen.SellBuilding();
                    }
                    else
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(ScreenButtonsID.Pointer);
                    }
                    updateAfterCollectColletion = true;
                }
                else
                {
                    // First B of a possible pair: open the window. If the selected turret has a
                    // mode to go back to, show that mode's icons in the targeting sub tab.
                    // currSelTurret must be set here.
                    if (gameplayScreen.gameLogic.doublePressTimer == 0.0f)
                    {
                        gameplayScreen.allowSingleBPress = true;
                        gameplayScreen.gameLogic.doublePressTimer = Dashboard.DoubleAPressTimer;
                        //Toggle targetmode from default if default is go back available
                        if (gameplayScreen.currSelTurret.GoBackTargetMode != TargetMode.noReturnAvailable)
                        {
                            // The TargetMode value is cast to an int and used as the index into
                            // both icon arrays, so their order must follow the enum.
                            SubTabTargeting.SelectedTargeting = SubTabTargeting.SelectedTargetings[(int)gameplayScreen.currSelTurret.GoBackTargetMode];
                            SubTabTargeting.UnselectedTargeting = SubTabTargeting.UnselectedTargetings[(int)gameplayScreen.currSelTurret.GoBackTargetMode];
                        }
                    }
                    else
                    {
                        gameplayScreen.allowSingleBPress = false;
                        // Second B inside the window cancels the pending single and reverts all
                        // turrets.
                        BButtonDoublePress();
                    }
                }
            }
        }
        /// <summary>
        /// Handles an X press. From a button that is not a SelectButtons, it jumps to the last sub
        /// tab viewed.
        /// </summary>
        public virtual void XButton(InputState input, Turret currentSelectedTurret, ToggleButton CurrentButton)
        {
            // X Button cycles sub tab pages
            if (input.XButtonPress)
            {
                if (!(CurrentButton is SelectButtons))
                {
                    gameplayScreen.GoToScreenButton(gameplayScreen.ScreenButtonsIDLastSubTabViewed);
                }
                else
                {
                    // A TabSelected first moves to the status button. The X action then runs on
                    // CurrentButton, the button passed in, not the one just switched to.
                    if (CurrentButton is TabSelected)
                    {
                        gameplayScreen.GoToScreenButton(ScreenButtonsID.Status);
                    }
                    CurrentButton.XButton(currentSelectedTurret);
                }
            }
        }
        /// <summary>
        /// A GameSelect press buys a building, unless the left trigger is held, in which case the
        /// input is ignored.
        /// </summary>
        internal void BuyTurrets(InputState input)
        {
            // Ignore on left trigger down.
            if (gameplayScreen.isLeftTriggerPressed)
            {
            }
            else
            {
                if (input.GameSelect)
                {
                    stopFeedbackForMultiDrop = false;
                    gameplayScreen.BuyBuilding();
                    updateAfterCollectColletion = true;
                }
                
            }
        }
        /// <summary>
        /// Acts only on updates where the D-pad state differs from the previous one. Because the
        /// cases form an else-if chain, at most one of the four runs per change. The flags stay set
        /// between changes while a direction is held.
        /// </summary>
        internal virtual void Zoom(InputState input)
        {
            GamePadDPad currDPad = input.CurrentGamePadStates[input.player].DPad;
            GamePadDPad lastDPad = input.LastGamePadStates[input.player].DPad;

            if (currDPad != lastDPad)
            {
                if (input.ZoomIn)
                {
                    gameplayScreen.isDPadUpPressed = true;
                    gameplayScreen.isZoom = true;
                }
                else if (input.ZoomInRelease)
                {
                    // Only the zoom-in release clears centerZoom; the zoom-out release leaves it
                    // as it was.
                    gameplayScreen.centerZoom = false;
                    gameplayScreen.isDPadUpPressed = false;
                    gameplayScreen.isZoom = false;
                }
                else if (input.ZoomOut)
                {
                    gameplayScreen.isDPadDownPressed = true;
                    gameplayScreen.isZoom = true;
                }
                else if (input.ZoomOutRelease)
                {
                    gameplayScreen.isDPadDownPressed = false;
                    gameplayScreen.isZoom = false;
                }
            }
        }
        /// <summary>
        /// Reads the analog right trigger only when its value changes, and any value above zero
        /// counts as held. While it is held, moveSnapToGridAndUpdateFlags steps by the selected
        /// unit's edge size with the 36Pix timing instead of one square with the 18Pix timing.
        /// </summary>
        internal void ChangeCursorFooting(InputState input)
        {
            GamePadTriggers currTriggers = input.CurrentGamePadStates[input.player].Triggers;
            GamePadTriggers prevTriggers = input.LastGamePadStates[input.player].Triggers;

            if (currTriggers.Right != prevTriggers.Right)
            {
                if (input.CurrentGamePadStates[input.player].Triggers.Right > 0.0f)
                {
                    gameplayScreen.isRightTriggerPressed = true;
                }
                else
                {
                    gameplayScreen.isRightTriggerPressed = false;
                }
            }
        }
        /// <summary>
        /// Left trigger press enters targeting and release leaves it. The press reads
        /// currSelTurret.targetMode before SelectActor runs, so a selected turret must already
        /// exist.
        /// </summary>
        internal void ToggleTargeting(InputState input)
        {
            if (input.LeftTriggerPress)
            {
                // Puts the targeting button that matches the selected turret's current mode into
                // the Targeting slot. The enum value is the index.
                gameplayScreen.ScreenButtons[(int)ScreenButtonsID.Targeting] = gameplayScreen.pointersToTargeting[(int)gameplayScreen.currSelTurret.targetMode];
                // Saved so that the release can return to this button.
                gameplayScreen.ScreenButtonsIDBeforeLeftTriggerPress = gameplayScreen.CurrButton.ScreenButtonID;
                gameplayScreen.isLeftTriggerPressed = true;
                gameplayScreen.SelectActor();
                // Every active turret switches to emergency targeting for as long as the trigger
                // is held.
                SetEmergencyModeOn();
            }
            else if (input.LeftTriggerRelease)
            {
                gameplayScreen.isLeftTriggerPressed = false;
                SetEmergencyModeOff();
                // Emergency modes are restored before focus returns to the button that was current
                // at the press.
                gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.ScreenButtonsIDBeforeLeftTriggerPress);
            }
        }
        /// <summary>
        /// A right stick click holds the experienced-units firing stop. The whole method is skipped
        /// while the all-stop is active, so it cannot clear the all-stop's showFiringStop.
        /// </summary>
        internal void FireExperiencedStop(InputState input)
        {
            if (!gameplayScreen.isAllFiringStop)
            {
                // right shoulder pressed
                if (input.RightJoyButton)
                {
                    gameplayScreen.showFiringStop = true;
                    gameplayScreen.isAllExperienceFiringStop = true;
                }
                else if (input.RightJoyButtonRelease)
                {
                    gameplayScreen.showFiringStop = false;
                    gameplayScreen.isAllExperienceFiringStop = false;
                }

            }

        }
        /// <summary>
        /// A left stick click holds the all-stop. Its release also clears showFiringStop.
        /// </summary>
        internal void FireAllStop(InputState input)
        {
            // left shoulder pressed
            if (input.LeftJoyButton)
            {
                gameplayScreen.showFiringStop = true;
                gameplayScreen.isAllFiringStop = true;
            }
            else if (input.LeftJoyButtonRelease)
            {
                gameplayScreen.showFiringStop = false;
                gameplayScreen.isAllFiringStop = false;
            }
        }
        /// <summary>
        /// Each left shoulder press flips GhostShoulderToggle and sets GhostDrawAllTurrets to
        /// match. GhostDraw follows the same value, so turning the toggle on also turns on single
        /// ghost drawing.
        /// </summary>
        internal void GhostToggle(InputState input)
        {
            if (input.LeftShoulderPress)
            {
                if (gameplayScreen.GhostShoulderToggle)
                {
                    gameplayScreen.GhostDrawAllTurrets = false;
                    gameplayScreen.GhostDraw = gameplayScreen.GhostDrawAllTurrets;
                    gameplayScreen.GhostShoulderToggle = false;
                }
                else
                {
                    gameplayScreen.GhostDrawAllTurrets = true;
                    gameplayScreen.GhostDraw = gameplayScreen.GhostDrawAllTurrets;
                    gameplayScreen.GhostShoulderToggle = true;
                }
            }
        }
        /// <summary>
        /// The right shoulder shows help while held. This relies on the order of the
        /// ScreenButtonsID values.
        /// </summary>
        internal void HelpTabInputs(InputState input)
        {
            if (input.RightShoulderPress)
            {
                gameplayScreen.ScreenButtonsIDBeforeHelpViewed = gameplayScreen.CurrButton.ScreenButtonID;
                //If we are within the set of screen buttons, for which the help is required
                if (gameplayScreen.CurrButton.ScreenButtonID < ScreenButtonsID.Help)
                {
                    gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)ScreenButtonsID.Help];
                }
                else
                {
                    gameplayScreen.CurrButton.ScreenButtonsMovementEvent(ScreenButtonsID.Help);
                }
                gameplayScreen.isLeftShoulderPressed = true;
            }
            if (input.RightShoulderRelease)
            {
                // Release restores focus only when it is on Help or beyond. It then puts the last
                // viewed tab back in the draw loop.
                if (gameplayScreen.CurrButton.ScreenButtonID >= ScreenButtonsID.Help)
                {
                    gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.ScreenButtonsIDBeforeHelpViewed);
                    gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gameplayScreen.ScreenButtonsIDLastTabViewed];
                }
                gameplayScreen.isLeftShoulderPressed = false;
            }
        }
        /// <summary>
        /// Restores every turret to the mode saved in emergencyReturnTargetMode, and the new-batch
        /// delay to the Dashboard default. The isEmergencyModeOn check makes repeated calls do
        /// nothing. XButtonSinglePress also writes emergencyReturnTargetMode, so a mode chosen
        /// during emergency mode is the one restored here.
        /// </summary>
        private void SetEmergencyModeOff()
        {
            if (gameplayScreen.isEmergencyModeOn)
            {
                foreach (Turret turret in gameplayScreen.gameLogic.turrets)
                {
                    turret.targetMode = turret.emergencyReturnTargetMode;
                }
                gameplayScreen.gameLogic.targeting.delayForNewEnemyBatch = Dashboard.delayForNewEnemyBatch;
                gameplayScreen.isEmergencyModeOn = false;
            }
        }
        /// <summary>
        /// Saves each active turret's mode and switches the turret to enemy_nearest_home. Turrets
        /// in TargetMode.none are left alone. The shared new-batch delay is zero while emergency
        /// mode is on.
        /// </summary>
        private void SetEmergencyModeOn()
        {
            // Without this guard, a second call would overwrite the saved modes with
            // enemy_nearest_home and lose the originals.
            if (!gameplayScreen.isEmergencyModeOn)
            {
                foreach (Turret turret in gameplayScreen.gameLogic.turrets)
                {
                    if (turret.targetMode != TargetMode.none)
                    {
                        turret.emergencyReturnTargetMode = turret.targetMode;
                        turret.targetMode = TargetMode.enemy_nearest_home;
                        turret.SetDelayForNewEnemyBatch = false;
                    }
                }
                gameplayScreen.gameLogic.targeting.delayForNewEnemyBatch = 0;
                gameplayScreen.isEmergencyModeOn = true;
            }
        }
        /// <summary>
        /// After a footprint change, if the grouped squares touch an edge, this nudges the cursor
        /// one square up, left or diagonally, depending on which of sub squares 1, 2 and 3 touch an
        /// edge. It reads indexes 1 to 3, so the array needs at least four entries. Unlike
        /// edgeHandler, it makes a single nudge, not a loop.
        /// </summary>
        public virtual void EdgeHandlerFootPrintChange(MazeSquareAttribute[] subSquareListAttributes)
        {
            gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
            //Use edge handling to stop cursor slider off the board                
            if (GameplayScreen.groupedSquareAttribute.containsAnEdge)
            {
                // Corner of playgrid
                // TOP LEFT corner:
                if (subSquareListAttributes[1].containsAnEdge)
                {
                    // Top Left, Top Right Quad
                    if (subSquareListAttributes[2].containsAnEdge)
                    {
                        // Bottom Left, Bottom Right Quad
                        if (subSquareListAttributes[3].containsAnEdge)
                        {
                            // Sub squares 1, 2 and 3 all on an edge: move diagonally, for example
                            // (10, 7) becomes (9, 6), and recompute the whole pixel position.
                            GameplayScreen.playerGridPosition.X -= 1;
                            GameplayScreen.playerGridPosition.Y -= 1;
                            GameplayScreen.playerPositionTopLeft = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left();
                            gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                        } 
                        // Not Bottom Left, Bottom Right Quad
                        else
                        {
                            // Sub squares 1 and 2 on an edge but not 3, and the case below with 1
                            // but not 2: move one square left. Only the X pixel is refreshed
                            // because Y is unchanged.
                            GameplayScreen.playerGridPosition.X -= 1;
                            GameplayScreen.playerPositionTopLeft.X = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left().X;
                            gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                        }                            
                    } 
                    // Top Left, Not Top Right Quad
                    else
                    {
                        GameplayScreen.playerGridPosition.X -= 1;
                        GameplayScreen.playerPositionTopLeft.X = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left().X;
                        gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                    }
                }
                // Not Top Left Quad
                else
                {
                    // Bottom Left, Not Top Right Quad
                    if (subSquareListAttributes[2].containsAnEdge)
                    {
                        // Sub square 1 clear and either 2 or 3 on an edge: move up one row. Only
                        // the Y pixel is refreshed.
                        GameplayScreen.playerGridPosition.Y -= 1;
                        GameplayScreen.playerPositionTopLeft.Y = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left().Y;
                        gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                    }
                    else if (subSquareListAttributes[3].containsAnEdge)
                    {
                        GameplayScreen.playerGridPosition.Y -= 1;
                        GameplayScreen.playerPositionTopLeft.Y = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left().Y;
                        gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the selected turret's highlighted mode to every turret, fixed-mode ones
        /// included, with a notice on each turret that changes. Only targetMode is written;
        /// GoBackTargetMode and emergencyReturnTargetMode keep their values.
        /// </summary>
        public void YButtonDoublePress(Turret currentSelectedTurret)
        {
            foreach (Turret turret in gameplayScreen.gameLogic.turrets)
            {
                if (turret.targetMode != currentSelectedTurret.targetModeHighLighted)
                {
                    turret.targetMode = currentSelectedTurret.targetModeHighLighted;
                    EffectsManager.CreateEffect_Generic(turret.actorGridPosition, currentSelectedTurret.targetModeTextOnChange, Color.Blue, SoundID.money_01);
                }
            }
        }
        /// <summary>
        /// Commits the highlighted targeting mode to the selected turret. Fixed-mode Cutlass,
        /// JollyRoger, Bunnacle and FuttockShroud turrets get a grey notice and no change. Any
        /// other fixed-mode turret goes on to the commit.
        /// </summary>
        public virtual void XButtonSinglePress(Turret currentSelectedTurret)
        {
            if (currentSelectedTurret.FixedTargettingMode)
            {
                if (currentSelectedTurret is Cutlass)
                {
                    EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "FIXED CUTLASS TARGETING", Color.Gray, SoundID.blocked_01);
                    return;
                }
                if (currentSelectedTurret is JollyRoger)
                {
                    EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "NO TARGETING MODE", Color.Gray, SoundID.blocked_01);
                    return;
                }
                if (currentSelectedTurret is Bunnacle)
                {
                    EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "FIXED RANDOM TARGETING", Color.Gray, SoundID.blocked_01);
                    return;
                }
                if (currentSelectedTurret is FuttockShroud)
                {
                    EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "FIXED RANDOM TARGETING", Color.Gray, SoundID.blocked_01);
                    return;
                }
            }
            // The check compares with emergencyReturnTargetMode, the mode kept through emergency
            // mode, rather than targetMode. Example: A saved and B highlighted makes GoBack A and
            // both the saved and current modes B. Choosing B again then changes nothing.
            if (currentSelectedTurret.emergencyReturnTargetMode != currentSelectedTurret.targetModeHighLighted)
            {
                currentSelectedTurret.GoBackTargetMode = currentSelectedTurret.emergencyReturnTargetMode;
                currentSelectedTurret.emergencyReturnTargetMode = currentSelectedTurret.targetModeHighLighted;
                currentSelectedTurret.targetMode = currentSelectedTurret.targetModeHighLighted;
                EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, currentSelectedTurret.targetModeTextOnChange, Color.Blue, SoundID.money_01);
            }
        }
        /// <summary>
        /// Gate for all cursor steps: nothing happens unless GameLogic.moveZoomTimer is exactly
        /// zero, and each step adds to that timer. The dominant stick axis picks the direction, and
        /// a tie goes to the vertical axis; for example, (0.5, 0.5) is handled as up.
        /// </summary>
        public void moveSnapToGridAndUpdateFlags(InputState input)
        {

            if (GameLogic.moveZoomTimer == 0.0f)
            {
                // The stick was centred last update: arm the pause and make no step now. For
                // example, with a PauseOnNewMove of 2, the next two held calls return early. The
                // third sets the timer to 0.15, then steps and adds the step's own delay.
                if (input.LastGamePadStates[input.player].ThumbSticks.Left == Vector2.Zero)
                {
                    PauseATick = true;
                    countPauseATick = Dashboard.PauseOnNewMove;
                }
                else
                {
                    if (PauseATick)
                    {
                        //Pause one step move, this imitates heavy control and stops too fast cursor descent on a new move
                        if (countPauseATick == 0)
                        {
                            PauseATick = false;
                            GameLogic.moveZoomTimer = 0.15f;
                        }
                        else
                        {
                            countPauseATick--;
                            return;
                        }
                    }

                    // Sign times value gives the magnitude; both are recomputed on every step.
                    ThumbStickXMagnatude = ThumbStick.X * Math.Sign(ThumbStick.X);
                    ThumbStickYMagnatude = ThumbStick.Y * Math.Sign(ThumbStick.Y);
                    // Positioning following right trigger pressed
                    if (gameplayScreen.isRightTriggerPressed)
                    {
                        // Right trigger held: step by the selected unit's edge size with the 36Pix
                        // timing.
                        cursorDelay = Dashboard.cursorDelay36Pix;
                        accelerationRange = Dashboard.accelerationRange36Pix;

                        if (ThumbStickXMagnatude > ThumbStickYMagnatude)
                        {
                            ThumbStickMag = ThumbStickXMagnatude;
                            if (ThumbStick.X > 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveRight(gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits);
                                PostCursorMovementHouseKeeping();
                            }
                            else if (ThumbStick.X < 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveLeft(gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits);
                                PostCursorMovementHouseKeeping();
                            }
                        }
                        else
                        {
                            ThumbStickMag = ThumbStickYMagnatude;
                            if (ThumbStick.Y < 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveDown(gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits);
                                PostCursorMovementHouseKeeping();
                            }
                            else if (ThumbStick.Y > 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveUP(gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits);
                                PostCursorMovementHouseKeeping();
                            }
                        }
                    }
                    else
                    {
                        // Trigger released: step one square with the 18Pix timing.
                        cursorDelay = Dashboard.cursorDelay18Pix;
                        accelerationRange = Dashboard.accelerationRange18Pix;

                        if (ThumbStickXMagnatude > ThumbStickYMagnatude)
                        {
                            ThumbStickMag = ThumbStickXMagnatude;
                            if (ThumbStick.X > 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveRight(1);
                                PostCursorMovementHouseKeeping();
                            }
                            else if (ThumbStick.X < 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveLeft(1);
                                PostCursorMovementHouseKeeping();
                            }
                        }
                        else
                        {
                            ThumbStickMag = ThumbStickYMagnatude;
                            if (ThumbStick.Y < 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveDown(1);
                                PostCursorMovementHouseKeeping();
                            }
                            else if (ThumbStick.Y > 0.0f)
                            {
                                PreCursorMovementHouseKeeping();
                                ProcessMoveUP(1);
                                PostCursorMovementHouseKeeping();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs before each step; a selected actor is soft-deselected.
        /// </summary>
        private void PreCursorMovementHouseKeeping()
        {
            if (gameplayScreen.turretIsSelected)
            {
                // Flag as false
                gameplayScreen.DeselectActorSoft();
            }
        }
        /// <summary>
        /// After each step, soft-selects the actor when every grouped square is turret and the
        /// screen allows selection on position change. It then re-runs the current button's
        /// selection for the new square.
        /// </summary>
        private void PostCursorMovementHouseKeeping()
        {
            //Player position has changed, so if top of multi-square turret, we now select the turret
            if ((GameplayScreen.groupedSquareAttribute.isAllTurret) && (gameplayScreen.allowSelectActorOnPositionChange))
            {
                gameplayScreen.SelectActorSoft();

            }
            gameplayScreen.CurrButton.doSelectThisButton();
        }

        /// <summary>
        /// An up move becomes NE when the stick X exceeds the positive sensitivity factor times the
        /// Y magnitude, and NW when X is below the negative factor times it. For example, a stick
        /// at (0.6, 0.8) goes NE when 0.6 is greater than the factor times 0.8.
        /// </summary>
        private void ProcessMoveUP(int UnitsMoved)
        {
            if (ThumbStick.X > Dashboard.diagonalSensitivityPosNorm * ThumbStickYMagnatude)
            {
                // Past column 45, a NE step is cut to one square; N and NW steps keep their size.
                if (GameplayScreen.playerGridPosition.X > 45)
                {
                    UnitsMoved = 1;
                }
                DoMoveNE(UnitsMoved);
            }
            else if (ThumbStick.X < Dashboard.diagonalSensitivityNegNorm * ThumbStickYMagnatude)
            {
                DoMoveNW(UnitsMoved);
            }
            else
            {
                DoMoveN(UnitsMoved);
            }
        }

        /// <summary>
        /// Same split as ProcessMoveUP for SE and SW. The column 45 limit again applies only to the
        /// eastward diagonal.
        /// </summary>
        private void ProcessMoveDown(int UnitsMoved)
        {
            if (ThumbStick.X > Dashboard.diagonalSensitivityPosNorm * ThumbStickYMagnatude)
            {
                if (GameplayScreen.playerGridPosition.X > 45)
                {
                    UnitsMoved = 1;
                }
                DoMoveSE(UnitsMoved);
            }
            else if (ThumbStick.X < Dashboard.diagonalSensitivityNegNorm * ThumbStickYMagnatude)
            {
                DoMoveSW(UnitsMoved);
            }
            else
            {
                DoMoveS(UnitsMoved);
            }
        }

        /// <summary>
        /// Horizontal counterpart: the stick Y is compared against the Norm factor for NW and the
        /// NegSlue factor for SW, each times the X magnitude.
        /// </summary>
        private void ProcessMoveLeft(int UnitsMoved)
        {
           
            if (ThumbStick.Y > Dashboard.diagonalSensitivityPosNorm * ThumbStickXMagnatude)
            {
                DoMoveNW(UnitsMoved);
            }
            else if (ThumbStick.Y < Dashboard.diagonalSensitivityNegSlue * ThumbStickXMagnatude)
            {
                DoMoveSW(UnitsMoved);
            }
            else
            {
                DoMoveW(UnitsMoved);            
            }
        }

        private void ProcessMoveRight(int UnitsMoved)
        {
            // The limit comes before the direction split, so E, NE and SE steps are all a single
            // square past column 45.
            if (GameplayScreen.playerGridPosition.X > 45)
            {
                UnitsMoved = 1;
            }    
            if (ThumbStick.Y > Dashboard.diagonalSensitivityPosNorm * ThumbStickXMagnatude)
            {
                DoMoveNE(UnitsMoved);
            }
            else if (ThumbStick.Y < Dashboard.diagonalSensitivityNegSlue * ThumbStickXMagnatude)
            {
                DoMoveSE(UnitsMoved);
            }
            else
            {
                DoMoveE(UnitsMoved);                
            }
        }

        /// <summary>
        /// Saves the previous position, moves, and lets edgeHandler push the cursor back off any
        /// edge, with the sign opposite to the move. The zoom delta is the real change after that
        /// push times 18; for example, 3 to 5 gives 36, and a fully blocked step gives 0.
        /// </summary>
        private void DoMoveN(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.Y -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, 1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            AccelerationFactor = ThumbStickMag;
            // Full deflection 1.0 adds cursorDelay minus accelerationRange, and half deflection
            // adds cursorDelay minus half of accelerationRange. A harder push therefore steps
            // sooner.
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveNE(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.X += UnitsMoved;
            // X is moved and pushed off the edge before Y changes.
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, -1);
            GameplayScreen.playerGridPosition.Y -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, 1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            // Diagonal steps raise the magnitude before timing: below 0.7 it gains 0.1 (0.5
            // becomes 0.6, 0.65 becomes 0.75), and from 0.7 up it jumps to 1.0. Diagonals
            // therefore wait less than straight steps at the same deflection. The value is set
            // again from the stick on the next step.
            if (ThumbStickMag < 0.7)
                ThumbStickMag += 0.1f;
            else
                ThumbStickMag = 1.0f;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveE(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.X += UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, -1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            // Straight steps use the stick magnitude unchanged.
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveSE(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.X += UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, -1);
            GameplayScreen.playerGridPosition.Y += UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, -1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            if (ThumbStickMag < 0.7)
                ThumbStickMag += 0.1f;
            else
                ThumbStickMag = 1.0f;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveS(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.Y += UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, -1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveSW(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.X -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, 1);
            GameplayScreen.playerGridPosition.Y += UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, -1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            if (ThumbStickMag < 0.7)
                ThumbStickMag += 0.1f;
            else
                ThumbStickMag = 1.0f;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveW(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            GameplayScreen.playerGridPosition.X -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, 1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }
        private void DoMoveNW(int UnitsMoved)
        {
            GameplayScreen.lastPlayerPosition = GameplayScreen.playerGridPosition;
            // Y is moved before X here, the reverse of the other diagonals.
            GameplayScreen.playerGridPosition.Y -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.Y, 1, 1);
            GameplayScreen.playerGridPosition.X -= UnitsMoved;
            edgeHandler(ref GameplayScreen.playerGridPosition.X, 1, 1);
            GameplayScreen.zoomAmountMoved.X = (GameplayScreen.playerGridPosition.X - GameplayScreen.lastPlayerPosition.X) * 18;
            GameplayScreen.zoomAmountMoved.Y = (GameplayScreen.playerGridPosition.Y - GameplayScreen.lastPlayerPosition.Y) * 18;
            if (ThumbStickMag < 0.7)
                ThumbStickMag += 0.1f;
            else
                ThumbStickMag = 1.0f;
            AccelerationFactor = ThumbStickMag;
            GameLogic.moveZoomTimer += cursorDelay - (AccelerationFactor * accelerationRange);
        }

        /// <summary>
        /// In every call here, Position is a ref into GameplayScreen.playerGridPosition, so each
        /// step moves the cursor directly. It refreshes the square flags, then steps Position by
        /// Sign times EdgeSize until the grouped squares no longer contain an edge. For example, an
        /// east move onto an edge column, with Sign -1, steps back west one square at a time. The
        /// loop ends only when a refresh reports no edge.
        /// </summary>
        public void edgeHandler(ref int Position, int EdgeSize, int Sign)
        {
            gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
            if (GameplayScreen.groupedSquareAttribute.containsAnEdge)
            {
                while (GameplayScreen.groupedSquareAttribute.containsAnEdge)
                {
                    Position += (Sign * EdgeSize);
                    gameplayScreen.updateSquareAttributeFlags(!gameplayScreen.saveLastAttribute);
                }
            }
            // Runs whether or not a push happened, so the saved attributes and the top-left pixel
            // position always match the final grid position.
            gameplayScreen.saveLastAttr();
            GameplayScreen.playerPositionTopLeft = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left();
        }

        /// <summary>
        /// Raises |value| to power times the sign of value. With power 3, 0.5 gives 0.125, and -0.5
        /// gives 0.5 to the power -3, which is 8. A value of 0 gives 0 to the power 0, which
        /// Math.Pow returns as 1.
        /// </summary>
        public float calculatePointerAcceleration(float value)
        {
            return (float)Math.Pow(Math.Abs(value), power * Math.Sign(value));
        }

        #region Tool Tip - BaseTower Spin - public void BButtonSinglePress()
        /// <summary>
        /// One-step undo of a target mode change: GoBackTargetMode becomes both the current and the
        /// saved mode, then it is cleared. Continuing the XButtonSinglePress example, GoBack A puts
        /// the turret back on A, and a second press shows the no-go-back notice. A fixed-mode
        /// turret with a go-back mode gets no change and no notice.
        /// </summary>
        internal void BButtonSinglePress(Turret currSelTurret)
        {
            if (currSelTurret.GoBackTargetMode == TargetMode.noReturnAvailable)
            {
                EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "NO GO BACK AVAILABLE", Color.Gray, SoundID.blocked_01);
            }
            else if (!currSelTurret.FixedTargettingMode)
            {
                currSelTurret.emergencyReturnTargetMode = currSelTurret.GoBackTargetMode;
                currSelTurret.targetMode = currSelTurret.GoBackTargetMode;
                currSelTurret.GoBackTargetMode = TargetMode.noReturnAvailable;
                EffectsManager.CreateEffect_Generic(GameplayScreen.playerGridPosition, "Previous Target Mode", Color.Red, SoundID.money_01);
            }
        }
        #endregion        
        #region Tool Tip - BaseTower Spin - public void BButtonDoublePress()
        /// <summary>
        /// Applies the go-back undo to every turret. If the selected turret is fixed-mode, the
        /// method returns on the first pass before changing anything. With an empty turret list,
        /// nothing happens.
        /// </summary>
        public void BButtonDoublePress()
        {
            foreach (Turret turret in gameplayScreen.gameLogic.turrets)
            {
                if (gameplayScreen.currSelTurret.FixedTargettingMode)
                {
                    return;
                }
                else
                {
                    // The targeting icons are set from the selected turret on every pass, with the
                    // same enum-as-index lookup as in BaseTowerToggler.
                    if (gameplayScreen.currSelTurret.GoBackTargetMode != TargetMode.noReturnAvailable)
                    {
                        SubTabTargeting.SelectedTargeting = SubTabTargeting.SelectedTargetings[(int)gameplayScreen.currSelTurret.GoBackTargetMode];
                        SubTabTargeting.UnselectedTargeting = SubTabTargeting.UnselectedTargetings[(int)gameplayScreen.currSelTurret.GoBackTargetMode];
                    }
                    // A turret is reverted only when its saved mode differs from its go-back mode,
                    // it has a go-back mode, and it is not fixed-mode. Each reverted turret loses
                    // its go-back mode and shows a red notice.
                    if (turret.emergencyReturnTargetMode != turret.GoBackTargetMode)
                    {
                        if ((turret.GoBackTargetMode != TargetMode.noReturnAvailable) && (!turret.FixedTargettingMode))
                        {
                            turret.emergencyReturnTargetMode = turret.GoBackTargetMode;
                            turret.targetMode = turret.GoBackTargetMode;
                            turret.GoBackTargetMode = TargetMode.noReturnAvailable;
                            EffectsManager.CreateEffect_Generic(turret.actorGridPosition, "Previous Target Mode", Color.Red, SoundID.money_01);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
