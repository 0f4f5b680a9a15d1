/*
 * Sets up one island level. Its static menu text can be filled without an instance. Initialise
 * assigns the maze text and a sized waveAttrs array before calling base.Initialise, then seeds
 * treasure from TreasureLocations and records the Gentleman start and home cells. It next applies
 * the difficulty adjustments to rewards, money and enemy health, and registers 44 waves through
 * AddWave, each with a display label and a matching health entry. DoTreasure gives each of the
 * first seven treasure locations a fixed prize chosen by its position in the list.
 */
using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Fields and helpers used below without a declaration here, such as money, treasures,
    /// TreasureLocations, AddWave and the DifficultyAdjust methods, come from Levels or its bases.
    /// </summary>
    class Level_a : Levels
    {
        /// <summary>
        /// Static so the menu can show it before any Level_a is constructed; it stays null until
        /// InitialiseForMenu runs.
        /// </summary>
        public static string title;
        /// <summary>
        /// Four menu lines; InitialiseForMenu fills all four slots and leaves the last one empty.
        /// </summary>
        public static string[] blurb = new string[4];

        public Level_a(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        /// <summary>
        /// Rewrites the static title and blurb on every call, independent of any level instance and
        /// of Initialise.
        /// </summary>
        public static void InitialiseForMenu()
        {
            title = "Squared Island";
            blurb[0] = "A freak geological formation has ";
            blurb[1] = "left this island with a strange";
            blurb[2] = "squared air about it.";
            blurb[3] = "";
        }

        /// <summary>
        /// levelExternal is only passed on to base.Initialise; nothing else here reads it.
        /// </summary>
        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_a;

            // Column 30, row 15 of the maze rows below, counting from zero.
            cursorStartPosition = new GridCoord(30, 15);

            // Base starting money only; it is overwritten with its DifficultyAdjust_Money value
            // after base.Initialise.
            money = 230;
            startMessageCoord = new GridCoord(14, 10);

            // Only the first two fail clues are filled in here.
            clueOnFail[0] = "Try upgrading a few turrets a lot rather";
            clueOnFail[1] = "than a lot of turrets a little.";

            // Each string is one maze row, top row first, so the row index is the Y of a GridCoord
            // and the character index its X. For example, the start (11,6) used below lands on a
            // '-' cell in row 6.
            mazeGrid_Text = new String[]
            {
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",//  <---- y = 0
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRR*******************************************",
                "RRRRRR*******************************************",
                "RRRRRR*******************************************",//5
                "RRRRRR*R-S-----RRRRRRRRRRRRRR----R***************",
                "RRRRRR*R===-S-----S---------------**RRRRRRRRRRRR*",
                "RRRRRR*R9-==22-------------oooooooo*RRRRRRRRRRRR*",
                "RRRRRR*R--k=22SR***********ooooRooo***********RR*",
                "RRRRRR*R--8====R*RRRRRRRRRR        RRRRRRRRRR*RR*",//10
                "RRRRRR*R-888--9R*R                          R*RR*",
                "RRRRRR*RRR-9--RR*R                          R*RR*",
                "RRRRRR*RRR----RR*R                          R*RR*",
                "RRRRRR*RRR----RR*R                          R*RR*",
                "RRRRRR*RRR-9--RR*R                          R*RR*",//15
                "RRRRRR*RRR----RR*R                          R*RR*",
                "RRRRRR*RRR----RR*R                          R*RR*",
                "RRRRRR*RRR----***R                          R****",
                "RRRRRR*RRR---Rooo                            ooo*",
                "RRRRRR*RRR--R-ooo                            l7o*",//20
                "RRRRRR*RRR----ooo                            ooo*",
                "RRRRRR*RRR----ooo                            7oo*",
                "RRRRRR*RRR----ooo                            oo7*",
                "RRRRRR*RRR----ooo                            ooo*",
                "RRRRRR*RRRRRR****R                          R****",//25
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*R                          R*RR*",//30
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*R                          R*RR*",
                "RRRRRR*RRRRRRRRR*RRRRRRRRRR       RRRRRRRRRRR*RR*",
                "RRRRRR*RRRRRRRRR***********ooooooo************RR*",
                "RRRRRR*RRRRRRRRRRRRRRRRRRR*oHlHoHo*RRRRRRRRRRRRR*",//35
                "RRRRRR*******************************************",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*R",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",//<---- y = 39
            };

            // Must match the number of AddWave calls below: there are 44, and k runs from 0 to 43
            // into enemyHealth.
            totalNumberOfWaves = 44;
            // The highest zero-based wave index, 43.
            waveCounterMaximum = totalNumberOfWaves - 1;
            // Sized and assigned before base.Initialise, together with mazeGrid_Text, so both are
            // already in place when the base setup runs.
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            base.Initialise(levelExternal);

            // DoTreasure numbers locations by incrementing countTreasure, so it must start at 0
            // for the first location to reach case 1.
            countTreasure = 0;
            // Runs after base.Initialise and reads TreasureLocations as they stand at that point.
            DoTreasure();

            // GentlemanStart and GentlemanHome are appended in step, so index 0 of each holds
            // (11,6) and (30,35), and index 1 holds (12,11) and (47,22).
            GentlemanStart.Add(new GridCoord(11, 6));
            GentlemanHome.Add(new GridCoord(30, 35));

            GentlemanStart.Add(new GridCoord(12, 11));
            GentlemanHome.Add(new GridCoord(47, 22));

            // Starts from a factor of 1 and is replaced by whatever DifficultyAdjust_Reward
            // returns for it; only the boss waves below use it.
            float itemExtra = 1f;
            itemExtra = DifficultyAdjust_Reward(itemExtra);
            // Overwrites the 230 set above with its difficulty-adjusted value.
            money = DifficultyAdjust_Money(money);

            // Suffix for wave labels: with 44 waves, j + of gives "1 of 44", "2 of 44" and so on.
            string of = " of " + totalNumberOfWaves;
            // j is the one-based wave number used in labels and as the first AddWave argument, and
            // k is the zero-based index into enemyHealth. Both advance together after every
            // AddWave, so k always equals j - 1.
            int j = 1;
            int k = 0;

            // Per-wave health tables with one entry per wave in AddWave order. Every table needs
            // 44 entries because k reaches 43. The much larger values at indexes 7, 15, 23, 31,
            // 39, 41 and 43 line up with the seven boss waves.
            enemyHealthNimare = new int[] { 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499 };
            // Shares its first 18 entries with the Nimare and Hardxx tables and uses lower values
            // from wave 19 on; for example, index 18 holds 1100 here against 1324 in those tables.
            enemyHealthNormal = new int[] { 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 6749, 1324, 1549, 1100, 1300, 1500, 1200, 1500, 4000, 2624, 2149, 1600, 2000, 3000, 2000, 4000, 15000, 5299, 5749, 6649, 7499, 7499, 6000, 12249, 100000, 10000, 130000, 12000, 150000 };
            enemyHealthHardxx = new int[] { 134, 157, 170, 116, 206, 224, 546, 1997, 404, 449, 337, 557, 404, 488, 528, 6749, 1324, 1549, 1324, 1449, 1662, 1762, 2599, 10499, 3624, 3149, 3500, 4900, 6649, 6749, 6999, 22749, 6299, 6749, 7649, 13499, 13499, 10000, 20249, 179999, 15749, 224999, 22499, 337499 };
            // Lower throughout; for example, the first boss wave at index 7 has 450 here against
            // 1997 in the other tables.
            enemyHealthEasyxx = new int[] { 60, 70, 70, 50, 80, 50, 90, 450, 120, 130, 120, 120, 150, 120, 160, 1000, 200, 210, 140, 180, 210, 170, 200, 1200, 300, 310, 200, 230, 350, 200, 250, 3000, 500, 510, 400, 450, 500, 350, 500, 4000, 400, 4500, 400, 5000 };

            // Every AddWave below reads enemyHealth[k], so the array returned here must hold at
            // least 44 entries or the later waves index past its end.
            enemyHealth = DifficultyAdjust_EnemyHealth();

            // First wave: label "1 of 44" and enemyHealth[0], which is 134 in the normal table and
            // 60 in the easy one.
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 37, ActorTypeID.Enemy1, 20, 20, 3, 2f, enemyHealth[k], 1, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy2, 19, 20, 4, 2f, enemyHealth[k], 1, false);
            j++;
            k++;
            // Enemy3 waves pass 34 to 41 in the slot where the other waves pass 20.
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy3, 16, 34, 3, 2.5f, enemyHealth[k], 2, false);
            j++;
            k++;
            // Enemy4 waves pass Digit2 and Digit8, like the boss waves, where the other regular
            // waves pass SymbolStart and Digit9. They also pass 0.1 where the others pass 2 to 3.
            AddWave(j, j + of, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy4, 22, 20, 5, 0.1f, enemyHealth[k], 1, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy5, 25, 20, 3, 2f, enemyHealth[k], 1, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy6, 28, 20, 4, 3f, enemyHealth[k], 1, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy7, 12, 18, 3, 3f, enemyHealth[k], 4, false);
            j++;
            k++;

            // Boss waves replace the "j of 44" label with fixed padded text but still advance j
            // and k, so the wave number and health index stay aligned. The second-to-last argument
            // is scaled by itemExtra and truncated by the int cast: it is 50 with a factor of 1
            // and 75 with a factor of 1.5.
            AddWave(j, "BOSS  ONE            ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss2, 2, 20, 1, 0f, enemyHealth[k], (int)(50 * itemExtra), false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy1, 22, 20, 4, 2f, enemyHealth[k], 2, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy2, 22, 20, 4, 2f, enemyHealth[k], 2, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy3, 22, 41, 3, 2f, enemyHealth[k], 3, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy4, 22, 20, 4, 0.1f, enemyHealth[k], 2, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy5, 22, 20, 4, 2f, enemyHealth[k], 2, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy6, 30, 20, 4, 3f, enemyHealth[k], 2, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 85, ActorTypeID.Enemy7, 16, 20, 2, 3f, enemyHealth[k], 4, false);
            j++;
            k++;

            AddWave(j, "BOSS TWO             ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss3, 2, 20, 1, 0f, enemyHealth[k], (int)(100 * itemExtra), false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy1, 25, 20, 4, 2f, enemyHealth[k], 3, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57, ActorTypeID.Enemy2, 25, 20, 4, 2f, enemyHealth[k], 3, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[k], 4, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[k], 3, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy5, 25, 20, 4, 2f, enemyHealth[k], 3, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy6, 35, 20, 4, 3f, enemyHealth[k], 3, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy7, 22, 20, 2, 3f, enemyHealth[k], 6, false);
            j++;
            k++;

            // This boss wave passes 40 where the other boss waves pass 20.
            AddWave(j, "BOSS THREE            ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss4, 2, 40, 1, 0f, enemyHealth[k], (int)(100 * itemExtra), false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy1, 25, 20, 4, 2f, enemyHealth[k], 4, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy2, 25, 20, 4, 2f, enemyHealth[k], 4, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[k], 6, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[k], 4, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy5, 25, 20, 4, 2f, enemyHealth[k], 4, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy6, 45, 20, 4, 3f, enemyHealth[k], 5, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy7, 25, 20, 2, 3f, enemyHealth[k], 8, false);
            j++;
            k++;

            // This boss passes 6 where the other boss waves pass 2, with a multiplier of 30 on
            // itemExtra.
            AddWave(j, "BOSS FOUR            ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss5, 6, 20, 1, 0f, enemyHealth[k], (int)(30 * itemExtra), false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy1, 25, 20, 4, 2f, enemyHealth[k], 5, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy2, 25, 20, 4, 2f, enemyHealth[k], 5, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[k], 6, false);
            j++;
            k++;
            AddWave(j, j + of, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[k], 5, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy5, 25, 20, 4, 2f, enemyHealth[k], 5, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47, ActorTypeID.Enemy6, 45, 20, 4, 3f, enemyHealth[k], 5, false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy7, 25, 20, 2, 3f, enemyHealth[k], 8, false);
            j++;
            k++;

            // BIG BOSS and SUPER BOSS both use ActorTypeID.Boss7, reading health from indexes 39
            // and 41.
            AddWave(j, "BIG BOSS             ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss7, 2, 20, 1, 0f, enemyHealth[k], (int)(50 * itemExtra), false);
            j++;
            k++;

            // Regular waves from here on pass 1 where the earlier ones pass 2 to 3.
            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy1, 60, 20, 4, 1f, enemyHealth[k], 8, false);
            j++;
            k++;

            AddWave(j, "SUPER BOSS           ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss7, 2, 20, 1, 0f, enemyHealth[k], (int)(10 * itemExtra), false);
            j++;
            k++;

            AddWave(j, j + of, SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Enemy2, 99, 20, 4, 1f, enemyHealth[k], 9, false);
            j++;
            k++;

            // With a multiplier of 1, the int cast truncates any itemExtra below 1 to 0; for
            // example, 0.9 gives (int)0.9 = 0.
            AddWave(j, "Here's Johnny        ", SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60, ActorTypeID.Boss8, 2, 20, 1, 0f, enemyHealth[k], (int)(1 * itemExtra), false);
            j++;
            k++;


            // Called once the maze, the base setup and all 44 waves are in place.
            CreateRandomSpawnGridCoordArray();

            CannonPoolNumber = 5;

        }

        /// <summary>
        /// Assigns a prize to each entry of TreasureLocations by its position in the list.
        /// Positions 1 to 5 give Money of 4 to 8, position 6 gives EnemyDie 9 and position 7 gives
        /// Money 10. Positions past 7 match no case and get nothing.
        /// </summary>
        private void DoTreasure()
        {
            foreach (GridCoord gc in TreasureLocations)
            {
                // Counts every location, including those skipped below, so a skipped location
                // still uses up its prize: if the second location has X 0, the third still
                // receives 6.
                countTreasure++;
                switch (countTreasure)
                {
                    case 1:
                        // A location whose X is 0 gets no treasure; every case repeats this check.
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 4 });
                        }
                        break;
                    case 2:
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 5 });
                        }
                        break;
                    case 3:
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 6 });
                        }
                        break;
                    case 4:
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 7 });
                        }
                        break;
                    case 5:
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 8 });
                        }
                        break;
                    case 6:
                        if (gc.X != 0)
                        {
                            // The only position that gives the EnemyDie type instead of Money.
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.EnemyDie, treasureAmount = 9 });
                        }
                        break;
                    case 7:
                        if (gc.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = gc, treasureType = TreasureType.Money, treasureAmount = 10 });
                        }
                        break;
                }
            }
        }
    }
}
