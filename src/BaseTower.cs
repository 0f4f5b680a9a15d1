using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using EasyStorage;
using System.Xml.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;


namespace HornSwaggerRTS
{
    /// <summary>
    /// Shared set-up, drawing and grid marking for towers that take up a single grid square.
    /// </summary>
    abstract class BaseTower : Building                 // We want to store some methods here that are present in turret, but shared by e.g. enemies. Making this class should improve the design.  
    {
        public BaseTower()
        {
        }
              

        /// <summary>
        /// Subclasses set childTextureID before calling this, because all three lookups use it.
        /// </summary>
        public override void Initialise()
        {
            DrawTexture = TextureManager.GetChildTexture(childTextureID);
            DrawRectangle = TextureManager.GetChildRectangle(childTextureID);                       // Used so that inner sprites can be drawn from that area
            DrawCenter = TextureManager.GetChildRotationCenter(childTextureID);

            // Kept so the tower can return to this look when nothing is in range.
            DrawTextureRestState = DrawTexture;                                           // Resting state to which we will return when nothing is currently in range
            DrawRectangleRestState = DrawRectangle;
            DrawCenterRestState = DrawCenter;

            // Time to live after break caused by enemies
            BaseDropTimer = Dashboard.TimerForBasePickup;
            // The timer and its duration start equal, so the timer begins full.
            BaseDropTimerDuration = Dashboard.TimerForBasePickup;
        }


        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);  
        }

        public override void Draw(float elapsedTime,  SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            #region Draw
            spriteBatch.Draw(
            //   This is the lerp used for a transition from paint to earth (which will be the new graphics).
            drawTexture,
            actorPositionCenter,
            drawRectangle,
            new Color(
                Vector4.Lerp(
                GameplayScreen.BaseLerpTo.ToVector4(),
                GameplayScreen.BaseLerpFrom.ToVector4(), 
                Fade
            )),
                rotation,                                                         // rotate it
                TextureManager.GetChildRotationCenter(childTextureID),               // rotation center 
                1f,                                             //  scaling
            SpriteEffects.None,
            0);                                             // depth

            #endregion
        }

        // The technique that I have used to show turret occupation of the underlying maze board array is to place a marker in that board's grid to show where the actors are. 

        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            // The grid is indexed X first, then Y.
            int i = actorGridPosition.X;
            int j = actorGridPosition.Y;

            gridToUpdate[i, j] = mazeSquareChar;       // This character is used by all turrets and marks them out from one another because the grid is a two-dimensional char array.
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {                             
            // A space marks the square as empty again, so this should run whenever a tower is
            // removed.
            gridToUpdate[actorGridPosition.X, actorGridPosition.Y] = ' ';                   
        }

        
        public override void Die(Turret sourceActor)                                          // we can die
        {   
            base.Die(sourceActor);
        }

        public override void Spawn(GameLogic gameLogic, GridCoord startPosition) 
        {
            // Must be set before base.Spawn, which relies on the centre position.
            actorPositionCenter = actorPositionCenter = startPosition.ToPixels_Center_18Pixel();      // Must be set before call to base.spawn. Sets the activeRectPositionTopLeft. Main initial position setting
            
            base.Spawn(gameLogic, startPosition);               // Sets alive to true, and takes control of adding to collections. 
        }

    }                                                                                   // End BaseTower
}                                                                                       // End HornSwaggerRTS
