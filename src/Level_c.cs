/*
 * Defines the "Tranquil Keys" level. InitialiseForMenu fills only the static menu text, so the
 * menu can show it without an instance. Initialise builds a playable instance. It sets the
 * background, cursor, starting money, fail hints and character map, sizes the wave arrays and then
 * calls base.Initialise. After that call it adds treasure through DoTreasure, adds start and home
 * points, and fills four per-difficulty enemy health tables. It ends by handing the health scaler,
 * wave suffix and two counters to TwoStartTwoHome, then builds the random spawn array.
 */
using System.Linq;

namespace HornSwaggerRTS
{
    class Level_c : Levels
    {
        /// <summary>
        /// Static, so every instance shares one title; only InitialiseForMenu assigns it.
        /// </summary>
        public static string title;
        /// <summary>
        /// Holds four menu text lines; InitialiseForMenu writes exactly indices 0 to 3, so a longer
        /// description needs a larger array.
        /// </summary>
        public static string[] blurb = new string[4];
        public Level_c(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        /// <summary>
        /// Needs no level instance or GameplayScreen, and calling it again just rewrites the same
        /// values.
        /// </summary>
        public static void InitialiseForMenu()
        {
            title = "Tranquil Keys";

            blurb[0] = "Multiple islands provide many ";
            blurb[1] = "natural defensive bottlenecks that ";
            blurb[2] = "the enemy must force their way ";
            blurb[3] = "through. Looks easy doesn't it?";
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_c;

            cursorStartPosition = new GridCoord(18, 12);

            money = 250;
            startMessageCoord = new GridCoord(30, 7);
            // The base amount of 250 goes through DifficultyAdjust_Money and the result replaces
            // money, so 250 is the value before difficulty is applied.
            money = DifficultyAdjust_Money(money);

            clueOnFail[0] = "Try pressing the right joystick button";
            // The second hint holds an embedded newline, so it spans two text rows.
            clueOnFail[1] = "and carefully manage which turrets" + "\n" +
            "benefit from the available experience.";

            // Each string is one map row, indexed from zero at the top; the trailing row markers
            // start at the third string, so the row marked 01 is list index 2 and every marked
            // number is one less than its index.
            mazeGrid_Text = new string[]
            {

                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 01

                "RRRRRR*******************************************", // 02
                "RRRRRR*******************************************", // 03
                "RRRRRR*******************************************", // 04

                "RRRRRR*oooooooooo wRRRSoooSoooooo    RRRRRRRRRRR*", // 05
                "RRRRRR*ooooo7ooHo  RRRRRRRRokoS88RRR          RR*", // 06
                "RRRRRR*HolooRRRRR         ooooo88RRRRRRRRRRRR  R*", // 07
                "RRRRRR*oooooRRRRRRRRRRRRRRRRoRRRRRRRRRRRRRRRRR R*", // 08        // Start 30, 7
                "RRRRRR*oooooooRR      RR         RR    RRRRRR oo*", // 09

                "RRRRRR*oo7RRR RR      RR RRRRR R    RR     RR oo*", // 10
                "RRRRRR*RRRRRR         RR RRRRR RRRR RRRR   RR oo*", // 11
                "RRRRRR*RRRR           RR RRRRR   RR RRRR      oo*", //12
                "RRRRRR*RRRR               RR     RR RR        oo*", //13
                "RRRRRR*RRRR               RR  v   R RR        oo*", //14

                "RRRRRR*RRRR               RR    R R           oo*", // 15
                "RRRRRR*R   RR             RR    R R        RR oo*", // 16
                "RRRRRR*    RR           RRRRRRRRR R   RR   RR oo*", // 17
                "RRRRRR* R               RRRRRRRR      RR      oo*", // 18
                "RRRRRR* R R             RRRRoooo  R RRRR      oo*", // 19

                "RRRRRR* R R             RRRRoooooRR RRRR      oo*", // 20
                "RRRRRR* R R               RRoooooRR RRooo     oo*", // 21
                "RRRRRR* R R               RRoooooRR RRooo     oo*", // 22
                "RRRRRR* R R               RRoooooRR   ooooooo   *", // 23
                "RRRRRR* R RRR             RRoooooR  RRoooooooRoo*", // 24

                "RRRRRR* R               RRRRoooooR RRRooooRRRRoo*", // 25
                "RRRRRR* RRRR         RR RRRRoooooR RRRooooRRRRoo*", // 26
                "RRRRRR*    RRRRRRR   RR RRRRoooooR RRRooooRooooo*", // 27
                "RRRRRR*RRR         RRRR RRRRooooo  RRRooooRooooo*", // 28

                "RRRRRR*RRRRRRRR   RRRRR RRRR RR RRRRR       oooo*", // 29
                "RRRRRR*RRRRRRRR   RRRRR RRRR RR        RRRR oooo*", // 30
                "RRRRRR*RRRRRRR    RRRRR         RRRRRRRRR9R    o*", // 31
                "RRRRRR*RRRRRRR    RRRRRRRRRRRRRRRRRRRRRRR22oo9 o*", // 32
                "RRRRRR*RRRRRRR   RRRRRRRRRRRRRRRRRRRRRRkR22o9o o*", // 33
                "RRRRRR*RRRRRRRu  RRRRRRRRRRRRRRRRRRRRRRRR9oooo t*", // 34
                "RRRRRR**************************************ok***", // 35

                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR****RR", // 36
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 37
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 38

            };

            totalNumberOfWaves = DifficultyAdjust_WaveNo();

            // With, for example, 44 waves this is 43, the last zero-based index into waveAttrs.
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];
            
            // Runs only after the wave count, waveCounterMaximum and waveAttrs are set, and before
            // any treasure, start or home point is added.
            base.Initialise(levelExternal);

            // DoTreasure increments countTreasure once per location and picks the reward from that
            // count, so it must start at zero or every reward would shift to a later case.
            countTreasure = 0;
            DoTreasure();


            // Specific to level   

            // Four
            GentlemanStart.Add(new GridCoord(43, 34));
            // Starts and homes are appended together so each pair shares a list index; both starts
            // lead to the same home at (10, 7).
            GentlemanHome.Add(new GridCoord(10, 7));

            // One
            GentlemanStart.Add(new GridCoord(29, 7));
            GentlemanHome.Add(new GridCoord(10, 7));

            float healthScaler = 1;
            // Starts at 1 and is replaced by DifficultyAdjust_Reward's result before it reaches
            // TwoStartTwoHome.
            healthScaler = DifficultyAdjust_Reward(healthScaler);

            // With 44 waves this gives the text " of 44".
            string suffix = " of " + totalNumberOfWaves.ToString();
            // Both counters are passed by ref, so TwoStartTwoHome can change them.
            int gent = 1;
            int leap = 0;

            // Nimare and Hardxx hold the same 60 values, while Normal and Easy hold 44 each.
            enemyHealthNimare = new int[] 
            {  // don't go lower than 1 on these, gets too fast and complicated
                134, 157, 170, 116,  206, 224, 546, 1997, 404, 449, 
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449, 
                1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 
                6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 
                15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 22499, 22499,
                22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499,
                140000, 
            };
            
            // Shares its first 18 values with Nimare and then diverges; the nineteenth entry is
            // 1100 here against 1324 there.
            enemyHealthNormal = new int[] 
            {  // don't go lower than 1 on these, gets too fast and complicated
                134, 157, 170, 116,  206, 224, 546, 1997, 404, 449, 
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1100, 1300, 
                1500, 1200, 1500, 4000, 2624, 2149, 1600, 2000, 3000, 2000, 
                4000, 15000,  5299, 5749, 6649, 7499, 7499, 6000, 12249, 100000, 
                10000, 130000, 12000, 150000, 
            };

            enemyHealthHardxx = new int[] 
            {  // don't go lower than 1 on these, gets too fast and complicated
                134, 157, 170, 116,  206, 224, 546, 1997, 404, 449, 
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449, 
                1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 
                6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 
                15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 22499, 22499,
                22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499,
                140000, 
            };

            // Runs lower throughout, starting at 60 where the other three tables start at 134.
            enemyHealthEasyxx = new int[] 
            {  // don't go lower than 1 on these, gets too fast and complicated
                60, 70, 70, 50,  80, 50, 90, 450, 120, 130,
                120, 120, 150, 120, 160, 1000, 200, 210, 140, 180,
                210, 170, 200, 1200, 300, 310, 200, 230, 350, 200,
                250, 3000, 500, 510, 400, 450, 500, 350, 500, 4000,
                400, 4500, 400, 5000,
            };

            // Runs only after all four tables above are assigned, and its result replaces
            // enemyHealth.
            enemyHealth = DifficultyAdjust_EnemyHealth();

            // Runs after both start and home pairs are added, receiving the adjusted scaler, the
            // suffix and the two counters.
            TwoStartTwoHome(healthScaler, suffix, ref gent, ref leap);

            CreateRandomSpawnGridCoordArray();
            CannonPoolNumber = 80;
        }

        /// <summary>
        /// Walks TreasureLocations in order and gives the nth location the nth case's reward; for
        /// example, the third location yields 5 Lives. A location whose X is 0 adds nothing but
        /// still uses up its count, and any location after the seventh adds nothing.
        /// </summary>
        private void DoTreasure()
        {
            foreach (GridCoord coord in this.TreasureLocations)
            {
                countTreasure++;
                switch (countTreasure)
                {
                    case 1:
                        if (coord.X != 0) treasures.Add(new Treasure(this.gameplayScreen) { location = coord, treasureType = TreasureType.EnemyDie, treasureAmount = 10 });
                        break;


                    case 2:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.Money, treasureAmount = 50 });
                        break;

                    case 3:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.Lives, treasureAmount = 5 });
                        break;

                    case 4:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.Money, treasureAmount = 50 });
                        break;

                    case 5:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.Money, treasureAmount = 8 });
                        break;

                    case 6:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.EnemyDie, treasureAmount = 9 });
                        break;

                    case 7:
                        if (coord.X != 0) treasures.Add(new Treasure (this.gameplayScreen) { location = coord, treasureType = TreasureType.Money, treasureAmount = 10 });
                        break;
                }
            }
        }
    }
}
