/*
 * Marks a turret's 2x2 footprint in the maze grid: the anchor cell at actorGridPosition gets 'X'
 * and the other three cells get 'T'. On removal, each cell goes back to 'T' when a neighbouring
 * anchor still covers it, or otherwise to its starting 'P' or 'B'. Drawing adds the base sprite,
 * picked by upgradeExperience, under the Turret drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Inheritance Hiearchy: Turret > TurretProjectile
    /// </summary>
    public abstract class TurretProjectile : Turret
    {
        public Bullet bullet;

        public TurretProjectile()
        {
            mazeSquareChar = 'T';
        }

        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            int x = actorGridPosition.X;
            int y = actorGridPosition.Y;

            gridToUpdate[x, y] = 'X';

            x++;
            gridToUpdate[x, y] = mazeSquareChar;

            y++;
            // An 'X' in the bottom-right cell is another turret's anchor, so it is not
            // overwritten.
            if (gridToUpdate[x, y] != 'X')
            {
                gridToUpdate[x, y] = mazeSquareChar;
            }

            x--;
            gridToUpdate[x, y] = mazeSquareChar;
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {
            int x = actorGridPosition.X;
            int y = actorGridPosition.Y;

            //top left square
            if (gridToUpdate[x - 1, y - 1] == 'X')
            {
                gridToUpdate[x, y] = 'T';
            }
            else
            {
                RestoreGridSquare(gridToUpdate, x, y);
            }

            //bottom left square
            if (gridToUpdate[x - 1, y + 1] == 'X')
            {
                gridToUpdate[x, y + 1] = 'T';
            }
            else
            {
                RestoreGridSquare(gridToUpdate, x, y + 1);
            }

            //bottom right square
            if (gridToUpdate[x + 1, y + 1] != 'X')
            {
                RestoreGridSquare(gridToUpdate, x + 1, y + 1);
            }

            //top right square
            if (gridToUpdate[x + 1, y - 1] == 'X')
            {
                gridToUpdate[x + 1, y] = 'T';
            }
            else
            {
                RestoreGridSquare(gridToUpdate, x + 1, y);
            }
        }

        private static void RestoreGridSquare(char[,] gridToUpdate, int x, int y)
        {
            // Cells that held 'P' in the starting grid get 'P' back; every other restored cell
            // becomes 'B'.
            if (GameplayScreen.gameplayGridStartPosition[x, y] == 'P')
            {
                gridToUpdate[x, y] = 'P';
            }
            else
            {
                gridToUpdate[x, y] = 'B';
            }
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Drawn before base.Draw, so the barrel and highlights sit on top.
            spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase),
                actorPositionRectangle,
                TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, upgradeExperience), Color.White);

            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }
    }
}
