/*
 * Configures the Skull Island level: menu title and blurb, starting money, cursor and message
 * positions, maze layout, per-difficulty enemy health tables, treasure drops, one gentleman
 * start/home pair and a cannon pool size. Initialise first fills the fields that base.Initialise
 * uses and then calls it. After that call it adds treasures and the gentleman route, picks a
 * health table, and runs OneStartOneHome before the random spawn coordinates are created. Money,
 * wave count, reward and health all pass through DifficultyAdjust_ helpers, so the numbers written
 * here are the baseline before that adjustment. WaveManager later reads waveAttrs,
 * waveCounterMaximum, the gentleman lists, CannonPoolNumber and clueOnFail.
 */
#region Using Statements
using System.Linq;
using System.Xml.Serialization;
 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion
namespace HornSwaggerRTS
{
    /// <summary>
    /// Each Initialise call overwrites the level fields it sets, but it adds to the GentlemanStart,
    /// GentlemanHome and treasures lists rather than replacing them.
    /// </summary>
    class Level_h : Levels
    {
        /// <summary>
        /// Static, so the menu can show this text without a level instance; InitialiseForMenu fills
        /// all four slots.
        /// </summary>
        public static string[] blurb = new string[4];
        public static string title;


        /// <summary>
        /// The gameplayScreen kept by the base class is the one DoTreasure passes to each Treasure
        /// it creates.
        /// </summary>
        public Level_h(GameplayScreen gameplayScreen) : base(gameplayScreen)
        {}

        /// <summary>
        /// Must run before the menu reads title or blurb, because the title stays unset and the
        /// blurb slots stay null until this runs.
        /// </summary>
        public static void InitialiseForMenu()
        {
            Level_h.title = "Skull Island";

            blurb[0] = @"Pirates have left an indelible air to";
            blurb[1] = @"this island.  Enemies pour up from";
            blurb[2] = @"the south, but you have money ";
            // Unlike the verbatim lines above, this is a normal string literal, so the \n becomes
            // a real line break inside the fourth blurb line.
            blurb[3] = "enough to stop them.  Can it\nbe that easy?";
            
        }
        /// <summary>
        /// levelExternal is only forwarded to base.Initialise. Money, positions, clues, maze text
        /// and the waveAttrs array are set before that call; treasures and the gentleman route are
        /// added after it. The health table is chosen before OneStartOneHome runs.
        /// </summary>
        public override void Initialise(int levelExternal)
        {

            background = TextureID.backgroundLevel_h;
            cursorStartPosition = new GridCoord(27, 9);
            // This is the baseline amount that DifficultyAdjust_Money starts from; the next
            // assignment replaces it with the adjusted value.
            money = 250;

            startMessageCoord = new GridCoord(27, 31);

            money = DifficultyAdjust_Money(money);

            // These lines are shown by LevelFailedScreen, which WaveManager opens with this whole
            // clueOnFail array when Lives drops below 0.
            clueOnFail[0] = "Try using the center eye sockets for your";
            clueOnFail[1] = "turrets & use a Jolly Roger. And construct\n a long winding maze around the sockets.";

            // Maze layout text, assigned before base.Initialise so that the call sees this level's
            // layout rather than one left from an earlier level.
            mazeGrid_Text = new string[]{"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                                         "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                                         "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                                         "RRRRRR*******************************************",
                                         "RRRRRR***************             ***************",
                                         "RRRRRR************                   ************",
                                         "RRRRRR*RRRRRRRRR                      RRRRRRRRR**",
                                         "RRRRRR*RRRRRRRR                         RRRRRRR**",
                                         "RRRRRR*RRRRRRR                          RRRRRRR**",
                                         "RRRRRR*RRRRRRR      RRRR                 RRRRRR**",
                                         "RRRRRR*RRRRRR      RR  RR       RRRR     RRRRRR**",
                                         "RRRRRR*RRRRRR           R      RRRRRR     RRRRR**",
                                         "RRRRRR*RRRRRR    R      RR    RR          RRRRR**",
                                         "RRRRRR*RRRRlR    R       R    R      R    RRRRR**",
                                         "RRRRRR*RRRRR     R       R   RR      R     RRRR**",
                                         "RRRRRR*RRH       R       R   RR      RR    RRRR**",
                                         "RRRRRR*RRRRR     R      RR    R      RR    RRRR**",
                                         "RRRRRR*RRRRRR    RR    RR     R      R    RRRRR**",
                                         "RRRRRR*RRRRRR     RRRRRR  RRR  R    RR    RRRRR**",
                                         "RRRRRR*RRRRRR            RRRR   RRRRR     RRRRR**",
                                         "RRRRRR*RRRRRR            R  RR           RRRRRR**",
                                         "RRRRRR*RRRRRRR           R   R           RRRRRR**",
                                         "RRRRRR*RRRRRRRR          R   R          RRRRRRR**",
                                         "RRRRRR*RRRRRRRR          R RRR          RRRRRRR**",
                                         "RRRRRR*RRRRRRRR            RRR          RRRRRRR**",
                                         "RRRRRR*RRRRRRRRR                       RRRRRRRR**",
                                         "RRRRRR*RRRRRRRRR                     RRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRR  RRR   RRRR    RRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRRRoR   RRRR   RRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRRooR   RooR  RRRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRoooR   RooR  RoRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRoSoR   RkoR  RoRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRoooR RRRooRR RoRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRRooooooooooooooRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRRooSooo22oooSoRRRRRRRRRRRRRR**",
                                         "RRRRRR*RRRRRRRRRRRRRRooooS22oooooRRRRRRRRRRRRRR**",
                                         "RRRRRR****************---------******************",
                                         "RRRRRRRRRRRRRRRRRRRRR***********RRRRRRRRRRRRRRRRR",
                                         "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                                         "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"
                                        };
         
            // The wave count depends on difficulty, and waveAttrs is sized from it here so the
            // array exists with that length before base.Initialise runs.
            totalNumberOfWaves = DifficultyAdjust_WaveNo();
            // Index of the last wave: with 44 waves it is 43. WaveManager treats WaveCounter >=
            // this value as the final wave and shows this value plus 1 as the total.
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            base.Initialise(levelExternal); // this contains the createMaze bool, Enemy & Wave drop & SetTowerTextureID & start pos and home pos

            // Reset just before DoTreasure, which numbers locations from 1 upward with this
            // counter. Without the reset, a second Initialise would start every location past case
            // 7, and no treasure would be added.
            countTreasure = 0;
            DoTreasure();
            // Added after base.Initialise. WaveManager.Initialise spawns one gentleman per
            // GentlemanHome entry and pairs it with the GentlemanStart entry at the same index, so
            // the two lists must grow together.
            GentlemanStart.Add(new GridCoord(26, 33));
            GentlemanHome.Add(new GridCoord(10, 15));
            // Both counters are passed by reference to OneStartOneHome, so any change it makes is
            // visible here afterwards; nothing later in this method reads them.
            int healthFactors_ctr = 1;
            int enemyHealth_ctr = 0;
            float rewardFactor = 1.0f;
            // 1.0 is the neutral baseline that the difficulty helper returns a value from before
            // it reaches OneStartOneHome.
            rewardFactor = DifficultyAdjust_Reward(rewardFactor);

            // Suffix for wave labels, for example " of 44" when there are 44 waves.
            string waveStringFromLtoH = " of " + totalNumberOfWaves;

            // Health table with 60 entries, the same length as enemyHealthHardxx; the normal and
            // easy tables have 44. Its first 18 entries match the normal and hard tables exactly.
            enemyHealthNimare = new int[] {
                                            134,//wave 1
                                            157,//wave 2
                                            170,//wave 3
                                            116,//wave 4
                                            206,//wave 5
                                            224,//wave 6
                                            546,//wave 7
                                            1997,//wave 8
                                            404,//wave 9
                                            449,//wave 10
                                            337,//wave 11
                                            557,//wave 12
                                            404,//wave 13
                                            488,//wave 14
                                            528,//wave 15
                                            6749,
                                            1324,
                                            1549,
                                            1324,
                                            1449,
                                            1662,
                                            1762,
                                            2599,
                                            10499,
                                            3624,
                                            3149,
                                            3500,
                                            4900,
                                            6649,
                                            6749,
                                            6999,
                                            22749,
                                            6299,
                                            6749,
                                            7649,
                                            13499,
                                            13499,
                                            10000,
                                            20249,
                                            179999,
                                            15749,
                                            224999,
                                            22499,
                                            337499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            95000,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            110000
                                            };

            // Has 44 entries. Entries 19 to 43 (counting from 1) are each lower than the same
            // entry in both 60-entry tables; for example, entry 40 is 100000 against 179999 and
            // 130000. Entry 44 equals the hard table's 150000.
            enemyHealthNormal = new int[] {
                                            134,//wave 1
                                            157,//wave 2
                                            170,//wave 3
                                            116,//wave 4
                                            206,//wave 5
                                            224,//wave 6
                                            546,//wave 7
                                            1997,//wave 8
                                            404,//wave 9
                                            449,//wave 10
                                            337,//wave 11
                                            557,//wave 12
                                            404,//wave 13
                                            488,//wave 14
                                            528,//wave 15
                                            6749,
                                            1324,
                                            1549,
                                            1100,
                                            1300,
                                            1500,
                                            1200,
                                            1500,
                                            4000,
                                            2624,
                                            2149,
                                            1600,
                                            2000,
                                            3000,
                                            2000,
                                            4000,
                                            15000,
                                            5299,
                                            5749,
                                            6649,
                                            7499,
                                            7499,
                                            6000,
                                            12249,
                                            100000,
                                            10000,
                                            130000,
                                            12000,
                                            150000
                                            };
            // Identical to enemyHealthNimare apart from entries 24, 40, 42 and 44 (counting from
            // 1), which are lower here: 5000, 130000, 150000 and 150000.
            enemyHealthHardxx = new int[] {
                                            134,//wave 1
                                            157,//wave 2
                                            170,//wave 3
                                            116,//wave 4
                                            206,//wave 5
                                            224,//wave 6
                                            546,//wave 7
                                            1997,//wave 8
                                            404,//wave 9
                                            449,//wave 10
                                            337,//wave 11
                                            557,//wave 12
                                            404,//wave 13
                                            488,//wave 14
                                            528,//wave 15
                                            6749,
                                            1324,
                                            1549,
                                            1324,
                                            1449,
                                            1662,
                                            1762,
                                            2599,
                                            5000,
                                            3624,
                                            3149,
                                            3500,
                                            4900,
                                            6649,
                                            6749,
                                            6999,
                                            22749,
                                            6299,
                                            6749,
                                            7649,
                                            13499,
                                            13499,
                                            10000,
                                            20249,
                                            130000,
                                            15749,
                                            150000,
                                            22499,
                                            150000,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            95000,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            22499,
                                            110000
                                            };
            // The lowest table: 44 entries, each below the normal table at the same position; for
            // example, 60 against 134 for the first wave and 5000 against 150000 for the last.
            enemyHealthEasyxx = new int[] { 
                                            60,//wave 1
                                            70,//wave 2
                                            70,//wave 3
                                            50,//wave 4
                                            80,//wave 5
                                            50,//wave 6
                                            90,//wave 7
                                            450,//wave 8
                                            120,//wave 9
                                            130,//wave 10
                                            120,//wave 11
                                            120,//wave 12
                                            150,//wave 13
                                            120,//wave 14
                                            160,//wave 15
                                            1000,//wave 16
                                            200,//wave 17
                                            210,//wave 18
                                            140,//wave 19
                                            180,//wave 20
                                            210,
                                            170,
                                            200,
                                            1200,
                                            300,
                                            310,
                                            200,
                                            230,
                                            350,
                                            200,
                                            250,
                                            3000,
                                            500,
                                            510,
                                            400,
                                            450,
                                            500,
                                            350,
                                            500,
                                            4000,
                                            400,
                                            4500,
                                            400,
                                            5000
                                         };

            // The difficulty helper runs only after all four tables are assigned, so it can draw
            // on any of them, and its result is in enemyHealth before OneStartOneHome runs.
            enemyHealth = DifficultyAdjust_EnemyHealth();

            // Wave setup runs here, after waveAttrs was sized and enemyHealth set; the two
            // counters come back updated through ref.
            OneStartOneHome(rewardFactor, waveStringFromLtoH, ref healthFactors_ctr, ref enemyHealth_ctr);

            // Runs after the waves are set up. WaveManager reads one start and one home coordinate
            // per wave and per enemy from randomStartGridCoordForEachWaveEnemy and
            // randomHomeGridCoordForEachWaveEnemy.
            CreateRandomSpawnGridCoordArray();

            // Set last, after base.Initialise, so this value is the one WaveManager.Initialise
            // copies into gameLogic.CannonPoolNumber.
            CannonPoolNumber = 5;
        } // Init()

        /// <summary>
        /// Walks TreasureLocations in order and gives the Nth location a fixed reward. Locations 1
        /// to 5 and 7 give Money of 4, 5, 6, 7 and 10; location 6 gives EnemyDie with amount 9. A
        /// location whose X is 0 gets nothing but still uses up its number: if the second location
        /// has X 0, the third still gets 6. Locations after the seventh match no case and add
        /// nothing.
        /// </summary>
        void DoTreasure()
        {
            foreach (GridCoord location in TreasureLocations)
            {
                countTreasure++;
                switch (countTreasure)
                {
                    case 1:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 4 });
                        break;
                    case 2:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 5 });
                        break;
                    case 3:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 6 });
                        break;
                    case 4:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 7 });
                        break;
                    case 5:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 8 });
                        break;
                    case 6:
                        // The one non-money treasure; the amounts still rise by one across all
                        // seven cases, from 4 to 10.
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.EnemyDie, treasureAmount = 9 });
                        break;
                    case 7:
                        if (location.X != 0)
                            treasures.Add(new Treasure(gameplayScreen) { location = location, treasureType = TreasureType.Money, treasureAmount = 10 });
                        break;
                }//switch
            }//for
        }//DoTreasure()

    } // Level_h
}//namespace
