/*
 * Sets up the "Two Rivers" level. A static method fills the menu title and four blurb lines. For
 * play, Initialise assigns the background, cursor start, difficulty-scaled money, failure clues
 * and maze text, sizes the wave array, and then hands over to the base setup. After that it places
 * treasures, adds one enemy start and home pair, builds four enemy health tables, and then lets
 * the difficulty choose among them before creating waves and spawn points. Many steps read fields
 * that earlier steps assign, so the order inside Initialise matters.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using EasyStorage;
using Microsoft.Xna.Framework.Audio;
using System.Runtime.Serialization.Formatters.Binary;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Level class whose static title and blurb serve the menu, while Initialise fills the level
    /// fields it gets from its base.
    /// </summary>
    class Level_k : Levels
    {
        /// <summary>
        /// Static, so the menu can show the title without building a level; it stays null until
        /// InitialiseForMenu runs.
        /// </summary>
        public static string title;
        /// <summary>
        /// The array exists as soon as the type loads, but its four entries stay null until
        /// InitialiseForMenu fills them.
        /// </summary>
        public static string[] blurb = new string[4];

        /// <summary>
        /// Only passes the screen to the base; DoTreasure later hands gameplayScreen to each
        /// Treasure it creates.
        /// </summary>
        public Level_k(GameplayScreen gameplayScreen) : base( gameplayScreen){} // Base constructor sets XNA elements e.g. Texture Manager

        /// <summary>
        /// Independent of Initialise and of any instance. Call it before reading title or blurb;
        /// calling it again just rewrites the same strings.
        /// </summary>
        static public void InitialiseForMenu()
        {
            title = "Two Rivers";
            blurb[0] = "It's easy to guess why this island";
            blurb[1] = "got it's name, but it is not so easy";
            blurb[2] = "to master it.  The enemy have ";
            // This entry holds an embedded "\n", so it carries two lines of text in one string.
            blurb[3] = "long paths to follow.  Can \nthey make it?";
        }

        /// <summary>
        /// The levelExternal argument is used only by being passed through to base.Initialise.
        /// </summary>
        override public void Initialise(int levelExternal)
        {
            background   = TextureID.backgroundLevel_k;
            cursorStartPosition = new GridCoord(32, 22);

            // Starting money before difficulty scaling; it has to be assigned before
            // DifficultyAdjust_Money reads it.
            money = 250;

            startMessageCoord = new GridCoord(12, 10);   // The top Left block of the board that we will use for the start message.

            // Takes the 250 from above and stores the result back. Any later assignment to money
            // would undo the difficulty scaling.
            money = DifficultyAdjust_Money(money);

            // Two failure hints; the second string carries an embedded line break.
            clueOnFail[0] = "This island is a toughie isn't it?  Maybe";
            clueOnFail[1] = "try to place some Crows Nests so that they\nare located to take advantage of their range?";

            mazeGrid_Text = new string[]       // The array for the Maze text, which will be used with GridCoord to work out where to put the gameplay elements like turrets. Currently 49 columns x 40 rows.
           {   
                  //011111111122222222223333333333
                 //0123456789012345678901234567890123456789
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 0   // start // left boundary for testing
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 1
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 2
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 3
                  "RRRRRRR********************************RRRRRRRRRR" ,  // 4
                  "RRRRRRR*******oooooooooooooooooooRR****RRRRRRRRRR" ,  // 5
                  "RRRRRRR*oooooooooooooooooooooooooRRRRR*RRRRRRRRRR" ,  // 6   // central spiral
                  "RRRRRRR*okooooooooooooooRRRRRRRooRRRRR*RRRRRRRRRR" ,  // 7   // central bit 1
                  "RRRRRRR*R9SoRRRRRRRRRRRRR    tR  RRRRR*RRRRRRRRRR" ,  // 8  // central bit 2
                  "RRRRRRR*R88oooo9SRRRRRRR      R   RRRR*RRRRRRRRRR" ,  // 9  // central bit 3
                  "RRRRRRR*R88o22ooRRRRRRRR R    RuR  RRR*RRRRRRRRRR" ,  // 10 
                  "RRRRRRR*Rooo22ooRRRRRRR  R RRRR  R   R*RRRRRRRRRR" ,  // 11
                  "RRRRRRR*S9ooooS9RRRoooo RR           R*RRRRRRRRRR" ,  // 12 
                  "RRRRRRR*RRRRRRRRRooo    R  RRRRRR    R*RRRRRRRRRR" ,  // 13
                  "RRRRRRR*RRRRRRRRRo      R       R    R*RRRRRRRRRR" ,  // 14 
                  "RRRRRRR*RRRRRRRooo    R           RRRR*RRRRRRRRRR" ,  // 15
                  "RRRRRRR*RRRRRRRo    RRR           R   *RRRRRRRRRR" ,  // 16
                  "RRRRRRR*RRRRRooo    R           R     *RRRRRRRRRR" ,  // 17 
                  "RRRRRRR*RRRRRo    RRR         RRR  v  *RRRRRRRRRR" ,  // 18 
                  "RRRRRRR*RRRooo    R           R      R*RRRRRRRRRR" ,  // 19 
                  "RRRRRRR*RRRo    RRR         RRR RR   R*RRRRRRRRRR" ,  // 20
                  "RRRRRRR*Rooo    R           R   R  RRR*RRRRRRRRRR" ,  // 21 
                  "RRRRRRR*Ro    RRR         RRR RR   ooo*RRRRRRRRRR" ,  // 22
                  "RRRRRRR*oo    R           R   R   oooo*RRRRRRRRRR" ,  // 23 
                  "RRRRRRR*o   RRR         RRR RR   ooooo*RRRRRRRRRR" ,  // 24 
                  "RRRRRRR*o   R           RR  R   oooooo*RRRRRRRRRR" ,  // 25 
                  "RRRRRRR*o  RR         RRRR R   ooooooo*RRRRRRRRRR" ,  // 26
                  "RRRRRRR*o  R          R    R  oooooRRR*RRR-----RR" ,  // 27
                  "RRRRRRR*oooR        RRR       RooRoRRR*RRR-H---RR" ,  // 28
                  "RRRRRRR*RRRR   RRRR           ooRRoRRR*RRR-----RR" ,  // 29
                  "RRRRRRR*RRRRRRRRRR            oRRooRRR---------RR" ,  // 30
                  "RRRRRRR*RRRRRRRR              oRooRRRo--RR--7--RR" ,  // 31
                  "RRRRRRR*RRRRRRRR              oRoRRooo*RRR=====RR" ,  // 32
                  "RRRRRRR*RRRRRRRR    R       RRoooRRoRR*RRR-l--HRR" ,  // 33
                  "RRRRRRR*RRRRRRRR    RR      RRRRooooRR*RRR-----RR" ,  // 34
                  "RRRRRRR*RRRRRRRRRRRRRRR     RRRRRRoooo-----7---RR" ,  // 35  // start position sprite
                  "RRRRRRR*************************************RRRRR" ,  // 36
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 37
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,  // 38
                  "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"   // 39  // end position sprite
            };

            // The wave count comes from the difficulty rather than a constant, so waveAttrs and
            // the " of N" text below follow whatever it returns.
            totalNumberOfWaves =  DifficultyAdjust_WaveNo();                                   
            // For example, 40 waves give a maximum counter value of 39.
            waveCounterMaximum = totalNumberOfWaves - 1;    // this is used for messages about the saving of high scores. It starts counting at zero, not one, so is one below the number of waves.
            // One WaveAttribute slot per wave, allocated before base.Initialise and
            // TwoStartTwoHome; the slots start as null.
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            // Called only after mazeGrid_Text and the wave fields are assigned, so the base setup
            // sees this level's values.
            base.Initialise(levelExternal); // set up the maze grid that the turrets will be placed upon by the player

            // Reset because DoTreasure numbers the locations by incrementing this counter. A
            // leftover value would push every location to a later case, or past case 7 so that it
            // gets nothing.
            countTreasure = 0;


            // Treasures are created here, after the base setup and before the enemy routes and
            // waves are built.
            DoTreasure();

            // In this level we will override the default waypoint for the enemy.
            GentlemanStart.Add(new GridCoord(11, 9));     // start coord
            // This level adds one start/home pair, from (11, 9) to (43, 32). The lists are not
            // cleared first, so any entries already in them stay.
            GentlemanHome.Add(new GridCoord(43, 32));     // home coord


            // Starts at 1, meaning no change, and is replaced by the difficulty-adjusted value.
            // That value is then passed to TwoStartTwoHome.
            float rewardMultiplier = 1f;
            rewardMultiplier = DifficultyAdjust_Reward(rewardMultiplier);       // we will apply the reward muiltiplier to each enemy type

            // ENEMY HEALTH
            //  This level includes health attributes for nimare and normal, which face fewer towers + easy and hardxx (x represents the difficulty level)

            string xor = " of " + totalNumberOfWaves.ToString();                            // for the wave messages
            // b and r start at 1 and 0 and go by reference into TwoStartTwoHome, so that call can
            // change them. It also receives rewardMultiplier and xor, which reads " of 40" when
            // there are 40 waves.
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
                95000, 22499, 22499,        
                22499, 22499, 22499,
                22499, 110000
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
                7499,6000, 12249,100000,
                10000,130000,12000,150000           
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
                13499, 10000, 20249,         
                179999,15749,224999, 22499,  
                337499, 22499, 22499,       
                22499, 22499, 22499,       
                22499, 22499, 22499,        
                95000, 22499, 22499,        
                22499, 22499, 22499,
                22499, 110000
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



            // Called only after all four tables are assigned, so whichever one is chosen for the
            // difficulty is ready. Here nimare and hardxx hold the same 60 values. Normal and
            // easyxx hold 44 values each, and normal matches nimare for its first 18.
            enemyHealth = DifficultyAdjust_EnemyHealth();




            // Create the array of Waves based on waveAttrs.
            TwoStartTwoHome(rewardMultiplier, xor, ref b, ref r); 
          
            // Comes after TwoStartTwoHome, once the start and home lists and the waves are in
            // place.
            CreateRandomSpawnGridCoordArray();

           
            // A fixed 5 on this level; nothing in this method scales it by difficulty.
            CannonPoolNumber = 5;       // For the alternative enemy AI, need 1B per 10 enemies
         
        }

        /// <summary>
        /// Walks TreasureLocations in order and numbers each location with countTreasure. The first
        /// seven get money 50, 5 lives, 2 crow's nests, money 50, money 8, enemy-die 9 and money
        /// 10; any location after the seventh matches no case and gets nothing. A location with X
        /// of 0 is skipped but still uses up its number. For example, if the third has X 0, no
        /// crow's nest is made and the fourth still gets money 50.
        /// </summary>
        private void DoTreasure()
        {

           
            foreach (GridCoord gc in TreasureLocations)
            {
                // Incremented before the switch, so the first location lands on case 1.
                countTreasure ++;
                switch(countTreasure)
                {
                    case 1:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount =  50 }); }
                        break;
                    case 2:
                        // Only this lives treasure sets gridChar, to '^'; the others keep the
                        // Treasure default.
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Lives    , treasureAmount = 5  , gridChar = '^'}); }
                        break;
                    case 3:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.CrowsNest    , treasureAmount = 2}); }
                        break;
                    case 4:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money , treasureAmount = 50 }); }
                        break;
                    case 5:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 8 }); }
                        break;
                    case 6:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.EnemyDie, treasureAmount = 9 }); }
                        break;
                    case 7:
                        if (gc.X != 0) { treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money    , treasureAmount = 10 }); }
                        // No default case, so the eighth and later locations fall through without
                        // adding a treasure.
                        break;                        
                }
            }

        
        }


    }

}
