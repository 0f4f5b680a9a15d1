/*
 * Base for area-effect turrets that mark their footprint on a char grid and later unmark it.
 * Placing writes mazeSquareChar ('A') into a 2x2 block or a 1x2 column starting at the grid
 * position. Removing restores each of those cells from the starting grid. Drawing adds the level
 * base sprite over the inherited drawing.
 */
#region System Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using System;

#endregion System Using Statements

namespace HornSwaggerRTS
{
    public abstract class TurretAreaEffect : Turret
    {
        #region Construction

        public TurretAreaEffect()
        {
            mazeSquareChar = 'A';
        }

        #endregion Construction

        #region Public Methods

        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            int startX = actorGridPosition.X;
            int startY = actorGridPosition.Y;

            // Footing 4 writes (x,y), (x+1,y), (x+1,y+1), (x,y+1) in that order; footing 2 writes
            // (x,y) and (x,y+1). Any other footing writes nothing here, but the delete method
            // throws. There is no bounds check: a position on the last row or column throws
            // IndexOutOfRangeException.
            if (actorFootingNumber == 4)
            {
                gridToUpdate[startX, startY] = mazeSquareChar;
                startX += 1;
                gridToUpdate[startX, startY] = mazeSquareChar;
                startY += 1;
                gridToUpdate[startX, startY] = mazeSquareChar;
                startX -= 1;
                gridToUpdate[startX, startY] = mazeSquareChar;
            }
            else if (actorFootingNumber == 2)
            {
                gridToUpdate[startX, startY] = mazeSquareChar;
                startY += 1;
                gridToUpdate[startX, startY] = mazeSquareChar;
            }
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.Draw(elapsedTime, spriteBatch, spriteFont);

            // Drawn after base.Draw, so the base sprite, chosen by upgradeExperience, sits on top.
            spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase),
                 actorPositionRectangle,
                 TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, upgradeExperience),
                 Color.White);
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {
            int startX = actorGridPosition.X;
            int startY = actorGridPosition.Y;

            // Each cell is restored on its own. A 'P' in gameplayGridStartPosition comes back as
            // 'P', and any other starting value becomes 'B'.
            if (actorFootingNumber == 4)
            {
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }

                startX += 1;
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }
                // startX is still x+1 here, so the third cell is (x+1, y+1), matching the order
                // used when placing.
                startY += 1;
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }

                startX -= 1;
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }
            }
            else if (actorFootingNumber == 2)
            {
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }
                startY += 1;
                if (GameplayScreen.gameplayGridStartPosition[startX, startY] == 'P')
                {
                    gridToUpdate[startX, startY] = 'P';
                }
                else
                {
                    gridToUpdate[startX, startY] = 'B';
                }
            }
            else
            {
                // An unexpected footing such as 3 ends here. The single-string constructor treats
                // the message as the parameter name.
                throw new ArgumentOutOfRangeException("Actor size is not right");
            }
        }

        #endregion Public Methods
    }
}
