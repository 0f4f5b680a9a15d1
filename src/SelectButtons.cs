/*
 * Base for the buttons of the select menu. Selecting one puts the gameplay screen into select
 * mode, records the last tab and sub-tab viewed, makes the button the tab drawn each frame, and
 * picks the turret on the player's grid cell. Drawing paints the button and then the screen's
 * current red-box lerp animation on top. SubTabStatus extends selection and drawing and calls back
 * into these versions.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public abstract class SelectButtons : ToggleButton
    {
        public SelectButtons(
            ChildTextureID textureInitialState,
                ChildTextureID textureSecondaryState,
                ChildTextureID texturePointerIcon,
                Vector2 drawPosition,
                int footprint)
            : base(
                textureInitialState,
                textureSecondaryState,
                texturePointerIcon,
                drawPosition)
        {
            ColourWhenSelected = Color.White;

            ActorFootprint = footprint;

            /*
             *  Warning:
             *  -----------------------------------------------------------------
             *  Good code must encapsulate  the states used in your code.
             *  However, information must be present to convey what is currently 
             *  being done on the screen.
             *  -----------------------------------------------------------------
             */

            isBaseTowerButtonSelected = false;
            // Selecting through this menu means the select tab is active and none of the base
            // tower, turret or pen build buttons are.
            isTurretButtonSelected = false;
            isPenButtonSelected = false;
            isSelectTabButtonSelected = true;
        }

        #region ToggleButton extension.
        /// <summary>
        /// Supertype in ToggleButton tells the button how to state itself.
        /// </summary>
        public override void doSelectThisButton()
        {
            ButtonColour = ColourWhenSelected;
            gameplayScreen.selectedActorTypeID = ActorTypeID.exitTabs;
            gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits = 2;

            // Only sub-tabs are stored as the last sub-tab; the Select tab itself is still stored
            // as the last tab viewed below.
            if (ScreenButtonID != ScreenButtonsID.Select)
            {
                gameplayScreen.ScreenButtonsIDLastSubTabViewed = ScreenButtonID;
            }

            gameplayScreen.TabInDrawLoop = this;

            gameplayScreen.ScreenButtonsIDLastTabViewed = ScreenButtonID;

            /*
             *  Select Turret on from grid position argument
             */
            
            gameplayScreen.turretIsSelected = false;
            // turretIsSelected was cleared just before, so a selection from an earlier cell does
            // not survive when no turret stands on this one.
            foreach (Turret item in gameplayScreen.gameLogic.turrets)
            {
                // The first turret on the player's grid cell wins. If none matches, currSelTurret
                // keeps its previous value and turretIsSelected stays false.
                if (item.actorGridPosition == GameplayScreen.playerGridPosition)
                {
                    gameplayScreen.currSelTurret = item;
                    gameplayScreen.turretIsSelected = true;
                    break;
                }
            }
            // Only a turret found on the current cell is highlighted, with its scope coloured red.
            if (gameplayScreen.turretIsSelected)
            {
                gameplayScreen.currSelTurret.Select(gameplayScreen.turretIsSelected);
                gameplayScreen.currSelTurret.ScopeColour = Dashboard.ScopeRed;
            }
            
            // The base ToggleButton selection runs last, after the screen state above has been
            // set.
            base.doSelectThisButton();
        }
        public override void DrawTabInGameLoop(
            float elapsedTime, 
            SpriteBatch spriteBatch, 
            SpriteFont spriteFont)
        {
            // The button is drawn before the red box, so the animation appears over it.
            spriteBatch.Draw(
                TextureButtonDrawn,
                DrawPosition,
                RectangleButtonDrawn,
                ButtonColour);

            /*
             *  RedBox draw
             */

            gameplayScreen.currentRedBoxLerp.Draw(
                elapsedTime,
                spriteBatch,
                spriteFont);
        }
        #endregion
        /// <summary>
        /// Movement does nothing at this level; SubTabStatus overrides it to move between tabs.
        /// </summary>
        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            
        }
        public override void DrawCursor(
            float elapsedTime, 
            SpriteBatch spriteBatch, 
            SpriteFont spriteFont)
        {
            // The pointer sits at the pixel centre of the player's grid cell, not at the button's
            // position.
            spriteBatch.Draw(TexturePointerIcon,
                GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(),
                RectanglePointerIcon,
                Color.White);
        }
    }
}
