#region Using Statements
#endregion

namespace HornSwaggerRTS
{
    //Attributes stored in the grid.
    public struct MazeSquareAttribute
    {
        /// <summary>
        /// Per-square grid flags; being a struct, each grid cell holds its own copy.
        /// </summary>
        public bool isGhostBase;
        public bool isAllAnythingDroppable;
        public bool containsAnEdge;
        public bool isBaseTowerDroppable;
        public bool containsABaseTower;
        public bool isAllBaseTower;
        public bool containsATurret;
        public bool isAllTurret;
        public bool isRootOfTurret;
        public bool isTurretDroppable;
        public bool isTurretDroppableCursor;
        public bool isTurret_BT_DroppableCursor;
        public bool isTurret_BTX_DroppableCursor;

        public bool isTurret_BT_Droppable;
        public bool isFloaterDroppable;
        /// <summary>
        /// Enemy movement time for entering the square; both reset methods set it to 0.
        /// </summary>
        public int moveCost;    //when an enemy moves into here, this is the cost in time - the num od squares to cover by z-axis velcoity
        public bool isFixedToFloor;  //are we above a floor?

        /// <summary>
        /// Both reset methods set this to '?'.
        /// </summary>
        public char debugDisplayChar;

        //an example
        /*
      * 
      * (Audience) 3. In Game Initialisation - for the audience
      * INITIALISING_WHO_CAN_DROP_NEXT_TO_OR_ON_WHAT_IN_MAZE_GRID
      * isTurretDroppableCursor - is this actually droppable based on all the constraints?
      *     with no turret and BT, this is dropable EXCEPT if on basetower
      *     with no turret and BaseTower - this is NOT dropable in space or above a BaseTower
      *     with Turret and NO BT - this is NOT dropable
      *     with Turret and BT - droppable
      * isTurret_BT_DropableCursor - is this actually droppable based on constraints?
      *      NO Turret and Yes BaseTower
      * isTurret_BTX_DropableCursor - is this actually droppable based on constraints?
      *      YES Turret and and BaseTower
      * isFloaterDropable - can a floater be dropped in this square?
    */ 


        //used in construction of maze
        public void Clear()
       {
            //others first
            isGhostBase = false;
            // Clear sets every flag false, so nothing is droppable until flags are set again.
            isAllAnythingDroppable = false;
            containsAnEdge = false;
            isBaseTowerDroppable = false;
            containsABaseTower = false;
            isAllBaseTower = false;
            containsATurret = false;
            isAllTurret = false;
            isRootOfTurret = false;
            isTurretDroppable = false;
            isTurretDroppableCursor = false;
            isTurret_BT_Droppable = false;
            isFloaterDroppable = false;
            moveCost = 0;
            isFixedToFloor = false;
            
            //new ones

            //DropableSorted
            isTurret_BT_DroppableCursor = false;
            isTurret_BTX_DroppableCursor = false;

            debugDisplayChar = '?';
        }

        //used in construction of maze
        public void SetAllDroppableToRestState()
        {
            //others first
            isAllAnythingDroppable = true;
            // Rest state: the droppable and all-of flags are true and the contains flags are
            // false, so an empty square accepts any drop.
            containsAnEdge = false;
            isBaseTowerDroppable = false;
            isGhostBase = false;
            containsABaseTower = false;
            isAllBaseTower = true;
            containsATurret = false;
            isAllTurret = true;
            // isRootOfTurret is also true in the rest state, though the square contains no turret.
            isRootOfTurret = true;
            isTurretDroppable = true;
            isTurretDroppableCursor = true;
            isTurret_BT_Droppable = true;
            isFloaterDroppable = true;
            moveCost = 0;
            isFixedToFloor = false;



            //new ones

            //DropableSorted
            isTurret_BT_DroppableCursor = true;
            isTurret_BTX_DroppableCursor = true;

            // isGhostBase is already false in the rest state, so only the flag list above changes.
            debugDisplayChar = '?';
        }
    }
}
