/*
 * Builds a base tower with an edge size of 3. It records its type, sizes a square draw rectangle
 * from that edge size, picks its skin texture and then runs Initialise.
 */
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// The tower the player must protect / not confuse with TowerDefence 
    /// http://en.wikipedia.org/wiki/Tower_defense
    /// </summary>
    class BaseTowerL : BaseTower
    {
        public BaseTowerL()
            : base()
        {
            actorTypeID = ActorTypeID.baseTowerL;
            // Sets the edge size shared through Actor as well as this instance's own.
            Actor.edgeSizeStatic = 3;
            this.edgeSize = 3;
            // The side length is edgeSize times Dashboard.baseTowerSize, so edgeSize must already
            // hold 3 here.
            int dim = edgeSize * Dashboard.baseTowerSize;
            this.drawRectangle = new Rectangle((int)actorPositionTopLeft.X, (int)actorPositionTopLeft.Y, dim, dim);
            this.drawTexture = TextureManager.GetTexture(TextureID.baseTowerSkin);
            this.Initialise();
        }
    }





}
