/*
 * Sets up the Twin Coves island: its menu title and blurb, map, starting money, wave count,
 * per-difficulty enemy health and treasure. InitialiseForMenu fills static text that the level
 * list can show without building a level, while Initialise builds the playable level on top of
 * Levels. Initialise sizes the wave array, calls base.Initialise, places treasure through
 * DoTreasure, pairs two gentleman starts with two homes, and scales reward, money and enemy health
 * for the difficulty. It then hands the waves to TwoStartTwoHome and finishes with the spawn
 * coordinates and cannon pool.
 */
using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    class Level_g : Levels
    {
        /// <summary>
        /// Static, so the menu can read it before any Level_g exists; it stays null until
        /// InitialiseForMenu runs.
        /// </summary>
        public static string title;
        /// <summary>
        /// Four lines of menu text, and InitialiseForMenu fills each of them.
        /// </summary>
        public static string[] blurb = new string[4];

        public Level_g(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        /// <summary>
        /// Needs no instance; each call overwrites the title and all four blurb lines with the same
        /// text.
        /// </summary>
        public static void InitialiseForMenu()
        {
            title = "Twin Coves";
            blurb[0] = "Two coves on the west shore let the";
            blurb[1] = "enemy land in two places at once.";
            blurb[2] = "The foundations of an old fort may ";
            blurb[3] = "yet serve a new defender.";
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_g;

            // X is the column within a map string and Y the row, as the S at column 9 of row 8
            // matches GentlemanStart (9, 8) below; (22, 16) falls on open ground mid-island.
            cursorStartPosition = new GridCoord(22, 16);

            // The base amount only: it goes through DifficultyAdjust_Money after base.Initialise,
            // further down.
            money = 240;
            startMessageCoord = new GridCoord(16, 11);

            // These two lines are the ones LevelFailedScreen places under its loss message.
            clueOnFail[0] = "Two landing coves mean two streams of enemies:";
            clueOnFail[1] = "make both walk the long way past your turrets.";

            // Enemies land in the two coves on the west (S and 2, 9 and 8) and make for the two
            // coves on the east (7 and H). P is the old fort's foundation and B two bases still
            // standing; t, u and v are buried treasure and k and l the green and red flags.
            mazeGrid_Text = new string[]
            {
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 0
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 1
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 2
                "RRRRRR*******************************************", // 3
                "RRRRRR*******************************************", // 4
                "RRRRRR*******************************************", // 5
                "RRRRRR*RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*", // 6
                "RRRRRR*Rooooko                RRR        olooooR*", // 7
                "RRRRRR*RoSoSoo    RRRR        RRR        oooo7oR*", // 8
                "RRRRRR*Roooooo    RRRR        RRR        ooo7ooR*", // 9
                "RRRRRR*Ro22ooo    RRRR                   ooooooR*", // 10
                "RRRRRR*Roo                                     R*", // 11
                "RRRRRR*Roo                        u            R*", // 12
                "RRRRRR*R                                       R*", // 13
                "RRRRRR*R                   RRR                 R*", // 14
                "RRRRRR*R                   RRR                 R*", // 15
                "RRRRRR*R                   RRR                 R*", // 16
                "RRRRRR*R                                       R*", // 17
                "RRRRRR*R      RRR                              R*", // 18
                "RRRRRR*R      RRR       PP                     R*", // 19
                "RRRRRR*R      RRR       PP          RRR        R*", // 20
                "RRRRRR*R    v RRR                   RRR        R*", // 21
                "RRRRRR*R      RRR                   RRR        R*", // 22
                "RRRRRR*R      RRR                   RRR        R*", // 23
                "RRRRRR*R                      BB    RRR        R*", // 24
                "RRRRRR*R                            RRR        R*", // 25
                "RRRRRR*R                                       R*", // 26
                "RRRRRR*R              RRRR                     R*", // 27
                "RRRRRR*R              RRRR                     R*", // 28
                "RRRRRR*Roo            RRRR                     R*", // 29
                "RRRRRR*Roo                                     R*", // 30
                "RRRRRR*Ro88ooo                 RRR       ooooooR*", // 31
                "RRRRRR*Rooo9oo      t          RRR       oooHooR*", // 32
                "RRRRRR*Ro9oooo                 RRR       ooooHoR*", // 33
                "RRRRRR*Rooooko                 RRR       olooooR*", // 34
                "RRRRRR*RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*", // 35
                "RRRRRR*******************************************", // 36
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 37
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR", // 38
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"  // 39
            };

            // 44 waves, or 60 on the harder settings; waveAttrs needs one slot per wave before
            // base.Initialise.
            totalNumberOfWaves = DifficultyAdjust_WaveNo();
            // Zero-based index of the last wave, so 43 for 44 waves and 59 for 60.
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            base.Initialise(levelExternal);

            // DoTreasure numbers the treasure locations from this counter, so it starts at zero.
            countTreasure = 0;
            DoTreasure();

            // North cove to the south home, south cove to the north home: the two routes cross the
            // middle of the island.
            GentlemanStart.Add(new GridCoord(9, 8));
            GentlemanHome.Add(new GridCoord(45, 33));

            GentlemanStart.Add(new GridCoord(9, 33));
            GentlemanHome.Add(new GridCoord(45, 8));

            // DifficultyAdjust_Reward receives 1 as the unscaled value, and its result is passed
            // on to TwoStartTwoHome.
            float rewardScaler = 1;
            rewardScaler = DifficultyAdjust_Reward(rewardScaler);
            money = DifficultyAdjust_Money(money);

            // For 44 waves this holds " of 44"; it goes to TwoStartTwoHome along with the wave
            // counter.
            string suffix = " of " + totalNumberOfWaves.ToString();
            // Passed by ref, so TwoStartTwoHome can advance them.
            int wave = 1;
            int healthIndex = 0;

            // Nimare and Hardxx hold 60 entries for the 60-wave settings, Normal and Easyxx 44.
            enemyHealthNimare = new int[]
            {
                134, 157, 170, 116, 206, 224, 546, 1997, 404, 449,
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449,
                1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749,
                6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999,
                15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 22499, 22499,
                22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499, 140000,
            };

            // Normal matches Hardxx for the first 18 entries and departs at the 19th, 1100 against
            // 1324.
            enemyHealthNormal = new int[]
            {
                134, 157, 170, 116, 206, 224, 546, 1997, 404, 449,
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1100, 1300,
                1500, 1200, 1500, 4000, 2624, 2149, 1600, 2000, 3000, 2000,
                4000, 15000, 5299, 5749, 6649, 7499, 7499, 6000, 12249, 100000,
                10000, 130000, 12000, 150000,
            };

            enemyHealthHardxx = new int[]
            {
                134, 157, 170, 116, 206, 224, 546, 1997, 404, 449,
                337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449,
                1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749,
                6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999,
                15749, 224999, 22499, 337499, 22499, 22499, 22499, 22499, 22499, 22499,
                22499, 22499, 110000, 22499, 22499, 22499, 22499, 22499, 22499, 140000,
            };

            // Far lower all through, for instance 60 against 134 for the first entry.
            enemyHealthEasyxx = new int[]
            {
                60, 70, 70, 50, 80, 50, 90, 450, 120, 130,
                120, 120, 150, 120, 160, 1000, 200, 210, 140, 180,
                210, 170, 200, 1200, 300, 310, 200, 230, 350, 200,
                250, 3000, 500, 510, 400, 450, 500, 350, 500, 4000,
                400, 4500, 400, 5000,
            };

            // Called only after all four tables have been assigned.
            enemyHealth = DifficultyAdjust_EnemyHealth();

            TwoStartTwoHome(rewardScaler, suffix, ref wave, ref healthIndex);

            // Runs after TwoStartTwoHome, as the last step before the cannon pool is set.
            CreateRandomSpawnGridCoordArray();
            CannonPoolNumber = 5;
        }

        /// <summary>
        /// A treasure location's place in TreasureLocations (t, u, v, ...) fixes what it gives. A
        /// location with X of 0 is a letter missing from the map and gives nothing.
        /// </summary>
        private void DoTreasure()
        {
            // countTreasure was reset just before this call, so the first location gives case 1:
            // with t, u and v in that order, t gives 20 money, u 3 lives and v an EnemyDie
            // treasure of amount 5.
            foreach (GridCoord coord in TreasureLocations)
            {
                countTreasure++;
                // Only counts 1 to 3 have a case, so a fourth or later location is passed over and
                // gives no treasure.
                switch (countTreasure)
                {
                    case 1:
                        // The counter has already moved on when X is 0, so a missing first letter
                        // still leaves the second and third locations their own rewards.
                        if (coord.X != 0) treasures.Add(new Treasure(gameplayScreen) { location = coord, treasureType = TreasureType.Money, treasureAmount = 20 });
                        break;

                    case 2:
                        if (coord.X != 0) treasures.Add(new Treasure(gameplayScreen) { location = coord, treasureType = TreasureType.Lives, treasureAmount = 3 });
                        break;

                    case 3:
                        if (coord.X != 0) treasures.Add(new Treasure(gameplayScreen) { location = coord, treasureType = TreasureType.EnemyDie, treasureAmount = 5 });
                        break;
                }
            }
        }
    }
}
