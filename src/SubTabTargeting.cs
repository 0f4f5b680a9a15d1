/*
 * Drives the targeting sub-tabs of the in-game dashboard. It builds two parallel tables of
 * mode-list text, picks the pair that matches the selected turret's mode when a sub-tab is
 * selected, and draws it each frame with help text, highlights and emergency overlays. Most
 * display fields are static, so every sub-tab instance shares the same strings, colours and help
 * message, and the latest doSelectThisButton or XButton call decides what any of them draws.
 * Right-stick input moves between buttons. On the X button, a first press previews a mode, and a
 * second press while the double-press timer runs applies it to every turret. Subclasses such as
 * SubTabTargeting5 set the turret's highlighted mode when their row is selected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public abstract class SubTabTargeting : SelectButtons
    {
        /// <summary>
        /// Row value assigned by subclasses; SubTabTargeting5 sets it to 1.
        /// </summary>
        private int thisTargeting_;
        public int ThisTargeting { get { return thisTargeting_; } set { thisTargeting_ = value; } }

        /// <summary>
        /// Table of selected text, indexed by the integer value of a target mode. Each entry spans
        /// the six lines Nearest To Home, Furthest From Home, Strongest, Weakest, Least Targeted
        /// and Most Targeted, and only the chosen mode's line is filled. It is static, so all
        /// sub-tabs share it.
        /// </summary>
        private static string[] selectedTargetings_;
        public static string[] SelectedTargetings { get { return selectedTargetings_; } set { selectedTargetings_ = value; } }

        /// <summary>
        /// Companion table in which each entry lists the six names with the chosen mode's line left
        /// blank. Drawing both entries at one position therefore shows the whole list, with the
        /// chosen line in a second colour.
        /// </summary>
        private static string[] unselectedTargetings_;
        public static string[] UnselectedTargetings { get { return unselectedTargetings_; } set { unselectedTargetings_ = value; } }

        /// <summary>
        /// The pair currently drawn. The constructor, doSelectThisButton and XButton set it, and
        /// DrawTabInGameLoop reads it every frame.
        /// </summary>
        private static string selectedTargeting_;
        public static string SelectedTargeting { get { return selectedTargeting_; } set { selectedTargeting_ = value; } }

        private static string unselectedTargeting_;
        public static string UnselectedTargeting { get { return unselectedTargeting_; } set { unselectedTargeting_ = value; } }

        /// <summary>
        /// Help line under the tab. It is static, so the message set by the last selected sub-tab
        /// is what every sub-tab draws.
        /// </summary>
        private static string targetingHelpMessage_;
        private static string targetingHelpMessage { get { return targetingHelpMessage_; } set { targetingHelpMessage_ = value; } }

        /// <summary>
        /// Screen position of that help line. It switches between a one-line layout and a
        /// three-line layout, the latter used while the left-trigger help text is shown.
        /// </summary>
        private static Vector2 targetingTextPosition_;
        private static Vector2 targetingTextPosition { get { return targetingTextPosition_; } set { targetingTextPosition_ = value; } }

        /// <summary>
        /// Source rectangle for the X-button info overlay, and unlike the display fields around it,
        /// it is per instance. It is set to the empty child rectangle to hide the overlay, and to
        /// TargetingInfoTextX's rectangle while the left trigger is held on a non-fixed turret.
        /// </summary>
        private Rectangle textInfoRectangleX_; // this is the highlighter for the X
        private Rectangle textInfoRectangleX { get { return textInfoRectangleX_; } set { textInfoRectangleX_ = value; } }

        /// <summary>
        /// Tint of that overlay. Initialise sets it to the grey no-target-mode colour, and it turns
        /// white once a non-fixed turret is selected.
        /// </summary>
        private static Color textInfoColour_;
        private static Color textInfoColour { get { return textInfoColour_; } set { textInfoColour_ = value; } }

        /// <summary>
        /// Colour of the unselected list text. It becomes the grey no-target-mode colour for the
        /// blank turret and returns to the tab colour for non-fixed turrets.
        /// </summary>
        private static Color textColourFront_;
        private static Color textColourFront
        {
            get { return textColourFront_; }
            set { textColourFront_ = value; }
        }

        /// <summary>
        /// Colour of the selected text and of the help message; every assignment shown sets it to
        /// the red tab colour.
        /// </summary>
        private static Color textColourFrontOn_;
        private static Color textColourFrontOn
        {
            get { return textColourFrontOn_; }
            set { textColourFrontOn_ = value; }
        }

        private LerpManager blueHighlighter_;
        private LerpManager blueHighlighter
        {
            get { return blueHighlighter_; }
            set { blueHighlighter_ = value; }
        }

        /// <summary>
        /// Where the emergency-mode highlighter frame is drawn for this row; each subclass sets its
        /// own in Initialise.
        /// </summary>
        private Vector2 blueAnimationPosition_;
        public Vector2 BlueAnimationPosition
        {
            get { return blueAnimationPosition_; }
            set { blueAnimationPosition_ = value; }
        }

        /// <summary>
        /// Builds the shared tables. Because they are static, every subclass instance rebuilds them
        /// and resets the current pair to the default mode, which gives the same result each time.
        /// </summary>
        public SubTabTargeting(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            this.ColourWhenSelected = Color.White;
            blueHighlighter = new LerpManager(gameplayScreen);

            // The 13 slots are indexed by a mode's integer value. Only slots 0, 1, 2, 3, 6, 7 and
            // 11 are filled, so the others stay null. Mode 11 selects no line and lists all six
            // names unhighlighted.
            SelectedTargetings = new string[13];
            UnselectedTargetings = new string[13];
            SelectedTargetings[7] = string.Format("\n \n \n \nLeast Targeted \n");
            UnselectedTargetings[7] = string.Format("Nearest To Home \nFurthest From Home \nStrongest \nWeakest\n   \nMost Targeted");

            SelectedTargetings[1] = string.Format("\nFurthest From Home \n \n \n  \n");
            UnselectedTargetings[1] = string.Format("Nearest To Home\n   \nStrongest\nWeakest\nLeast Targeted\nMost Targeted");

            SelectedTargetings[0] = string.Format("Nearest To Home \n \n \n \n \n");
            UnselectedTargetings[0] = string.Format("\nFurthest From Home \nStrongest\nWeakest\nLeast Targeted\nMost Targeted");

            // For example, mode 2 puts Strongest on the third line of the selected text and a
            // blank on the third line of the unselected text, so the two strings line up line for
            // line.
            SelectedTargetings[2] = string.Format("\n \nStrongest\n\n\n");
            UnselectedTargetings[2] = string.Format("Nearest To Home \nFurthest From Home \n \nWeakest \nLeast Targeted\nMost Targeted");

            SelectedTargetings[3] = string.Format("\n\n\nWeakest\n\n");
            UnselectedTargetings[3] = string.Format("Nearest To Home \nFurthest From Home \nStrongest \n  \nLeast Targeted \nMost Targeted");

            SelectedTargetings[6] = string.Format("\n \n \n \n \nMost Targeted");
            UnselectedTargetings[6] = string.Format("Nearest To Home \nFurthest From Home \nStrongest \nWeakest \nLeast Targeted \n");

            SelectedTargetings[11] = string.Format("\n \n \n \n \n");
            UnselectedTargetings[11] = string.Format("Nearest To Home \nFurthest From Home \nStrongest \nWeakest \nLeast Targeted \nMost Targeted");

            // Start on the configured default mode until a sub-tab is selected.
            SelectedTargeting = SelectedTargetings[(int)Dashboard.defaultTargetingMode];
            UnselectedTargeting = UnselectedTargetings[(int)Dashboard.defaultTargetingMode];
        }

        /// <summary>
        /// Runs after construction with the gameplay screen. It sets the title highlighter position
        /// and starting colours, which doSelectThisButton later overwrites.
        /// </summary>
        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            this.AnimationPosition = Dashboard.TabRectHighlighterTitle;
            textInfoColour = Dashboard.ColorNoTargetModes;
            textColourFront = Dashboard.ColorTabs;
            textColourFrontOn = Dashboard.ColorTabsRed;
        }

        /// <summary>
        /// Rebuilds the shared display state for the currently selected turret. It branches first
        /// on whether the turret's targeting is fixed, then on its type or on the left trigger.
        /// Later assignments overwrite earlier ones, so the order matters.
        /// </summary>
        public override void doSelectThisButton()// called when descent is reached
        {
            base.doSelectThisButton();
            // Lets cursor moves reselect actors while this tab is open.
            gameplayScreen.allowSelectActorOnPositionChange = true;
            gameplayScreen.currSelTurret.ScopeColour = Dashboard.ScopeTrans;

            // A fixed-mode turret gets an explanation instead of a mode list: the X overlay is
            // hidden, the unselected list is blanked and the help text uses the one-line position.
            if (gameplayScreen.currSelTurret.FixedTargettingMode)
            {
                textInfoRectangleX = TextureManager.GetChildRectangle(ChildTextureID.empty);
                UnselectedTargeting = " ";
                targetingTextPosition = Dashboard.targetingTextFont1Line;
                // For the blank turret the list is still shown, in grey, from its targetMode, and
                // its unselected text replaces the blank set above.
                if (gameplayScreen.currSelTurret is BlankTurret)
                {
                    textColourFront = Dashboard.ColorNoTargetModes;
                    SelectedTargeting = SelectedTargetings[(int)gameplayScreen.currSelTurret.targetMode];
                    UnselectedTargeting = UnselectedTargetings[(int)gameplayScreen.currSelTurret.targetMode];
                    targetingHelpMessage = "Select a Turret";
                }

                else if (gameplayScreen.currSelTurret is JollyRoger)
                {
                    // Named fixed-mode turrets show their rule as red selected text.
                    // UnselectedTargeting stays the single space set above, so no list appears
                    // beside it.
                    textColourFrontOn = Dashboard.ColorTabsRed;
                    SelectedTargeting = "The Jolly Roger " + "\ndoes not have any " + "\ntarget mode.";
                    targetingHelpMessage = " ";
                }

                else if (gameplayScreen.currSelTurret is Cutlass)
                {
                    textColourFrontOn = Dashboard.ColorTabsRed;
                    SelectedTargeting = "The Cutlass target " + " \nmode is FIXED to" + " \ntarget all enemies" + " \nin range.";
                    targetingHelpMessage = " ";
                }

                else if (gameplayScreen.currSelTurret is Bunnacle)
                {
                    textColourFrontOn = Dashboard.ColorTabsRed;
                    SelectedTargeting = "The Bunnacle target " + "\nmode is FIXED to " + " \nrandom targeting. " + " \n\nHowever while left " + " \ntrigger is pressed " + " \nthe emergency target" + " \nmode is applied";
                    targetingHelpMessage = " ";
                }

                else if (gameplayScreen.currSelTurret is FuttockShroud)
                {
                    textColourFrontOn = Dashboard.ColorTabsRed;
                    SelectedTargeting = "The Baffle target " + "\nmode is FIXED to " + " \nrandom targeting. " + " \n\nHowever while left " + " \ntrigger is pressed " + " \nthe emergency target" + " \nmode is applied";
                    targetingHelpMessage = " ";
                }

                else
                {
                    // Any other fixed-mode turret keeps the previous SelectedTargeting, with the
                    // unselected list blanked, and only gets the left-trigger prompt.
                    targetingTextPosition = Dashboard.targetingTextFont1Line;
                    targetingHelpMessage = "Press Left Trigger";
                }
            }

            else
            {
                // Non-fixed turrets allow moving between the targeting rows.
                gameplayScreen.AllowScreenButtonMove = true;
                // While the left trigger is held, the tab shows the emergency-return mode with the
                // X overlay and three-line help. Otherwise it shows the normal target mode.
                if (gameplayScreen.isLeftTriggerPressed)
                {
                    SelectedTargeting = SelectedTargetings[(int)gameplayScreen.currSelTurret.emergencyReturnTargetMode];
                    UnselectedTargeting = UnselectedTargetings[(int)gameplayScreen.currSelTurret.emergencyReturnTargetMode];
                    textInfoRectangleX = TextureManager.GetChildRectangle(ChildTextureID.TargetingInfoTextX);
                    targetingTextPosition = Dashboard.targetingTextFont3Line;
                    targetingHelpMessage = "     Change Targeting" + "\nDouble     All Turrets" + "\n     Reverse ";
                }

                else // is normal mode
                {
                    SelectedTargeting = SelectedTargetings[(int)gameplayScreen.currSelTurret.targetMode];
                    UnselectedTargeting = UnselectedTargetings[(int)gameplayScreen.currSelTurret.targetMode];
                    textInfoRectangleX = TextureManager.GetChildRectangle(ChildTextureID.empty);
                    targetingTextPosition = Dashboard.targetingTextFont1Line;
                    targetingHelpMessage = "Press Left Trigger";
                }

                // These colours are reset here because the blank-turret branch may have left the
                // shared front colour grey.
                textColourFront = Dashboard.ColorTabs;
                textColourFrontOn = Dashboard.ColorTabsRed;
                textInfoColour = Color.White;
            }
            // Remembers this row as the last targeting sub-tab viewed.
            gameplayScreen.ScreenButtonsIDLastTargetingSubTabViewed = this.ScreenButtonID;
        }

        /// <summary>
        /// Draws in a fixed order: turret scope, the tab, the emergency notice, the X overlay, help
        /// text, the red box, the emergency row highlight, and finally the mode list.
        /// </summary>
        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // if currSel != Blank and turretIsSelected draw currSel scope
            if (gameplayScreen.currSelTurret != gameplayScreen.blankTurret && gameplayScreen.turretIsSelected)
            {
                gameplayScreen.currSelTurret.DrawTurretSelected(elapsedTime, spriteBatch, spriteFont);
            }

            // Draws the Tab, with the highlighting done via SubTabs
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);

            // this is the messages for when in Emergency Reverse Mode
            if (gameplayScreen.isEmergencyModeOn == true && gameplayScreen.showFiringStop == false)
            {
                spriteBatch.DrawString(spriteFont, "Emergency Targeting On", Dashboard.hudEmergencyTargetingS, Dashboard.ColorTabsRed);
            }

            // draw this overlay for the two double A button transitions on array of Targeting Tabs
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.TargetingInfoTextX), Dashboard.targetingTextFont3Line, textInfoRectangleX, textInfoColour);

            // Draw the Help Message
            spriteBatch.DrawString(spriteFont, targetingHelpMessage, targetingTextPosition, textColourFrontOn);

            // needed to draw the red box highlighted around Turret/Skull
            gameplayScreen.currentRedBoxLerp.Draw(elapsedTime, spriteBatch, spriteFont);

            // dont want it to be drawn if turret is a fixed mode
            if (gameplayScreen.isEmergencyModeOn == true && gameplayScreen.currSelTurret.FixedTargettingMode == false)
            {
                // this overlays the red Sub Tabs which are displayed when emergency targeting mode is in operation
                spriteBatch.Draw(TextureManager.GetAnimationTexture(ChildAnimationTextureID.Highligher_to_Highligher), BlueAnimationPosition, TextureManager.GetAnimationRectangle(ChildAnimationTextureID.Highligher_to_Highligher, 10), Color.White);
            }

            // Both strings go to the same position. Each blanks the lines the other fills, so
            // together they form the six-line list, with the chosen mode in textColourFrontOn and
            // the rest in textColourFront.
            spriteBatch.DrawString(spriteFont, UnselectedTargeting, Dashboard.TabTextPosition, textColourFront);
            spriteBatch.DrawString(spriteFont, SelectedTargeting, Dashboard.TabTextPosition, textColourFrontOn);
        }

        /// <summary>
        /// Ignores blank targets. IDs below 12 make entry 13 of ScreenButtons the drawn tab before
        /// moving, while higher IDs make the target button's own entry the drawn tab.
        /// </summary>
        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            if (gotoButton == ScreenButtonsID.blank)
            {
                return;
            }
            else if ((int)gotoButton < 12)
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[13];
                gameplayScreen.GoToScreenButton(gotoButton);
            }
            else // trying to activate another tab
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];
                gameplayScreen.GoToScreenButton(gotoButton);
            }
        }

        /// <summary>
        /// With the left trigger held, a press while doublePressTimer is 0 counts as the first
        /// press: it sets allowSingleXPress, starts the timer at Dashboard.DoubleAPressTimer and
        /// previews targetModeHighLighted. A press while the timer is non-zero counts as the second
        /// and applies the highlighted mode to all turrets. Without the trigger, X moves to the
        /// Status button.
        /// </summary>
        public override void XButton(Turret currentSelectedTurret)
        {
            // if LT pressed
            if (gameplayScreen.isLeftTriggerPressed)
            {
                // first time button pressed
                if (gameplayScreen.gameLogic.doublePressTimer == 0)
                {
                    // do select first sub tab
                    gameplayScreen.allowSingleXPress = true;

                    // Start the timer
                    gameplayScreen.gameLogic.doublePressTimer = Dashboard.DoubleAPressTimer;

                    // First button press - show selected menu selection
                    if (gameplayScreen.currSelTurret.FixedTargettingMode == false)
                    {
                        // Fixed-mode turrets keep their explanation text, so a first press changes
                        // nothing on screen for them.
                        SelectedTargeting = SelectedTargetings[(int)currentSelectedTurret.targetModeHighLighted];
                        UnselectedTargeting = UnselectedTargetings[(int)currentSelectedTurret.targetModeHighLighted];
                    }
                }
                else // second button press - change all Turret Modes
                {
                    // Undoes the flag the first press set before the mode is applied everywhere.
                    gameplayScreen.allowSingleXPress = false;
                    XButtonDoublePress(gameplayScreen.currSelTurret);
                }
            }
            else // Left Trigger NOT pressed
            {
                gameplayScreen.GoToScreenButton(ScreenButtonsID.Status);
            }
        }

        /// <summary>
        /// Copies the selected turret's highlighted mode to every turret that is not fixed-mode, as
        /// both its emergency-return mode and its current mode, and saves the previous mode in
        /// GoBackTargetMode. If the selected turret is fixed-mode, the first iteration returns with
        /// no change. Turrets whose emergency-return mode already matches are skipped. For example,
        /// with emergency modes Strongest, Weakest and Weakest and a highlighted mode of Weakest,
        /// only the first turret changes and one effect plays.
        /// </summary>
        public void XButtonDoublePress(Turret currentSelectedTurret)
        {
            foreach (Turret thisTurret in gameplayScreen.gameLogic.turrets)
            {
                if (currentSelectedTurret.FixedTargettingMode == true)
                {
                    return;
                }
                if (thisTurret.emergencyReturnTargetMode != currentSelectedTurret.targetModeHighLighted && thisTurret.FixedTargettingMode == false)
                {
                    thisTurret.GoBackTargetMode = thisTurret.targetMode;
                    thisTurret.emergencyReturnTargetMode = currentSelectedTurret.targetModeHighLighted;
                    thisTurret.targetMode = currentSelectedTurret.targetModeHighLighted;
                    // highlight this with a jingle and a swash of text on each and every one of "Reverse Emergency" type.
                    // text and jingle both in colour Blue
                    EffectsManager.CreateEffect_Generic(thisTurret.actorGridPosition, currentSelectedTurret.targetModeTextOnChange, Color.Blue, SoundID.money_01);
                }
            }
        }

        /// <summary>
        /// Moves to the Targeting1 button first, then passes the index to SetTargetMode, which does
        /// nothing here unless a subclass overrides it.
        /// </summary>
        public virtual void goToNextTargetingOption(int selectedTargeting)
        {
            ScreenButtonsMovementEvent(ScreenButtonsID.Targeting1);
            SetTargetMode(selectedTargeting);
        }

        public virtual void SetTargetMode(int selectedTargeting)
        {
            // used by children
        }

        /// <summary>
        /// Acts only while the right stick is active. Each move is routed to
        /// gameplayScreen.CurrButton, so the current button's own ScreenButtonsMovementEvent
        /// decides the result. Without the left trigger, left, right and down follow the button's
        /// neighbours and up jumps to Select. With the trigger held, only up and down move and left
        /// or right is ignored. At most one direction is handled per call.
        /// </summary>
        public override void UserInterfaceInput(InputState input, MazeSquareAttribute[] subSquareListAttributes)
        {
            // if stick right is active
            if (input.ThumbstickRightIsActive == true)
            {
                // if LT not pressed
                if (gameplayScreen.isLeftTriggerPressed == false)
                {
                    // if stick right is left
                    if (input.PrimaryMoveLeftRT == true)
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoLeft);
                    }

                    // if stick right is right
                    else if (input.PrimaryMoveRightRT == true)
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoRight);
                    }

                    // if stick right is up
                    else if (input.PrimaryMoveUpRT == true)
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(ScreenButtonsID.Select);
                    }

                    // if stick right is down
                    else if (input.PrimaryMoveDownRT == true)
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoDown);
                    }
                }
                else // if LT pressed
                {
                    // if stick right is Up
                    if (input.PrimaryMoveUpRT == true)
                    {
                        // Up is ignored on SubTabTargeting0, so the trigger-held list cannot move
                        // above that row.
                        if (gameplayScreen.CurrButton is SubTabTargeting0)
                        {
                            return;
                        }
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoUp);
                    }

                    // if stick right is down
                    else if (input.PrimaryMoveDownRT == true)
                    {
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoDown);
                    }
                }

                // Runs whenever the stick is active, whether or not a move was made.
                gameplayScreen.processInput.EdgeHandlerFootPrintChange(subSquareListAttributes);
            }
        }

    }
}
