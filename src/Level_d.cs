/*
 * Sets up the tutorial level. The static title and blurb feed the level menu, and Initialise fills
 * in the map, money, waves and treasure for play. Initialise sets money, the text map and the wave
 * array before it calls base.Initialise. After that call it starts the tutorial script, places
 * treasure, and adds one start point, one home point and three waves. DoTreasure gives out fixed
 * rewards according to the order in which treasure locations are listed.
 */
namespace HornSwaggerRTS
{
    internal class Level_d : Levels
    {
        /// <summary>
        /// Static, so the menu can read it without a level instance; it stays empty until
        /// InitialiseForMenu runs.
        /// </summary>
        public static string title;
        public static string[] blurb = new string[4];

        public Level_d(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        /// <summary>
        /// Fills the static title and the four blurb lines; the last line holds an embedded
        /// newline, so it draws as two lines.
        /// </summary>
        public static void InitialiseForMenu()
        {
            title = "Tutorial";
            blurb[0] = "An introduction to the enchanting";
            blurb[1] = "world of Horn Swaggle Islands, ";
            blurb[2] = "where you will learn how to get ";
            blurb[3] = "the most out of your island's \nresources.";
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_d;
            cursorStartPosition = new GridCoord(43, 23);
            money = 300;
            startMessageCoord = new GridCoord(14, 18);

            // The base amount of 300 goes through the difficulty adjustment, so the starting money
            // the player gets may differ from it.
            money = DifficultyAdjust_Money(money);

            clueOnFail[0] = "Tutorial mode isn't possible to fail!";
            clueOnFail[1] = "How did you manage that, pray tell?";

#pragma warning disable 219

            // Each constant is one row of the map text. Their order in the array assigned to
            // mazeGrid_Text decides where each row goes, not their names.
            const string sx = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string st = @"RRRRRRRRRRR************************************RR";
            const string sv = @"RRRRRRRRRRR*WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWW*RR";
            const string sw = @"RRRRRR******WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWW*RR";
            const string s0 = @"RRRRRR*WWoooWWWWWWWWWWWWWWWWWWWWWWWWWW    WWWW*RR";
            //              *012345678901234567890123456789012345678901234567890*
            const string s1 = @"RRRRRR*WWoooWWWWWWWWWWWWWWWWWWWWWWWWW      WWW*RR";
            const string s2 = @"RRRRRR*WoooWWWWWWWWWWWWWWWWWWWWWWWWW        WW*RR";
            const string s3 = @"RRRRRR*WoooWWWWWWWWWWWWWWWWWW    WWW        WW*RR";
            const string s4 = @"RRRRRR*WoooWWWWWWWWWWW                     WWW*RR";
            const string s5 = @"RRRRRR*WooooWWWWWWW                       WWWW*RR";
            const string s6 = @"RRRRRR*WWWooWWWWW                           WW*RR";
            const string s7 = @"RRRRRR*WWWooWWWW                             W*RR";
            const string s8 = @"RRRRRR*WWWooWWWW                          t  W*RR";
            const string s9 = @"RRRRRR*WWWooWWWW                             W*RR";
            const string sA = @"RRRRRR*WooooWWWWW                           WW*RR";
            const string sB = @"RRRRRR*WookoooWWWWW                       WWWW*RR";
            const string sC = @"RRRRRR*WWWooSSoWWWWWW                  WWWWWWW*RR";
            const string sD = @"RRRRRR*WWWWWoooWWW           WWWWWWWWWWWWWWWWW*RR";
            const string sE = @"RRRRRR*WWWWWW                WWWWWWWWWWWWWWWWW*RR";
            const string sF = @"RRRRRR*WWWWWW                  WWWWWWWWWWWWWWW*RR";
            const string sG = @"RRRRRR*WWWWW                    WWWWWWWWWWWWWW*RR";
            const string sH = @"RRRRRR*WWWW                      WWWWWWWWWWWWW*RR";
            const string sI = @"RRRRRR*WWWW                      WWWWWWWWWWWWW*RR";
            const string sJ = @"RRRRRR*WWWW                      WWWWWWWWWWWWW*RR";
            const string sK = @"RRRRRR*WWWW                      WWWWWWWWWWWWW*RR";
            const string sL = @"RRRRRR*WWWWW                    WWWWWWWWWWWWWW*RR";
            const string sM = @"RRRRRR*WWWWWW                   WWWWWWWWWWWWWW*RR";
            const string sN = @"RRRRRR*WWWWWWWW                  oooWWWWWWWWWW*RR";
            const string sO = @"RRRRRR*WWWWWWWWWW          WWW   lHH-oWWWWWWWW*RR";
            const string sP = @"RRRRRR*WWWWWWWWWWWWWWWWWWWWWWWWWWWoooooooooWWW*RR";
            const string sQ = @"RRRRRR*WWWWWWWWW    WWWWWWWWWWWWWWWooooooooooW*RR";
            const string sR = @"RRRRRR*WWWWWWWWW    WWWWWWWWWWWWWWWWWWWWWWoooo*RR";
            const string sS = @"RRRRRR*WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWoooo*RR";
            const string sT = @"RRRRRR*WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWooo*RR";
            const string sU = @"RRRRRR*****************************************RR";
            const string su = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string s6a = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";
            const string s6b = @"RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR";

            // Forty rows in all: sx three times at the top, and su, s6a and s6b at the bottom.
            mazeGrid_Text = (new string[] {
                        sx,sx,sx ,st ,sv ,sw, s0, s1, s2, s3 ,
                        s4,s5,s6 ,s7 ,s8 ,s9, sA, sB, sC, sD ,
                        sE,sF,sG ,sH ,sI ,sJ, sK, sL, sM, sN ,
                        sO,sP,sQ ,sR ,sS ,sT, sU, su, s6a,s6b
            });
            // Three waves, so waveCounterMaximum is 2, the zero-based index of the last wave.
            // waveAttrs gets one slot per wave before base.Initialise and the AddWave calls run.
            totalNumberOfWaves = 3;
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];
            // Runs after the map text, money and wave array are set, and before the tutorial
            // script, treasure and waves below.
            base.Initialise(levelExternal);

            ScriptFileManager.Playback_Tutorial();

            // countTreasure must be zero so that the first listed treasure location maps to case 1
            // in DoTreasure.
            countTreasure = 0;
            DoTreasure();

            //Level specific
            GentlemanStart.Add(new GridCoord(12, 18));
            // One start point and one home point, each at index 0 of its list.
            GentlemanHome.Add(new GridCoord(35, 30));

            float rewardMul = 1.0f;
            rewardMul = DifficultyAdjust_Reward(rewardMul);
            // With waveMoney at 1, the money arguments below are 1, 10 and 15 for the three waves;
            // the cast to int would drop any fraction.
            float waveMoney = 1;

            // Wave numbers start at 1, and the string argument labels each wave as "n of 3".
            AddWave(1, "1 of 3", SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 30, ActorTypeID.Enemy1, 20, 22, 2, 1.0f, (int)(1 * waveMoney), 1, false);
            AddWave(2, "2 of 3", SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 30, ActorTypeID.Enemy1, 20, 21, 2, 1.0f, (int)(10 * waveMoney), 1, false);
            // The third wave differs from the first two in three numeric arguments: 25 instead of
            // 22 or 21, 1 instead of 2, and 0.2 instead of 1.0.
            AddWave(3, "3 of 3", SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 30, ActorTypeID.Enemy1, 20, 25, 1, 0.2f, (int)(15 * waveMoney), 1, false);

            // Runs once the start point, home point and all three waves have been added.
            CreateRandomSpawnGridCoordArray();

            // This level sets a pool number of 80, against 5 in the river level.
            CannonPoolNumber = 80;
        }

        /// <summary>
        /// Walks TreasureLocations in order and gives the first seven locations fixed rewards:
        /// money of 10, 5, 6, 7 and 8, an EnemyDie treasure of 9, then money of 10. A location
        /// whose X is 0 still uses up its slot but gets no treasure. Any location after the seventh
        /// is counted but matches no case.
        /// </summary>
        private void DoTreasure()
        {
            foreach(GridCoord gc in TreasureLocations)
            {
                // The count goes up before the switch, so it starts at 1 and also counts skipped
                // locations. For example, if the second location has X 0, the third location still
                // gets the amount 6.
                countTreasure++;
                
                switch(countTreasure)
                {
                    case 1:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 10
                            });
                        break;
                    case 2:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 5
                            });
                        break;
                    case 3:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 6
                            });
                        break;
                    case 4:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 7
                            });
                        break;
                    case 5:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.Money,
                                treasureAmount = 8
                            });
                        break;
                    // The sixth slot is the only one with EnemyDie instead of Money.
                    case 6:
                        if(gc.X != 0)
                            treasures.Add(new Treasure(gameplayScreen)
                            {
                                location = gc,
                                treasureType = TreasureType.EnemyDie,
                                treasureAmount = 9
                            });
                        break;
                    case 7:
                        if(gc.X != 0)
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
