/*
 * Sets up the "Lost" level. A static method supplies the menu title and blurb. Initialise, for
 * play, sets the background, cursor start, difficulty-scaled money, failure clues and maze text,
 * sizes the wave array, and calls the base setup. It then places treasures, adds two enemy start
 * and home pairs, and fills four enemy health tables so the difficulty can select one. Finally it
 * builds the waves and spawn points and sets the cannon pool size, with each step relying on
 * fields that earlier steps assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Xml.Linq;
using EasyStorage;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Level class whose static members feed the menu and whose Initialise fills the level fields
    /// held by its base.
    /// </summary>
    class Level_l : Levels
    {
        /// <summary>
        /// Static so the menu can read it without an instance; it is null until InitialiseForMenu
        /// assigns it.
        /// </summary>
        public static string title;
        /// <summary>
        /// Allocated with four empty slots when the type loads; they stay null until
        /// InitialiseForMenu runs.
        /// </summary>
        public static string[] blurb = new string[4];

        /// <summary>
        /// Only forwards the screen to the base; DoTreasure later uses gameplayScreen to build each
        /// Treasure.
        /// </summary>
        public Level_l(GameplayScreen gameplayScreen) : base( gameplayScreen){}

        /// <summary>
        /// Needs no instance and does not depend on Initialise. Repeat calls simply reassign the
        /// same text.
        /// </summary>
        static public void InitialiseForMenu()
        {
            title = "Lost";
            blurb[0] = "This is very tricky. Have you got";
            blurb[1] = "enough room to build your turrets?";
            blurb[2] = "The maze is complicated and it ";
            // The embedded "\n" makes this single entry carry two lines.
            blurb[3] = "takes a good eye to spot\nwhere to build!";
        }

        /// <summary>
        /// levelExternal is not read here except to pass it on to base.Initialise.
        /// </summary>
        override public void Initialise(int levelExternal)
        {
            background   = TextureID.backgroundLevel_l;
            cursorStartPosition = new GridCoord(24, 17);
            // Raw starting money, which DifficultyAdjust_Money below reads, so it must be set
            // first.
            money = 250;

            startMessageCoord = new GridCoord(14, 8);   // The top Left block of the board that we will use for the start message.

            // Overwrites money with the scaled value from the 250 above; assigning money after
            // this line would lose the difficulty scaling.
            money = DifficultyAdjust_Money(money);

            clueOnFail[0] = "Try to connect the boulder to make a ";
            // Second hint line, with an embedded line break.
            clueOnFail[1] = "long maze and concentrate your power\nin the middle.";

            mazeGrid_Text = new string[]
            {
                //R should be road on which the player can build - limited number of squares - try to make them work to be useful to you
                //NOT NECESSARY TO CHANGE MAZE, BUT DO HAVE AT LEAST TWO ROUTES IN. OTHERWISE THE BOSSES DON'T SEND ANY ENEMIES!

                 //     1              1              1
                 //0123456789012345678901234567890123456789
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-0 start
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-1
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-2
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-3
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-4
                  "RRRRRRRRRRR*********************************RRRRR" ,  // 1-5
                  "RRRRRRRRRRR*****************   ********-H--*RRRRR" ,  // 1-6
                  "RRRRRRR9o22-o9               R ********H--H*RRRRR" ,  // 1-7
                  "RRRRRRRoo22-ooRRRRRRRRRRRRRRRR         ooo-*RRRRR" ,  // 1-8
                  "RRRRRRRooo9-ooRRRRRRRR         RRRRRR  oHoH*RRRRR" ,  // 1-9
                  "RRRRRRR9oo-oo9         RRRR RR  RRRRRRRRR **RRRRR" ,  // 1-10
                  "RRRRRRRRkR* RRR RRRRRRRRRR  RR  RRRRRRRlR *RRRRRR" ,  // 1-11
                  "RRRRRRRRRR* R   RRRRRRR    RR  RRR    RRR *RRRRRR" ,  // 1-12
                  "RRRRRRRRRR* R RR      R RRRR  RRR  RR RRR *RRRRRR" ,  // 1-13
                  "RRRRRRRRRR* R R  RRR    RRRR      RRR RRR *RRRRRR" ,  // 1-14
                  "RRRRRRRRRR* R R          R      RRRRR RRR *RRRRRR" ,  // 1-15
                  "RRRRRRRRRR* R R   RR                  RRR *RRRRRR" ,  // 1-16
                  "RRRRRRRRRR* R RRRR            R    RR RRR *RRRRRR" ,  // 1-17
                  "RRRRRRRRRR* R R    R         oR       RRR *RRRRRR" ,  // 1-18
                  "RRRRRRRRRR* R R RR R         RR    RR  R  *RRRRRR" ,  // 1-19
                  "RRRRRRRRRR* R R              RR   RRRR R **RRRRRR" ,  // 1-20
                  "RRRRRRRRRR* R RRRRRRoo       RRRRRRRRR R **RRRRRR" ,  // 1-21
                  "RRRRRRRRRR* R R    Rooo                R **RRRRRR" ,  // 1-22
                  "RRRRRRRRRR* R R    RRR        RRRRRRRRRR **RRRRRR" ,  // 1-23
                  "RRRRRRRRRR* R R RR      R        RRRRRRR **RRRRRR" ,  // 1-24
                  "RRRRRRRRRR* R R RR R RR R R  RRR RRRRR   **RRRRRR" ,  // 1-25
                  "RRRRRRRRRR* R R    R RR R RR RRR RRRRR  ***RRRRRR" ,  // 1-26
                  "RRRRRRRRRR* R RRRR R    R RR     RRRRR  ***RRRRRR" ,  // 1-27
                  "RRRRRRRRRR* R    R R RRRR RRRRRRRRRRRR  ***RRRRRR" ,  // 1-28
                  "RRRRRR***** R RR R        RRRRRR       o-o-RRRRRR" ,  // 1-29
                  "RRRRRR*S-S-SoS R RRRRRRRRRR      ******--7-*RRRRR" ,  // 1-30
                  "RRRRRR*--o-ooo              *********l*7oo-*RRRRR" ,  // 1-31
                  "RRRRRR*--88---*************************---7*RRRRR" ,  // 1-32
                  "RRRRRR*Sk88-So*RRRRRRRRRRRRRRRRRRRRRRRRRR***RRRRR" ,  // 1-33
                  "RRRRRR*********RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-34
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-35
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-36
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-37
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1-38
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"   // 1-39
            };

            // Wave count depends on difficulty, and waveCounterMaximum, waveAttrs and the " of N"
            // text below are all derived from it.
            totalNumberOfWaves =  DifficultyAdjust_WaveNo();
                                    
            // With 36 waves, for example, this becomes 35.
            waveCounterMaximum = totalNumberOfWaves - 1;    // this is used for messages about the saving of high scores. It starts counting at zero, not one, so is one below the number of waves.

            // Array of null WaveAttribute slots, one per wave, created before base.Initialise and
            // TwoStartTwoHome run.
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            // Placed after the maze text and wave fields are assigned, so the base setup works
            // with this level's data.
            base.Initialise(levelExternal); // set up the maze grid that the turrets will be placed upon by the player

            // Zeroed because DoTreasure increments it to choose each location's case. A stale
            // count would shift locations to later cases or past the seventh, where nothing is
            // created.
            countTreasure = 0;
            // Treasures are placed after the base setup and before the routes and waves.
            DoTreasure();

            // In this level we will override the default waypoints for the enemy. Put two new WPs in each list.
            GentlemanStart.Add(new GridCoord(12, 8  ));     // start coord
            // Home for the start just above, giving a first route from (12, 8) to (40, 30).
            GentlemanHome.Add( new GridCoord(40, 30));     // home coord
            // Second start, added after the first pair so the start list and the home list are
            // filled in the same order.
            GentlemanStart.Add(new GridCoord(12, 31));     // start coord
            // Home for the second start, giving a route from (12, 31) to (40, 7). Neither list is
            // cleared here, so earlier entries remain.
            GentlemanHome.Add( new GridCoord(40, 7 ));     // home coord

        
            // 1 means no change until DifficultyAdjust_Reward replaces it; the adjusted value goes
            // to TwoStartTwoHome.
            float rewardMultiplier = 1f;
            rewardMultiplier = DifficultyAdjust_Reward(rewardMultiplier);       // we will apply the reward muiltiplier to each enemy type

            // ENEMY HEALTH
            //  This level includes health attributes for nimare and normal, which face fewer turrets. 
            //  xx is used for hard, x for easy. 

            string xor = " of " + totalNumberOfWaves.ToString();                            // for the wave messages
            // b and r begin at 1 and 0 and are passed by reference, so TwoStartTwoHome can change
            // them. It also gets xor, which is " of 36" for 36 waves.
            int b = 1;
            int r = 0;


            // if the game is nimare
            enemyHealthNimare = new int[] {
                134, 157, 170, 116, 206,        
                224, 546, 1997, 404, 449,    
                337, 557, 404, 488, 528, 
                6749,                  
                1324, 1549, 1324, 1449, 1662,     
                1762, 2599, 10499, 3624, 3149,
                3500, 4900, 6649, 6749, 6999,
                22749,                   
                6299, 6749, 7649, 13499,     
                13499, 10000, 20249,         
                179999, 15749, 224999, 22499,  
                337499, 22499, 22499,       
                22499, 22499, 22499,       
                22499, 22499, 22499,        
                110000, 22499, 22499,        
                22499, 22499, 22499,
                22499, 140000
            };

            // if the game is normal and lower

            enemyHealthNormal = new int[] {
                134, 157, 170, 116, 206,        
                224, 546, 1997, 404, 449,    
                337, 557, 404, 488, 528, 
                6749,                  
                1324, 1549, 1100, 1300, 1500,     
                1200, 1500, 4000, 2624, 2149,
                1600, 2000, 3000, 2000, 4000,
                15000,                   
                5299, 5749, 6649, 7499,     
                7499,6000, 12249, 100000, 10000,130000,
                 12000,150000              
            };

            // if the game is hardxx and lower

            enemyHealthHardxx = new int[] {
                134, 157, 170, 116, 206,        
                224, 546, 1997, 404, 449,    
                337, 557, 404, 488, 528, 
                6749,                  
                1324, 1549, 1324, 1449, 1662,     
                1762, 2599, 10499, 3624, 3149,
                3500, 4900, 6649, 6749, 6999,
                22749,                   
                6299, 6749, 7649, 13499,     
                13499,10000, 20249,         
                179999,15749,224999, 22499,  
                337499, 22499, 22499,       
                22499, 22499, 22499,       
                22499, 22499, 22499,        
                110000, 22499, 22499,        
                22499, 22499, 22499,
                22499, 140000
            };

            // if the game is easyxx and lower

            enemyHealthEasyxx = new int[] {
                60, 70, 70, 50, 80,        
                50, 90, 450, 120, 130,    
                120, 120, 150, 120, 160, 
                1000,                  
                200, 210, 140, 180, 210,     
                170, 200, 1200, 300, 310,
                200, 230, 350, 200, 250,
                3000,                   
                500, 510, 400, 450, 500,     
                350,500, 4000,         
                400, 4500, 400,  
                5000
            };



            // Called only after all four tables exist, so the one chosen for the difficulty is
            // filled. Nimare and hardxx hold identical 60-value tables ending in 140000. Normal
            // and easyxx hold 44 values each, and normal shares its first 18 values with nimare.
            enemyHealth = DifficultyAdjust_EnemyHealth();

            // Create the array of Waves based on waveAttrs.

            TwoStartTwoHome(rewardMultiplier, xor, ref b, ref r); 

            // Runs after the waves are created and both start/home pairs are in place.
            CreateRandomSpawnGridCoordArray();

            // Fixed at 5 and not scaled by difficulty anywhere in this method.
            CannonPoolNumber = 5;       // For the alternative enemy AI, need 1B per 10 enemies

           
        }

        /// <summary>
        /// Numbers each entry of TreasureLocations through countTreasure. The first five locations
        /// give money 4, 5, 6, 7 and 8, the sixth an enemy-die of 9 and the seventh money 10;
        /// locations beyond the seventh match no case and get nothing. An entry with X of 0 creates
        /// nothing but still uses its number, so if the second has X 0 the third still gets money
        /// 6.
        /// </summary>
        private void DoTreasure()
        {

           
            foreach (GridCoord gc in TreasureLocations)
            {
                // Incremented before the switch, so numbering starts at case 1.
                countTreasure ++;
                switch(countTreasure)
                {
                    case 1:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 4 }); }
                        break;
                    case 2:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 5 }); }
                        break;
                    case 3:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 6 }); }
                        break;
                    case 4:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 7 }); }
                        break;
                    case 5:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 8 }); }
                        break;
                    case 6:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.EnemyDie, treasureAmount = 9 }); }
                        break;
                    case 7:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 10 }); }
                        // There is no default case, so any location past the seventh adds nothing.
                        break;                        
                }
            }

          
        }


    }

}
