#region File Description
//-----------------------------------------------------------------------------
// TowerButton.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Tower button base definition
    /// </summary>
    abstract class TowerButton : ToggleButton
    {


        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textureInitialState">Texture enum name in not selected state</param>
        /// <param name="textureSecondaryState">Texture enum name in selected state</param>
        /// <param name="texturePointerIcon">Texture enum name for pointer icon (for t-bone variants sections)</param>
        /// <param name="buttonActorTypeID">Actor type placed by this button</param>
        /// <param name="drawPosition">Top left drawn position of button</param>
        public TowerButton(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, ActorTypeID buttonActorTypeID, Vector2 drawPosition)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition)
        {
            ButtonActorTypeID = buttonActorTypeID;
            // The flags reset here record that the base tower button, not the turret, pen or
            // select tab, is the active kind.
            isBaseTowerButtonSelected = true;
            isTurretButtonSelected = false;
            isPenButtonSelected = false;
            isSelectTabButtonSelected = false;
        }
        #endregion

        #region Abstract methods 
        /// <summary>
        /// Draws the placement cursor, tinted by whether the tower can be dropped on each covered square
        /// </summary>
        /// <param name="elapsedTime">Number of seconds that have elpased since the last call</param>
        /// <param name="spriteBatch">Sprite batch to draw with</param>
        /// <param name="spriteFont">Font available for drawing text</param>
        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Draw the cursor
            if (gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits == 1)
            {
                // A single-square unit checks only the one grouped square under the cursor.
                if (GameplayScreen.groupedSquareAttribute.isBaseTowerDroppable)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseNotDroppable);
            }
            else  // Must be 2x2 or larger
            {
                // left position
                if (GameplayScreen.subSquareListAttributes[0].isBaseTowerDroppable)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft, RectanglePointerIcon, GameplayScreen.BaseNotDroppable);
                // right position
                if (GameplayScreen.subSquareListAttributes[1].isBaseTowerDroppable)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_right, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_right, RectanglePointerIcon, GameplayScreen.BaseNotDroppable);
                // down right position
                if (GameplayScreen.subSquareListAttributes[3].isBaseTowerDroppable)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_right, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_right, RectanglePointerIcon, GameplayScreen.BaseNotDroppable);
                // down left position
                if (GameplayScreen.subSquareListAttributes[2].isBaseTowerDroppable)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_left, RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_left, RectanglePointerIcon, GameplayScreen.BaseNotDroppable);
            }
        }


        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);

            // The offsets are applied after the base Initialise, so they adjust its computed
            // positions: the button moves 5 pixels left and the animation 2 left and 3 down.
            DrawPosition -= new Vector2(5, 0);
            AnimationPosition -= new Vector2(2, -3);
        }


        /// <summary>
        /// Activate the button as selected
        /// </summary>
        public override void doSelectThisButton()
        {
            // The actor type is set before the button behaviour is reset and the base selection
            // runs, so both see the new type.
            gameplayScreen.selectedActorTypeID = ButtonActorTypeID;
            gameplayScreen.ResetSelectActorButtonBehaviour();

            // Selecting a tower button drops any selected turret, unless only the blank
            // placeholder turret is selected.
            if (!(gameplayScreen.currSelTurret is BlankTurret))
                gameplayScreen.DeselectActor();


            base.doSelectThisButton();
        }
        #endregion
    }
}
