/*
 * Pen tab that shows the turrets held in a shared pick-up stack as a grid of icons, and draws a
 * placement cursor previewing the next pen turret. The constructor builds the stack and the slot
 * grid, and Initialise fixes the highlight and animation positions. Each frame, DrawTabInGameLoop
 * lists the stack while DrawCursor marks droppable sub-squares and tints the preview by whether it
 * can be dropped. The stack is static, so all instances share it, and each construction replaces
 * it with an empty one.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    class TabPenTurrets : TabPen
    {
        private static Stack<Actor> pickUpStack_;
        public static Stack<Actor> PickUpStack { get { return pickUpStack_; } set { pickUpStack_ = value; } }

        /// <summary>
        /// Outline drawn over the first slot, which holds the top of the stack.
        /// </summary>
        private Vector2 highLightOfNextTurret_;
        private Vector2 highLightOfNextTurret { get { return highLightOfNextTurret_; } }

        public TabPenTurrets(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, ActorTypeID buttonActorTypeID, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, buttonActorTypeID, drawPosition, footprint) // the base constructor
        {
            PickUpStack = new Stack<Actor>();
            penTurretPositions = new Vector2[40];

            // used to draw the pen turret list
            int i = 0;
            // Fills 8 rows of 5 slots in row-major order with a 39-pixel pitch, so slot i is at
            // column i % 5 and row i / 5. For example, slot 7 is column 2, row 1, at (TabTextWidth
            // + 83, TabPenTurretHeight + 39).
            for (int y = 0; y < 8; y++)
            {
                for (int x = 0; x < 5; x++)
                {
                    penTurretPositions[i] = new Vector2((int)(Dashboard.TabTextWidth + 5 + (39 * x)), (int)(Dashboard.TabPenTurretHeight + (39 * y)));
                    i++;
                }
            }
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            // Must come before the offset below, which is added to whatever AnimationPosition the
            // base leaves.
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);

            // Sits 3 pixels left of and 3 pixels above slot 0, which starts at (TabTextWidth + 5,
            // TabPenTurretHeight).
            highLightOfNextTurret_ = new Vector2(Dashboard.TabTextWidth + 2, Dashboard.TabPenTurretHeight - 3);

            // special alignment for Pen Tab
            this.AnimationPosition += new Vector2(110, 6);
        }

        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // draw PEN turret background
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.tabPen), Dashboard.tabDrawPosition, TextureManager.GetChildRectangle(ChildTextureID.tabPen), ButtonColour);

            // draw the highlight of next blue turret
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.bluePenHighlight), highLightOfNextTurret, TextureManager.GetChildRectangle(ChildTextureID.bluePenHighlight), Color.White);

            // draw the pen turrets in stack
            int i = 0;

            // A stack enumerates from the most recently pushed actor down, so the newest fills
            // slot 0 under the highlight. Only the first 35 of the 40 slots are drawn, and any
            // further actors are walked but skipped.
            foreach (Actor penTurret in PickUpStack)
            {
                // stop it drawing over the bottom of the screen
                if (i < 35)
                {
                    // Each slot layers the turret background, the actor's own texture and a base
                    // frame chosen by its upgradeExperience, all tinted with the button colour.
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackground), penTurretPositions[i], TextureManager.GetChildRectangle(ChildTextureID.turretbackground), ButtonColour);
                    spriteBatch.Draw(TextureManager.GetChildTexture(penTurret.childTextureID), penTurretPositions[i], TextureManager.GetChildRectangle(penTurret.childTextureID), ButtonColour);
                    spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase), penTurretPositions[i], TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, penTurret.upgradeExperience), ButtonColour);
                    i++;
                }
            }

            gameplayScreen.currentRedBoxLerp.Draw(elapsedTime, spriteBatch, spriteFont);
        }

        #region DrawCursor
        public override void DrawCursor(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // check if any base tiles are overlapped, if not do not draw the plus sign

            // check square 0, up left - stops flashing ok symbol when cursor restricted
            if (GameplayScreen.subSquareListAttributes[0].isBaseTowerDroppable)
            {
                // Sub-squares 0 to 3 are top-left, top-right, bottom-left and bottom-right. Each
                // droppable one gets a plus icon at the top-left position plus that square's
                // correction offset.
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }

            // check square 1, up right
            if (GameplayScreen.subSquareListAttributes[1].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_right, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }

            // check square 3, down right
            if (GameplayScreen.subSquareListAttributes[3].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_right, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }

            // check square 2, down left
            if (GameplayScreen.subSquareListAttributes[2].isBaseTowerDroppable)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursorIconOne), GameplayScreen.playerPositionTopLeft + gameplayScreen.fourCorrectionBaseTower_down_left, TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne), GameplayScreen.BaseDroppablePlusTurret);
            }

            // if 4 square requirement not met - isAllTurret is false
            if (!GameplayScreen.groupedSquareAttribute.isAllTurret)
            {
                // Some of the 4 squares contain a Turret
                if (GameplayScreen.groupedSquareAttribute.isTurretDroppableCursor)
                {
                    // When the four squares are not all turret-valid, the preview is the next pen
                    // turret's texture and base frame. It is tinted BaseDroppable if
                    // isTurretDroppableCursor is set, and AlphaRedlight otherwise.
                    spriteBatch.Draw(TextureManager.GetChildTexture(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.playerPositionTopLeft, TextureManager.GetChildRectangle(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.BaseDroppable);
                    spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase), GameplayScreen.playerPositionTopLeft, TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, gameplayScreen.nextPenTurret.upgradeExperience), GameplayScreen.BaseDroppable);
                }
                else
                {
                    spriteBatch.Draw(TextureManager.GetChildTexture(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.playerPositionTopLeft, TextureManager.GetChildRectangle(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.AlphaRedlight);
                    spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase), GameplayScreen.playerPositionTopLeft, TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, gameplayScreen.nextPenTurret.upgradeExperience), GameplayScreen.AlphaRedlight);
                }
            }
            else if (!ProcessInput.isTurret)
            {
                // draw Turret
                if (GameplayScreen.groupedSquareAttribute.isTurretDroppable)
                {
                    // Here the squares are all turret-valid and ProcessInput.isTurret is false, so
                    // the tint follows isTurretDroppable instead. If isTurret is true, a plain
                    // cursor is drawn instead of a preview.
                    spriteBatch.Draw(TextureManager.GetChildTexture(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.playerPositionTopLeft, TextureManager.GetChildRectangle(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.BaseDroppable);
                    spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase), GameplayScreen.playerPositionTopLeft, TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, gameplayScreen.nextPenTurret.upgradeExperience), GameplayScreen.BaseDroppable);
                }
                else
                {
                    spriteBatch.Draw(TextureManager.GetChildTexture(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.playerPositionTopLeft, TextureManager.GetChildRectangle(gameplayScreen.nextPenTurret.childTextureForPenID), GameplayScreen.AlphaRedlight);
                    spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase), GameplayScreen.playerPositionTopLeft, TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, gameplayScreen.nextPenTurret.upgradeExperience), GameplayScreen.AlphaRedlight);
                }
            }
            else
            {
                // draw Base cursor
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cursor), GameplayScreen.playerGridPosition.ToPixels_Center_36Pixel(), TextureManager.GetChildRectangle(ChildTextureID.cursor), Color.White);
            }

            // call base version TabPen
            base.DrawCursor(elapsedTime, spriteBatch, spriteFont);
        }
        #endregion
    }
}
