/*
 * Holds the shared state and behaviour of gameplay toggle buttons, plus a turret-specific
 * subclass. Each button keeps an unselected and a selected texture and source rectangle from
 * TextureManager, and swaps them in doSelectThisButtonGraphics and
 * returnScreenButtonToUnselectedState. Each button also stores the IDs of its neighbours in four
 * directions, so thumbstick input can move focus from button to button through GameplayScreen.
 * Initialise must run after construction because it binds the GameplayScreen that the selection,
 * movement and input methods write to. doSelectThisButton pushes the button's category flags and
 * footprint into that screen; TurretButton also sets the selected actor type and draws a
 * per-sub-square placement cursor.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    #region ToggleButton

    /// <summary>
    /// Stores all the defines for all buttons, these are common attributes of each button.
    /// Buttons access these defines when they drawn on the screen, either in their selected or un selected state.
    /// </summary>

    public abstract class ToggleButton
    {
        #region Variables

        //target
        GameplayScreen gameplayScreen_;

        //buttons
        bool isButtonSelected_;

        /// <summary>
        /// DrawPosition is where the tab is drawn. Initialise sets AnimationPosition 3 pixels up
        /// and left of it, and every selection change resets DrawnPosition back to DrawPosition.
        /// </summary>
        Vector2 drawPosition_;
        Vector2 animationPosition_;
        Vector2 drawnPosition_;

        string Help_;
        /// <summary>
        /// Read and written only by UserInterfaceInput through the private movedLastTick property.
        /// </summary>
        bool movedLastTick_;

        /// <summary>
        /// The actor type this button places; the turret constructor sets it and
        /// TurretButton.doSelectThisButton copies it to the gameplay screen.
        /// </summary>
        ActorTypeID ButtonActorTypeID_;
        /// <summary>
        /// Category flags that doSelectThisButton copies onto the gameplay screen's matching flags;
        /// TurretButton sets only the turret flag to true.
        /// </summary>
        bool isBaseTowerButtonSelected_;
        bool isTurretButtonSelected_;
        bool isPenButtonSelected_;
        bool isSelectTabButtonSelected_;

        /// <summary>
        /// The button's own ID and its four neighbour IDs are assigned only in Initialise;
        /// ScreenButtonsID.blank means there is no neighbour in that direction.
        /// </summary>
        ScreenButtonsID screenButtonID_;
        ScreenButtonsID goLeft_;
        ScreenButtonsID goRight_;
        ScreenButtonsID goUp_;
        ScreenButtonsID goDown_;

        RedBoxID redbox_;

        /// <summary>
        /// Copied into the gameplay screen's SelectedActorFootprint when the button is selected.
        /// </summary>
        int actorFootprint_;

        //sprite graphics
        Texture2D textureInitialState_;
        /// <summary>
        /// Each texture is paired with a source rectangle returned by TextureManager for the same
        /// child ID; the pair is passed to SpriteBatch.Draw to pick the region drawn.
        /// </summary>
        Rectangle rectangleInitialState_;

        Texture2D textureSecondaryState_;
        Rectangle rectangleSecondaryState_;

        Texture2D texturePointerIcon_;
        Rectangle rectanglePointerIcon_;

        //back drawn image
        Texture2D textureBackDrawnImage_;
        Rectangle rectangleBackDrawnImage_;

        //fonts
        Color AlphaSelect_;
        /// <summary>
        /// ColourWhenSelected and ColourWhenUnselected are copied into ButtonColour, which tints
        /// the tab when it is drawn; ButtonBackDrawnColour is reset to the dashboard background on
        /// deselect.
        /// </summary>
        Color colourWhenSelected_;
        Color colourWhenUnselected_;
        Color buttonColour_;
        Color buttonBackDrawnColour_;

        /// <summary>
        /// The texture and rectangle pair currently shown; it points at either the initial-state
        /// pair or the secondary-state pair.
        /// </summary>
        Texture2D textureButtonDrawn_;
        Rectangle rectangleButtonDrawn_;

        #endregion

        #region constructor

        /// <summary>
        /// Looks up all three textures and rectangles through TextureManager and starts the button
        /// in its unselected look.
        /// </summary>
        public ToggleButton(ChildTextureID textureInitialState,
                            ChildTextureID textureSecondaryState,
                            ChildTextureID texturePointerIcon,
                            Vector2 drawPosition)
        {
            DrawPosition = drawPosition;

            TextureInitialState = TextureManager.GetChildTexture(textureInitialState);            
            RectangleInitialState = TextureManager.GetChildRectangle(textureInitialState);

            TextureSecondaryState = TextureManager.GetChildTexture(textureSecondaryState);
            RectangleSecondaryState = TextureManager.GetChildRectangle(textureSecondaryState);

            TexturePointerIcon = TextureManager.GetChildTexture(texturePointerIcon);
            RectanglePointerIcon = TextureManager.GetChildRectangle(texturePointerIcon);

            TextureButtonDrawn = TextureInitialState;
            RectangleButtonDrawn = RectangleInitialState;

            ButtonColour = Color.White;
            AlphaSelect = new Color(180, 0, 0, 150);
            ColourWhenSelected = Color.Tomato;
            ColourWhenUnselected = Color.White;
            // Setting the unselected colour last leaves ButtonColour matching the initial-state
            // texture assigned just above.
            ButtonColour = ColourWhenUnselected;
        }
        #endregion

        #region Initialise
        /// <summary>
        /// Must be called before any method that uses gameplayScreen. It clears the selection,
        /// places the animation offset, loads the highlighted background image and stores the
        /// neighbour IDs used for directional movement.
        /// </summary>
        public virtual void Initialise(GameplayScreen gameplayScreen,
                                       ScreenButtonsID buttonID,
                                       ScreenButtonsID left,
                                       ScreenButtonsID right,
                                       ScreenButtonsID up,
                                       ScreenButtonsID down,
                                       RedBoxID redbox)
        {
            IsButtonSelected = false;

            movedLastTick = false;

            AnimationPosition = DrawPosition;
            // For example, a DrawPosition of (100, 50) gives an AnimationPosition of (97, 47).
            AnimationPosition -= new Vector2(3, 3);

            DrawnPosition = DrawPosition;

            TextureBackDrawnImage = TextureManager.GetChildTexture(ChildTextureID.turretbackgroundHL);
            RectangleBackDrawnImage = TextureManager.GetChildRectangle(ChildTextureID.turretbackgroundHL);
            ButtonBackDrawnColour = Dashboard.ColorButtonBackground;

            //target
            gameplayScreen_ = gameplayScreen;

            //buttons
            screenButtonID_ = buttonID;
            goLeft_ = left;
            goRight_ = right;
            goUp_ = up;
            goDown_ = down;

            redbox_ = redbox;
        }
        #endregion

        #region Initialise Help
        /// <summary>
        /// Stores the text that DrawHelp later writes at the dashboard's help position.
        /// </summary>
        public virtual void InitialiseHelpStrings(String String)
        {
            help = String;
        }
        #endregion

        #region 1. doSelectThisButton()
        /// <summary>
        /// Subclasses set their own screen state first and then call this, so the flags and
        /// footprint are applied last.
        /// </summary>
        public virtual void doSelectThisButton()
        {
            gameplayScreen.isBaseTowerScreenButtonSelected = isBaseTowerButtonSelected;
            gameplayScreen.isTurretScreenButtonSelected = isTurretButtonSelected;
            gameplayScreen.isPenScreenButtonSelected = isPenButtonSelected;
            gameplayScreen.isSelectTabScreenButtonSelected = isSelectTabButtonSelected;

            gameplayScreen.SelectedActorFootprint = ActorFootprint;

            gameplayScreen.GhostDraw = gameplayScreen.GhostDrawAllTurrets;
        }
        #endregion

        #region 1. doSelectThisButtonGraphics()
        /// <summary>
        /// Switches to the secondary texture and the selected colour. It changes no gameplay state;
        /// doSelectThisButton does that separately.
        /// </summary>
        public virtual void doSelectThisButtonGraphics()
        {
            IsButtonSelected = true;

            TextureButtonDrawn = TextureSecondaryState;
            RectangleButtonDrawn = RectangleSecondaryState;
            ButtonColour = ColourWhenSelected;
            DrawnPosition = DrawPosition;
        }
        #endregion

        #region 2. returnScreenButtonToUnselectedState()
        //when the next button is selected redirect to this method to clear all other buttons down
        public void returnScreenButtonToUnselectedState()
        {
            // Only a selected button does any work, so this can be called on every button to clear
            // whichever one was selected.
            if (IsButtonSelected)
            {
                IsButtonSelected = false;

                TextureButtonDrawn = TextureInitialState;
                RectangleButtonDrawn = RectangleInitialState;
                ButtonColour = ColourWhenUnselected;
                DrawnPosition = DrawPosition;
                ButtonBackDrawnColour = Dashboard.ColorButtonBackground;
            }
        }
        #endregion

        #region 3. DrawTabInGameLoop
        public virtual void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Draws at DrawPosition, not DrawnPosition, using whichever texture, rectangle and
            // colour the last selection change left.
            spriteBatch.Draw(TextureButtonDrawn, DrawPosition, RectangleButtonDrawn, ButtonColour);
        }
        #endregion

        #region 4. DrawHelp()
        /// <summary>
        /// Every button needs help
        /// </summary>
        public virtual void DrawHelp(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Draws the string stored by InitialiseHelpStrings at a fixed dashboard position and
            // colour.
            spriteBatch.DrawString(spriteFont, help, Dashboard.TabHelpTextPosition_White, Dashboard.TabHelpTextColor);
        }
        #endregion

        #region 5. DrawCursor()
        /// <summary>
        /// Draws nothing by default; TurretButton overrides it to draw the placement cursor.
        /// </summary>
        public virtual void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {            
        }
        #endregion

        #region A. ScreenButtonsMovementEvent()
        /// <summary>
        /// A blank target does nothing, so edges of the button layout absorb movement. Targets
        /// whose numeric ID is above 11 also become the tab drawn in the loop, taken from
        /// ScreenButtons at that index; for example, ID 12 selects ScreenButtons[12]. Every
        /// non-blank target is passed to GoToScreenButton.
        /// </summary>
        public virtual void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            if (gotoButton == ScreenButtonsID.blank)
                return; 

            if ((int)gotoButton > 11)
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];
                
            gameplayScreen.GoToScreenButton(gotoButton);
        }
        #endregion

        #region B. CheckSelectedTurret()
        //turrets override
        public virtual void XButton(Turret currentSelectedTurret) { }
        #endregion

        #region 6. UserInterfaceInput()
        /// <summary>
        /// Acts only while the right thumbstick is active. The directions are tested in the order
        /// left, right, up, down, so at most one move happens per call. Each move sets the red-box
        /// delay and calls the movement event on the screen's current button, using that button's
        /// neighbour ID rather than this button's.
        /// </summary>
        public virtual void UserInterfaceInput(InputState input, MazeSquareAttribute[] subSquareListAttributes)
        {
            if (input.ThumbstickRightIsActive)  //select by thumbstick half way or more for less precision
            {
                if (movedLastTick == false) //forces button press, then release for movement
                {
                    if (input.PrimaryMoveLeftRT)
                    {
                        gameplayScreen.Redboxdelay = Dashboard.DelayTimeForScreemButtonMove;
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoLeft);
                        movedLastTick = true; //press this go to left button (in the chain of buttons)
                    }
                    else if (input.PrimaryMoveRightRT)
                    {
                        gameplayScreen.Redboxdelay = Dashboard.DelayTimeForScreemButtonMove;
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoRight);
                        movedLastTick = true; //press this go to right button (in the chain of buttons)
                    }
                    else if (input.PrimaryMoveUpRT)
                    {
                        gameplayScreen.Redboxdelay = Dashboard.DelayTimeForScreemButtonMove;
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoUp);
                        movedLastTick = true; //press this go to up button (in the chain of buttons)
                    }
                    else if (input.PrimaryMoveDownRT)
                    {
                        gameplayScreen.Redboxdelay = Dashboard.DelayTimeForScreemButtonMove;
                        gameplayScreen.CurrButton.ScreenButtonsMovementEvent(gameplayScreen.CurrButton.GoDown);
                        movedLastTick = true; //press this go to down button (in the chain of buttons)
                    }
                }
                movedLastTick = false; //button is getting released

                // This runs on every call while the stick is active, whether or not a direction
                // fired.
                gameplayScreen.processInput.EdgeHandlerFootPrintChange(subSquareListAttributes);
            }//end movement
        }
        #endregion

        #region 7. Public Get Set
        public bool IsButtonSelected
        {
            get { return isButtonSelected_; }
            set { isButtonSelected_ = value; }
        }

        /// <summary>
        /// Read-only; it stays null until Initialise runs.
        /// </summary>
        public GameplayScreen gameplayScreen { get { return gameplayScreen_; } }

        public Vector2 DrawPosition { get { return drawPosition_; } set { drawPosition_ = value; } }
        public Vector2 AnimationPosition { get { return animationPosition_; } set { animationPosition_ = value; } }
        public Vector2 DrawnPosition { get { return drawnPosition_; } set { drawnPosition_ = value; } }

        /// <summary>
        /// Private because only InitialiseHelpStrings and DrawHelp use the help text.
        /// </summary>
        string help { get { return Help_; } set { Help_ = value; } }
        bool movedLastTick { get { return movedLastTick_; } set { movedLastTick_ = value; } }
        public ActorTypeID ButtonActorTypeID { get { return ButtonActorTypeID_; } set { ButtonActorTypeID_ = value; } }

        public bool isBaseTowerButtonSelected { get { return isBaseTowerButtonSelected_; } set { isBaseTowerButtonSelected_ = value; } }
        public bool isTurretButtonSelected { get { return isTurretButtonSelected_; } set { isTurretButtonSelected_ = value; } }
        public bool isPenButtonSelected { get { return isPenButtonSelected_; } set { isPenButtonSelected_ = value; } }
        public bool isSelectTabButtonSelected { get { return isSelectTabButtonSelected_; } set { isSelectTabButtonSelected_ = value; } }

        /// <summary>
        /// These IDs have no setters; they change only through Initialise.
        /// </summary>
        public ScreenButtonsID ScreenButtonID { get { return screenButtonID_; } }
        public ScreenButtonsID GoLeft { get { return goLeft_; } }
        public ScreenButtonsID GoRight { get { return goRight_; } }
        public ScreenButtonsID GoUp { get { return goUp_; } }
        public ScreenButtonsID GoDown { get { return goDown_; } }

        public RedBoxID Redbox { get { return redbox_; } }

        public int ActorFootprint { get { return actorFootprint_; } set { actorFootprint_ = value; } }

        public Texture2D TextureInitialState { get { return textureInitialState_; } set { textureInitialState_ = value; } }
        public Rectangle RectangleInitialState { get { return rectangleInitialState_; } set { rectangleInitialState_ = value; } }

        public Texture2D TextureSecondaryState { get { return textureSecondaryState_; } set { textureSecondaryState_ = value; } }
        public Rectangle RectangleSecondaryState { get { return rectangleSecondaryState_; } set { rectangleSecondaryState_ = value; } }

        public Texture2D TexturePointerIcon { get { return texturePointerIcon_; } set { texturePointerIcon_ = value; } }
        public Rectangle RectanglePointerIcon { get { return rectanglePointerIcon_; } set { rectanglePointerIcon_ = value; } }

        public Texture2D TextureBackDrawnImage { get { return textureBackDrawnImage_; } set { textureBackDrawnImage_ = value; } }
        public Rectangle RectangleBackDrawnImage { get { return rectangleBackDrawnImage_; } set { rectangleBackDrawnImage_ = value; } }
        public Color AlphaSelect { get { return AlphaSelect_; } set { AlphaSelect_ = value; } }
        public Color ColourWhenSelected { get { return colourWhenSelected_; } set { colourWhenSelected_ = value; } }
        public Color ColourWhenUnselected { get { return colourWhenUnselected_; } set { colourWhenUnselected_ = value; } }
        public Color ButtonColour { get { return buttonColour_; } set { buttonColour_ = value; } }
        public Color ButtonBackDrawnColour { get { return buttonBackDrawnColour_; } set { buttonBackDrawnColour_ = value; } }

        public Texture2D TextureButtonDrawn { get { return textureButtonDrawn_; } set { textureButtonDrawn_ = value; } }
        public Rectangle RectangleButtonDrawn { get { return rectangleButtonDrawn_; } set { rectangleButtonDrawn_ = value; } }
        #endregion

    }//end class

    #endregion

    #region TurretButton

    /// <summary>
    /// Places all the attributes that are specific to turrets themselves
    /// E.g. each turret may have a specific footprint on the field grid
    /// </summary>

    abstract class TurretButton : ToggleButton
    {
        /// <summary>
        /// Marks only the turret category as true, so the base doSelectThisButton flags the
        /// gameplay screen as in turret-placement mode.
        /// </summary>
        public TurretButton(ChildTextureID textureInitialState,
                            ChildTextureID textureSecondaryState,
                            ChildTextureID texturePointerIcon,
                            ActorTypeID buttonActorTypeID,
                            Vector2 drawPosition,
                            int footprint)
            : base(textureInitialState,
                   textureSecondaryState,
                   texturePointerIcon,
                   drawPosition)
        {
            ButtonActorTypeID = buttonActorTypeID;
            ActorFootprint = footprint;

            isBaseTowerButtonSelected = false;
            isTurretButtonSelected = true;
            isPenButtonSelected = false;
            isSelectTabButtonSelected = false;
        }

        #region 1. doSelectThisButton()
        /// <summary>
        /// Sets the actor type, the unit edge size and the last-selected turret button. It then
        /// deselects any current actor before base.doSelectThisButton copies the category flags and
        /// footprint.
        /// </summary>
        public override void doSelectThisButton()
        {
            gameplayScreen.selectedActorTypeID = ButtonActorTypeID;

            // The edge size is set to 2 for every turret button, independent of the footprint
            // passed to the constructor.
            gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits = 2;

            gameplayScreen.ResetSelectActorButtonBehaviour(); //default this

            gameplayScreen.ScreenButtonsIDLastTurretSelected = ScreenButtonID;

            // Deselection happens only when the current selection is not a BlankTurret, so that a
            // new turret is not placed over a turret that is still selected.
            if(!(gameplayScreen.currSelTurret is BlankTurret))
                gameplayScreen.DeselectActor(); //make sure the current turret is deselected before placing a new turret over it

            base.doSelectThisButton();
        }
        #endregion

        #region 2. doSelectThisButtonGraphics()
        public override void doSelectThisButtonGraphics()
        {
            // Turret buttons also tint their background highlight;
            // returnScreenButtonToUnselectedState restores it to the dashboard background colour.
            ButtonBackDrawnColour = ColourWhenSelected;
            base.doSelectThisButtonGraphics();
        }
        #endregion

        #region 5. DrawCursor()
        /// <summary>
        /// Sub-square attributes 0, 1, 3 and 2 map to the top-left, right, down-right and down-left
        /// offsets from playerPositionTopLeft. An icon is drawn on each sub-square where a base
        /// tower can be dropped, so several icons can appear at once.
        /// </summary>
        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            if (GameplayScreen.subSquareListAttributes[0].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne),
                                 GameplayScreen.playerPositionTopLeft,
                                 TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne),
                                 GameplayScreen.BaseDroppablePlusTurret);

            }
            if (GameplayScreen.subSquareListAttributes[1].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne),
                                 GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_right,
                                 TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne),
                                 GameplayScreen.BaseDroppablePlusTurret);

            }
            if (GameplayScreen.subSquareListAttributes[3].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne),
                                 GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_right,
                                 TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne),
                                 GameplayScreen.BaseDroppablePlusTurret);
            }
            if (GameplayScreen.subSquareListAttributes[2].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne),
                                 GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_left,
                                 TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne),
                                 GameplayScreen.BaseDroppablePlusTurret);
            }
            //Normal cursor macro highlighting legal positons for a selected turret  

            if (!GameplayScreen.groupedSquareAttribute.isAllTurret) //Not 4 turrets on the patch of 4 sub-squares
            {
                // While the four sub-squares are not all turrets, the pointer colour depends on
                // isTurretDroppableCursor: BaseDroppable when placement is allowed, AlphaRedlight
                // otherwise.
                if (GameplayScreen.groupedSquareAttribute.isTurretDroppableCursor)
                {
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                }
                else
                {
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.AlphaRedlight);
                }
            }
            else
            {
                // When all four are turrets and ProcessInput.isTurret is false, the pointer is
                // tinted by isTurretDroppable instead. When ProcessInput.isTurret is true, the
                // plain cursor is drawn untinted at the pixel position derived from
                // playerGridPosition.
                if (!ProcessInput.isTurret)
                {

                    if (GameplayScreen.groupedSquareAttribute.isTurretDroppable)
                    {
                        spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                    }
                    else //draw neg  //night vision redlight
                    {
                        spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.AlphaRedlight);
                    }
                }
                else
                {
                   spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursor),
                                    GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(),
                                    TextureManager.GetChildRectangle(ChildTextureID.cursor),
                                    Color.White);
                }
            }
        }
        #endregion

        #region 3. DrawTabInGameLoop
        /// <summary>
        /// Adds nothing to the base drawing; a turret tab draws exactly like any other toggle
        /// button.
        /// </summary>
        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
        }
        #endregion

    }//end class

    #endregion
}
