/*
 * Defines one playable level: static title and blurb text for the level-select menu, and an
 * Initialise that fills in this level's background, starting money, maze text, wave count and
 * enemy health tables around the shared base initialisation. The order matters: the wave counts
 * and the waveAttrs array are set before base.Initialise, while treasure placement, the two
 * start/home pairs, the enemyHealth assignment and the TwoStartTwoHome call follow it. DoTreasure
 * turns each entry of TreasureLocations into a Treasure whose type and amount depend on its
 * position in that list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    class Level_b : Levels
    {
        /// <summary>
        /// Static, so the menu can read these without creating a level; InitialiseForMenu
        /// overwrites them each time it runs.
        /// </summary>
        public static string title;
        /// <summary>
        /// Fixed at four lines, filled by index 0 to 3.
        /// </summary>
        public static string[] blurb = new string[4];

        public Level_b(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        { }

        // used by the Main to Menu process for the Level selectors in Play Game
        public static void InitialiseForMenu()
        {
            // Sets only static text and needs no GameplayScreen or instance state.
            title = "Moat Island";
            blurb[0] = "Another freak geological formation";
            blurb[1] = "has left Ox Bow lakes that look ";
            blurb[2] = "just like moats.  The enemy seem ";
            blurb[3] = "to prefer to avoid the moats.";
        }

        /// <summary>
        /// levelExternal is only passed through to base.Initialise here.
        /// </summary>
        public override void Initialise(int levelExternal)
        {
        //------------------------------------------------------------
            //Specific to Level Instance settings

        background = TextureID.backgroundLevel_b;

        cursorStartPosition = new GridCoord(17, 17);

        // Base amount before DifficultyAdjust_Money adds the difficulty bonus below.
        money = 250;

        startMessageCoord = new GridCoord(14, 10);

        money = DifficultyAdjust_Money(money);

        clueOnFail[0] = "Try using the center of the moats for your";
        // The embedded \n splits this clue over two lines.
        clueOnFail[1] = "turrets & use a Jolly Roger. And construct\n a long winding maze around the moats.";

         // Forty row strings, numbered 0 to 39 by their trailing comments.
         mazeGrid_Text = new String[] {
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", //0
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", //1
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", //2
                "RRRRRR*******************************************", //3
                "RRRRRR*******************************************", //4
                "RRRRRR*******************************************", //5
                "RRRRRR*RRRooooSoSooooooooooooooooRRRRRRRRRRRRRR**", //6
                "RRRRRR*RR==oooooooooooooooooooooooRRRRRRRRRRRRR**", //7
                "RRRRRR*R9o====o22RRRRRRRRRooooo   RRRRRRRRRRRRR**", //8
                "RRRRRR*Rooook=S22RRRRRRRRR             RRRRRRoo**", //9
                "RRRRRR*Roo88o=ooooSRRRRR                    Roo**", //10
                "RRRRRR*RRR88o==RRSRRR                       Roo**", //11
                "RRRRRR*R9ooooooRRRRR                        RRo**", //12
                "RRRRRR*RR9RR9ooRRRR               RRRR     RRRR**", //13
                "RRRRRR*RRRRRoooRRRR    RRRR      RR  RR    RRRR**", //14
                "RRRRRR*RRRRRoo9oRRR   RR  RR     R    R    RRRR**", //15
                "RRRRRR*RRRRRooooRRR   R    R     R    R    RRRR**", //16
                "RRRRRR*RRRRoooooRRR   R    R     RR  RR    RRRR**", //17
                "RRRRRR*RRRRoooooRRR   RR  RR      RRRR     RRRR**", //18
                "RRRRRR*RRRRooooooo     RRRR  RRRR          oRRR**", //19
                "RRRRRR*RRRRooooooo          RR  RR        oooRR**", //20
                "RRRRRR*RRRRooooooo          R    R        oooRR**", //21
                "RRRRRR*RRRRoooooRRR         R    R         oooo**", //22
                "RRRRRR*RRRRRoooRRRR         RR  RR         oRR7**", //23
                "RRRRRR*RRooRRRRRRRR          RRRR  RRRR    RRRR**", //24
                "RRRRRR*RRooRRRRRRRR     RRRR      RR  RR   RRRR**", //25
                "RRRRRR*RRRoRRRRRRRR    RR  RR     R    R   RlRR**", //26
                "RRRRRR*RRRRRRRRRRRR    R    R     R    R   RRRR**", //27
                "RRRRRR*RRRRRRRRRRRR    R    R     RR  RR   RRRR**", //28
                "RRRRRR*RRRRRRRRRooo    RR  RR      RRRR    RRRR**", //29
                "RRRRRR*RRRRRRRRRooo     RRRR               RRRR**", //30
                "RRRRRR*RRRRRRoooooo                       RRRRR**", //31
                "RRRRRR*RRRRRRRHRRoo                      RRRRRR**", //32
                "RRRRRR*RRRRRRRRRRoo              RRRRRRRRRRRRRR**", //33
                "RRRRRR*RRRRRlRRRRRo             RRRRRRRRRRRRRRR**", //34
                "RRRRRR*RRRRRRRRRRRRR           RRRRRRRRRRRRRRRR**", //35
                "RRRRRR*******************************************", //36
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", //37
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", //38
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" }; //39

        // totalNumberOfWaves comes from DifficultyAdjust_WaveNo, and waveCounterMaximum is the
        // last zero-based index, e.g. 40 waves gives 39. waveAttrs gets one slot per wave before
        // base.Initialise runs.
        totalNumberOfWaves = DifficultyAdjust_WaveNo();
        waveCounterMaximum = totalNumberOfWaves - 1;
        waveAttrs = new WaveAttribute[totalNumberOfWaves];

        //------------------------------------------------------------  
         // all Level Instances perform a base.Initialise
        base.Initialise(levelExternal);
        //------------------------------------------------------------  

        countTreasure = 0;
            // countTreasure is reset just above because DoTreasure numbers the locations from 1 by
            // incrementing it.
            DoTreasure();

            // Each start is added together with one home, keeping the two lists in step.
            GentlemanStart.Add(new GridCoord(12, 12));
            GentlemanHome.Add(new GridCoord(46, 22));

            GentlemanStart.Add(new GridCoord(13, 7));
            GentlemanHome.Add(new GridCoord(14, 31));

            float percentageReward = 1.0f;
            // The reward factor starts at 1.0 and is replaced by its difficulty-adjusted value
            // before being passed to TwoStartTwoHome.
            percentageReward = DifficultyAdjust_Reward(percentageReward);

            // Builds the text " of N" from the wave total, e.g. " of 40" for 40 waves.
            string strWaveCounterMaximum = " of " + (totalNumberOfWaves).ToString();
            // Both counters go to TwoStartTwoHome by ref, so any change it makes is visible here
            // afterwards.
            int onWaveAdjust = 1;
            int onSpawnID = 0;

        // Four health tables are filled before DifficultyAdjust_EnemyHealth sets enemyHealth.
        // enemyHealthNimare and enemyHealthHardxx hold the same 60 values, while enemyHealthNormal
        // and enemyHealthEasyxx hold 44 each.
        enemyHealthNimare = new int[] {
            134,157,170,116,206,224,546,1997,404,449,337,557,404,488,528,
            6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499,
            3624,3149,3500,4900,6649,6749,6999,22749,6299,6749,7649, 13499,
            13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499, 22499, 22499, 
            22499, 22499, 22499, 22499, 22499, 22499, 110000, 22499, 22499, 22499, 22499,
            22499, 22499, 130000 };

        // The first 18 entries equal the Nimare table's, and each of the remaining 26 is lower.
        enemyHealthNormal = new int[] {                                           
            134,157,170,116,206,224,546,1997,404,449,337,557,404,488,528,
            6749, 1324, 1549, 1100, 1300, 1500, 1200, 1500,4000,
            2624,2149,1600,2000,3000,2000, 4000, 15000, 5299, 5749, 
            6649, 7499, 7499, 6000, 12249, 100000, 10000, 130000, 12000, 150000 };

        enemyHealthHardxx = new int[] {                                           
            134,157,170,116,206,224,546,1997,404,449,337,557,404,488,528,
            6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499,
            3624,3149,3500,4900,6649,6749,6999,22749,6299,6749,7649, 13499,
            13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499, 22499, 22499, 
            22499, 22499, 22499, 22499, 22499, 22499, 110000, 22499, 22499, 22499, 22499,
            22499, 22499, 130000 };

        enemyHealthEasyxx = new int[] {                                           
            60,70,70,50,80,50,90,450,120,130,
            120,120,150,120,160,1000, 200, 210, 140, 180, 
            210, 170, 200, 1200,300,310,200,230,350, 200,
            250, 3000, 500, 510, 400, 450, 500, 350, 500, 4000, 
            400, 4500, 400, 5000 };

        // Assigned only after all four tables exist.
        enemyHealth = DifficultyAdjust_EnemyHealth();

        TwoStartTwoHome( percentageReward, strWaveCounterMaximum, ref onWaveAdjust, ref onSpawnID );

        CreateRandomSpawnGridCoordArray();

        CannonPoolNumber = 80; // overrule the default optimal

        }

        /// <summary>
        /// Walks TreasureLocations in order and numbers each entry through countTreasure, so the
        /// nth location uses case n. Cases 1 to 5 and 7 add Money of 4 to 8 and 10, and case 6 adds
        /// EnemyDie with 9. A location whose X is 0 adds nothing but still uses up its number, and
        /// an eighth or later location matches no case. E.g. locations (5,5), (0,3), (8,2) give
        /// Money 4, nothing, then Money 6.
        /// </summary>
        private void DoTreasure()
        {
            foreach (GridCoord treasureLocation in TreasureLocations)
            {
                countTreasure++;
                switch (countTreasure)
                {
                    case 1:
                        if (treasureLocation.X != 0)
                        {
                            // Each Treasure receives gameplayScreen through its constructor, and
                            // its location, type and amount through the object initializer.
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 4
                            }
                            );
                        }
                        break;
                    case 2:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 5
                            }
                            );
                        }
                        break;
                    case 3:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 6
                            }
                            );
                        }
                        break;
                    case 4:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 7
                            }
                            );
                        }
                        break;
                    case 5:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 8
                            }
                            );
                        }
                        break;
                    case 6:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.EnemyDie,
                                treasureAmount = 9
                            }
                            );
                        }
                        break;
                    case 7:
                        if (treasureLocation.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = treasureLocation,
                                treasureType = TreasureType.Money,
                                treasureAmount = 10
                            }
                            );
                        }
                        break;
                    }
                }
            }
    }
}
