using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Goes from a start square to a home square without being drawn as an enemy; it keeps a route
    /// grid and a list of waypoints, and only draws the waypoints when the debug overlay is on.
    /// </summary>
    public class Gentleman : Actor             
    {
        // The grid for pathfinding - this actually shows how far each square on the gameplay grid is from the gridCoordHome
        // Each enemy has their own version and share it with their debuffed variations.
        // Note that the grid is declared with the size of the entire grid - this is actually overkill as only the squares between gridCoordStart and gridCoordHome are used. 
        // Only really an issue if we are worried about saving memory. 
        public int[,] routeGrid;
        /// <summary>
        /// Same size as routeGrid, so it can be filled with a second route for comparison.
        /// </summary>
        public int[,] routeGridHypothetical;

        // Each enemy has their own route for navigation. In the simplest version of the game, all enemies have the same home, although their starting position is randomised
        public List<GridCoord> wayPoints;          // ArrayList is set to an initial capacity and doubles when exceeded.

        public List<GridCoord> wayPointsHypothetical;   // Later iteration experiment to see if we can estimate longer-term validity of the current path.

        public Vector2 homePosition;            // Used to determine when the enemy shouldBeingDestroyed
        public GridCoord actorGridPositionHome; // Making this variable can get rid of some code in Game gateway elsewhere. 

        /// <summary>
        /// Both grids use baseTowerNumberX for both dimensions, so they are only large enough if
        /// the board's height is no greater than that value.
        /// </summary>
        public Gentleman()
        {
            // This creates the pathfinding grid with the maximum size for any level here.

            routeGrid = new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberX];  // If not square need to be very sure X and Y chars ordering this is right - use variables to help clarity.
            routeGridHypothetical = new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberX]; // later iteration experiment to see if we can estimate longer-term validity of the current path.

            Initialise();
        }


         #region Update and Draw

        /// <summary>
        /// Left empty, so a Gentleman does not move by itself; it only holds a route.
        /// </summary>
        public override void Update(float elapsedTime)
        {
        }


        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            if (StaticHub.showDebugOverlay)
            {
                foreach (GridCoord gc in wayPoints)
                {
                    Vector2 pixels = gc.ToPixels_Center_18Pixel();
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.marker5Pixels), pixels, TextureManager.GetChildRectangle(ChildTextureID.marker5Pixels), Color.Gray);
                }
            }
        }

        #endregion

        #region Die etc.
        public override void Die(Turret sourceActor)
        {
             base.Die(sourceActor);
        } 
        #endregion

        #region Spawn and Add Self to Collections for Drawing etc.

        public void Spawn(GameLogic gameLogic, GridCoord startPosition, GridCoord homePosition) 
        {
            // The home position is set before base.Spawn so it is already in place when the route
            // below is worked out.
            actorGridPositionHome = homePosition;

            base.Spawn(gameLogic, startPosition);               // Sets alive to true, and takes control of adding to collections. 
          
            // New lists are made on every spawn, so a route left over from an earlier spawn is
            // dropped.
            wayPoints             = new List<GridCoord>(128);                        // enough room for all
            wayPointsHypothetical = new List<GridCoord>(128);                        // 2nd route for second assessment.

            // The method below will alter both the routeGrid and the  way points
            gameLogic.pathFinder.FindRoute(actorGridPosition, actorGridPositionHome , GameplayScreen.gameplayGrid, routeGrid, wayPoints);

        }

        public override void SpawnActorInGameCollections()
        {
            gameLogic.gents.Add(this);                  // adds the instance of the turret / projectile / whatever to the collection so it gets updated and drawn
           
        }

        public override void RemoveActorFromGameCollections()
        {
            gameLogic.gents.Garbage.Add(this);       // add self to the Garbage list for the game logic update and cleanup
        }
        
        #endregion

        #region Grid Control
        /// <summary>
        /// Left empty so a Gentleman never marks the grid and never blocks a tower from being
        /// placed.
        /// </summary>
        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {                             
        }
        #endregion
       

    }
}
