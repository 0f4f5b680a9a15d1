/*
 * Defines the toggle button that returns the player to the plain pointer. Selecting it sets the
 * selected actor type to blank with the default edge size of 2, resets select-actor button
 * behaviour, and drops any selected actor that is not a BlankTurret before the base toggle logic
 * runs. While the button is active, its cursor is the pointer icon drawn at the centre of the
 * player's grid cell.
 */
#region Using Statements
 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace HornSwaggerRTS
{
    class PointerButton : ToggleButton
    {
        // constructors

        public PointerButton(  ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, 
                                    ChildTextureID texturePointerIcon, 
                                      Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition)
        {
            // The footprint comes from the caller, and all four selection flags start cleared so
            // that no other tool mode is active.
            this.ActorFootprint = footprint;
            isBaseTowerButtonSelected = false;
            isTurretButtonSelected = false;
            isPenButtonSelected = false;
            isSelectTabButtonSelected = false;
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, 
                                            ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down,
                                                RedBoxID redbox)
        {
            // Base setup runs first, so the (2, 3) pixel nudge below is added to the position that
            // setup leaves.
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
   
            // add to currcursor position as Align pointer needs drawing at center of button with texture of 32x32 pixel size
            this.AnimationPosition += new Vector2(2.0f,3.0f);
        }

        public override void doSelectThisButton()
        {
            gameplayScreen.selectedActorTypeID = ActorTypeID.blank;
            gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits = 2; // labyrinth walls are currently the default actor
            gameplayScreen.ResetSelectActorButtonBehaviour();
            if (!(gameplayScreen.currSelTurret is BlankTurret)) // this will instruct the incidental turret that it is now defunct
                gameplayScreen.DeselectActor();
            
            base.doSelectThisButton();
        }

        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Drawn on each call at the current playerGridPosition, so the icon follows the cursor
            // rather than staying at the button's own position.
            spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(), 
                                RectanglePointerIcon, Color.White);
        }
    }  // class PointerButton
} //namespace
