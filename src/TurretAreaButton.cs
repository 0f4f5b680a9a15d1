/*
 * Draws a turret placement button and its placement cursor. When selected, a backdrop is drawn
 * under the button. The cursor draws one marker for each of four sub-squares where a base tower
 * can be dropped. It then draws a pointer tinted by whether a turret can be dropped, or, if the
 * grouped square is all turret, a turret cursor or a red pointer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using ProjectMercury;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace HornSwaggerRTS
{
    class TurretAreaButton : TurretButton
    {
        public TurretAreaButton(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, ActorTypeID buttonActorTypeID, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, buttonActorTypeID, drawPosition, footprint)
        {
           
        }

        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // The backdrop is drawn before the base button, so the button image lands on top of
            // it.
            if (IsButtonSelected)
            {
                spriteBatch.Draw(TextureBackDrawnImage, DrawnPosition, RectangleBackDrawnImage, ButtonBackDrawnColour);
            }
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
        }

        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Sub-square 0 sits at the player's top-left with no offset. Indices 1, 2 and 3 use
            // the right, down-left and down-right corrections respectively.
            if (GameplayScreen.subSquareListAttributes[0].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft,
                    TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }
            if (GameplayScreen.subSquareListAttributes[1].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_right, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }
            // index[3], because index2 is Down
            if (GameplayScreen.subSquareListAttributes[3].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_right, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }
            if (GameplayScreen.subSquareListAttributes[2].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_left, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }


            // When the grouped square is not all turret, the pointer icon is tinted BaseDroppable
            // if a turret can be dropped there, and AlphaRedlight if it cannot.
            if (!GameplayScreen.groupedSquareAttribute.isAllTurret)
            {
                if (GameplayScreen.groupedSquareAttribute.isTurretDroppableCursor)
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft,
                        RectanglePointerIcon, GameplayScreen.BaseDroppable);
                else
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft,
                        RectanglePointerIcon, GameplayScreen.AlphaRedlight);
            }
            else
            {
                // Over an all-turret square, the cursor texture is placed at the player grid
                // square's 36-pixel centre in white when ProcessInput.isTurret is set. Otherwise
                // the red-tinted pointer is drawn at the top-left.
                if (ProcessInput.isTurret)
                {
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursor),
                        GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(),
                        TextureManager.GetChildRectangle(ChildTextureID.cursor),
                        Color.White);
                }
                else
                {
                    spriteBatch.Draw(TexturePointerIcon, GameplayScreen.playerPositionTopLeft,
                        RectanglePointerIcon, GameplayScreen.AlphaRedlight);
                }
            }
        }
    }
}
