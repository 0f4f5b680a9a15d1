/*
 * Sets up the "One River" level. The static title and blurb feed the level menu. Initialise builds
 * the map, money, a wave count and enemy health that depend on difficulty, treasure, two start and
 * home pairs, and the waves. As in the tutorial, the map text, money and wave array are set before
 * base.Initialise, and treasure and waves are added after it. The waves come from TwoStartTwoHome
 * using the chosen health table, rather than being listed one by one.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    internal class Level_e : Levels
    {
        public static string title;
        public static string[] blurb = new string[4];

        public Level_e(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        public static void InitialiseForMenu()
        {
            // The last blurb line holds a newline, so it spans two drawn lines.
            title = "One River";
            blurb[0] = "Your island is divided into two ";
            blurb[1] = "smaller areas with a river running ";
            blurb[2] = "through the middle. Using the ";
            blurb[3] = "crossing points wisely will be\nkey to success.";
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_e;
            cursorStartPosition = new GridCoord(32, 22);
            money = 250;
            startMessageCoord = new GridCoord(14, 10);

            // 250 is the base amount; the difficulty adjustment may change it.
            money = DifficultyAdjust_Money(money);

            clueOnFail[0] = "It isn't necessarily a good thing to block";
            clueOnFail[1] = "most bridges; this concentrates the enemy!";

#pragma warning disable 219

            // Rows of the map text; only their order in the array below places them.
            const string sx = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string st = @"RRRRRR*******************************************";
            const string sw = @"RRRRRR*RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*";
            const string s0 = @"RRRRRR*-----------**************--------*****---*";
            //              *012345678901234567890123456789012345678901234567890*
            const string s1 = @"RRRRRR*SoooooooSoooooooRRRRRRoooooooooRRRRRRooo9*";
            const string s2 = @"RRRRRR*o22oooooooooooooooooooooooRRooRRRRRRooo88*";
            const string s3 = @"RRRRRR*o22oSoSoookoooooooooooRRRRRRooRRRRooooo88*";
            const string s4 = @"RRRRRR*oooooooooooooooooooRRRRRRRRRooRRRRo9oo9o9*";
            const string s5 = @"RRRRRR*R               ooRRRRRRRRRRooRoooooooRRR*";
            const string s6 = @"RRRRRR*RR               RRRRRR   RRooooookoooRRR*";
            const string s7 = @"RRRRRR*RR           R   RRR      R           RRR*";
            const string s8 = @"RRRRRR*RRR         RR   RR       R           RRR*";
            const string s9 = @"RRRRRR*RRR        RRR   RR      RR          RRRR*";
            const string sA = @"RRRRRR*RRR        RRR           R      oooo RRRR*";
            const string sB = @"RRRRRR*RR        RRRR           R R    ooooRRRRR*";
            const string sC = @"RRRRRR*RR       RRRR            R R    ooooRRRRR*";
            const string sD = @"RRRRRR*RR       RRR               R    ooooRRRRR*";
            const string sE = @"RRRRRR*RR      RRRR            R       ooooRRRRR*";
            const string sF = @"RRRRRR*RR      RRR             R R     ooooRRRRR*";
            const string sG = @"RRRRRR*RR      RRR             R R     ooooRRRRR*";
            const string sH = @"RRRRRR*R      RRR              R R     ooooRRRRR*";
            const string sI = @"RRRRRR*R      RRR             RR R     ooooooRRR*";
            const string sJ = @"RRRRRR*R     RRRR            RR  R     ooooooooo*";
            const string sK = @"RRRRRR*R     RRRRRRR       RRR  R      ooooooooo*";
            const string sL = @"RRRRRR*R     RRR   RRRRRRRRR   R       ooooooooo*";
            const string sM = @"RRRRRR*R    RRRR R           RR        ooooooooo*";
            const string sN = @"RRRRRR*     RRR   RRRRRRRRRRR          ooooooooo*";
            const string sO = @"RRRRRR*                                ooooooooo*";
            const string sP = @"RRRRRR*                                ooooooooo*";
            const string sQ = @"RRRRRR*    RRRR                 oooooooooooloooo*";
            const string sR = @"RRRRRR*   RRRRR               oooRRoooooooooooHo*";
            const string sS = @"RRRRRR*  RRRRRoooooooooooooooooRRRRRoooooooooooo*";
            const string sT = @"RRRRRR*RRRRRRR7o7oolooooooRRRRRRRRRRRRooooooHooo*";
            const string sU = @"RRRRRR*RRRRRRooooRRRRRRRRRRRRRRRRRRRRRRRRRooooHo*";
            const string su = @"RRRRRR********oo7********************************";
            const string s6a = @"RRRRRRRRRRRRR*****RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string s6b = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string s6c = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";

            // Forty rows, starting with sx three times and ending with su, s6a, s6b and s6c.
            mazeGrid_Text = (new string[] {
                        sx,sx,sx,st,sw, s0, s1, s2, s3, s4 ,
                        s5,s6,s7,s8,s9,sA, sB, sC, sD, sE ,
                        sF,sG,sH,sI,sJ,sK, sL, sM, sN, sO ,
                        sP,sQ,sR,sS,sT,sU, su, s6a,s6b,s6c
            });
            // The wave count depends on difficulty. waveCounterMaximum is the zero-based last
            // index, so 44 waves give 43. waveAttrs is sized to match before base.Initialise runs.
            totalNumberOfWaves = DifficultyAdjust_WaveNo();
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];
            base.Initialise(levelExternal);

            // Reset so that DoTreasure's count puts the first location at case 1.
            countTreasure = 0;
            DoTreasure();

            //Level specific
            GentlemanStart.Add(new GridCoord(11, 7));
            // Two start and home pairs, each added start first and then home. Start (11,7) and
            // home (45,33) therefore share index 0, and start (45,7) and home (15,35) share index
            // 1.
            GentlemanHome.Add(new GridCoord(45, 33));
            GentlemanStart.Add(new GridCoord(45, 7));
            GentlemanHome.Add(new GridCoord(15, 35));

            float rewardMul = 1.0f;
            rewardMul = DifficultyAdjust_Reward(rewardMul);
            // Suffix for the wave labels, built from the actual wave count: with 44 waves it is "
            // of 44".
            string waveNum = String.Concat(" of ", totalNumberOfWaves);
            // Passed by reference to TwoStartTwoHome, starting at wave 1 and position 0, so that
            // method can move both forward as it adds waves.
            int waveInt = 1;
            int sbPos = 0;
            // Health tables, one per difficulty. enemyHealthNimare and enemyHealthHardxx hold the
            // same 60 values, while enemyHealthNormal and enemyHealthEasyxx hold 44 each. All four
            // are filled before enemyHealth is taken from DifficultyAdjust_EnemyHealth.
            enemyHealthNimare = new int[]{ 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 
                6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 6999, 22749, 
                6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 
                22499, 22499, 22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499, 140000};
            enemyHealthNormal = new int[]{ 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 
                6749, 1324, 1549, 1100, 1300, 1500, 1200, 1500, 4000, 2624, 2149, 1600, 2000, 3000, 2000, 4000, 
                15000, 5299, 5749, 6649, 7499, 7499, 6000, 12249, 100000, 10000, 130000,
                12000, 150000};
            enemyHealthHardxx = new int[]{ 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 
                6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 6999, 22749, 
                6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 
                22499, 22499, 22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499, 140000};
            // The Easy values are much lower: the first entry is 60 against 134, and the last is
            // 5000 against 150000 for Normal.
            enemyHealthEasyxx = new int[]{ 60, 70, 70, 50, 80, 50, 90, 450, 120, 130, 120, 120, 150, 120, 160, 
                1000, 200, 210, 140, 180, 210, 170, 200, 1200, 300, 310, 200, 230, 350, 200, 250, 
                3000, 500, 510, 400, 450, 500, 350, 500, 4000, 400, 4500, 400, 5000};
            enemyHealth = DifficultyAdjust_EnemyHealth();
            // Needs enemyHealth, rewardMul and waveNum to be ready, so it runs after all three are
            // set.
            TwoStartTwoHome(rewardMul, waveNum, ref waveInt, ref sbPos);
            // Runs once the start and home points and the waves exist.
            CreateRandomSpawnGridCoordArray();

            // A pool number of 5, well below the tutorial's 80.
            CannonPoolNumber = 5;
        }

        /// <summary>
        /// Same scheme as the tutorial. The first seven listed locations get money of 4, 5, 6, 7
        /// and 8, an EnemyDie treasure of 9, then money of 10. An X of 0 skips a slot without
        /// freeing it, and locations after the seventh get nothing.
        /// </summary>
        private void DoTreasure()
        {
            foreach (GridCoord gc in TreasureLocations)
            {
                // Starts at 1 and counts skipped locations too, so if the first location is
                // skipped, the second still gets the amount 5.
                countTreasure++;

                switch (countTreasure)
                {
                    case 1:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 4
                            });
                        break;
                    case 2:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 5
                            });
                        break;
                    case 3:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 6
                            });
                        break;
                    case 4:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 7
                            });
                        break;
                    case 5:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 8
                            });
                        break;
                    // The sixth slot holds the only EnemyDie treasure.
                    case 6:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.EnemyDie,
                                treasureAmount = 9
                            });
                        break;
                    case 7:
                        if (gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 10
                            });
                        break;
                }

            }
        }
    }
}
