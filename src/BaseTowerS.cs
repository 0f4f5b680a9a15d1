using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;   
using EasyStorage;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A base tower that draws with the cursor icon texture and marks its grid square with 'B'.
    /// </summary>
    class BaseTowerS : BaseTower
    {
        public BaseTowerS()
        {
            // This is the character that UpdateGridWithActorLocation writes into the maze grid.
            mazeSquareChar = 'B';
            actorTypeID = ActorTypeID.baseTowerS;                 // additional actors need to have these values otherwise a crash when we reach the unprepared 'case' in a switch/case statement
            actorAttr = Dashboard.baseTowerActorAttr;               // Names of actorAttributes are the ActorTypeID names with Attr appended
            childTextureID = ChildTextureID.cursorIconOne;
                        
            edgeSizeStatic = 1;                  // per actor, until I make a texture for normal and flaming actors
            edgeSize = 1;                        // per actor (dependent on edgeSizeStatic)

            drawRectangle = TextureManager.GetChildRectangle(ChildTextureID.cursorIconOne);               // chosen because it only uses 5x5 mazesquares
            drawTexture = TextureManager.GetChildTexture(ChildTextureID.cursorIconOne);
            // Runs after childTextureID is set, because Initialise looks the texture up by that
            // ID.
            Initialise();
        }

        #region Interfaces

        public override void SpawnActorInGameCollections()
        {
            gameLogic.baseTowers.Add(this);                  // adds the instance of the turret / projectile / whatever to the collection so it gets updated and drawn
        }

        public override void RemoveActorFromGameCollections()
        {
            // The tower is queued for removal rather than taken out at once, so the collection is
            // not changed while the game logic is iterating over it.
            gameLogic.baseTowers.Garbage.Add(this);   // add self to the Garbage list for the game logic update and cleanup
        }
        #endregion


    }                                                                                   // End Base
}                                                                                       // End HornSwaggerRTS
