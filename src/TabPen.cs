/*
 * Base for the pen tab, a toggle button. When selected, it records itself as the last tab viewed,
 * switches actor selection to the exit-tabs type and drops any real turret selection before the
 * toggle behaviour runs. It holds the slot positions that subclasses fill and draw, and handles
 * cursor moves between buttons and tabs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    abstract class TabPen : ToggleButton
    {
        // defines for each of the 40 pen positions on the tab
        private Vector2[] penTurretPositions_;
        public Vector2[] penTurretPositions { get { return penTurretPositions_; } set { penTurretPositions_ = value; } }

        /// <summary>
        /// Starts dark grey and flags the pen button as the selected kind, clearing the base-tower,
        /// turret and select-tab flags.
        /// </summary>
        public TabPen(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, ActorTypeID buttonActorTypeID, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition)
        {
            ActorFootprint = footprint;

            ColourWhenSelected = Color.White;
            ColourWhenUnselected = Color.DarkGray;

            ButtonColour = ColourWhenUnselected;

            this.isBaseTowerButtonSelected = false;
            this.isTurretButtonSelected = false;
            this.isPenButtonSelected = true;
            this.isSelectTabButtonSelected = false;
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
        }

        public override void doSelectThisButton()
        {
            gameplayScreen.ScreenButtonsIDLastTabViewed = this.ScreenButtonID;
            gameplayScreen.selectedActorTypeID = ActorTypeID.exitTabs;
            gameplayScreen.ResetSelectActorButtonBehaviour();

            // Only a non-blank turret is deselected.
            if (!(gameplayScreen.currSelTurret is BlankTurret))
            {
                gameplayScreen.DeselectActor();
            }

            // Brightened to white before base.doSelectThisButton runs.
            ButtonColour = ColourWhenSelected;

            base.doSelectThisButton();
        }

        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // nothing for Pen
            // has been left as a dummy function on purpose
        }

        /// <summary>
        /// Unlike the targeting sub-tab, IDs below 12 move without changing TabInDrawLoop. Higher
        /// IDs make that button's tab the one drawn.
        /// </summary>
        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            if (gotoButton == ScreenButtonsID.blank)
            {
                return;
            }
            else if ((int)gotoButton < 12)
            {
                gameplayScreen.GoToScreenButton(gotoButton);
            }
            else // trying to activate another tab
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];
                gameplayScreen.GoToScreenButton(gotoButton);
            }
        }

        #region DrawCursor
        /// <summary>
        /// Draws the pointer icon centred on the player's grid cell; TabPenTurrets calls this after
        /// drawing its own cursor.
        /// </summary>
        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(), RectanglePointerIcon, Color.White);
        }
        #endregion
    }
}
