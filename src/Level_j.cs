/*
 * Sets up the Conch level. InitialiseForMenu fills the static title and blurb for the menu. The
 * Initialise override assigns the background, cursor and message coordinates, difficulty-adjusted
 * money, failure clues, the text maze, the wave count and the enemy health tables. It calls the
 * base Initialise only after the maze text, wave count and wave array are set, and adds treasures,
 * a gentleman route, the waves and random spawn points afterwards. DoTreasure walks
 * TreasureLocations in order and gives the nth location a fixed treasure type and amount.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    class Level_j : Levels
    {
        public Level_j(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }


        /// <summary>
        /// Four description lines, filled by InitialiseForMenu; they are static, so a menu can read
        /// them without constructing a level.
        /// </summary>
        public static string[] blurb = new string[4];


        /// <summary>
        /// Gives data needed for MazeSelectionMenuScreen
        /// </summary>
        public static string title;

        ///////////////////////////////
        /// <summary>
        /// Initialise(in other classes this is called LoadContent())
        /// </summary>
        public static void InitialiseForMenu()
        {
            //titles sorted
            title = "Conch";

            //blurb
            blurb[0] = "Ancient standing stones have left a";
            blurb[1] = "shape like the spiral of a nautilus ";
            blurb[2] = "shell. Can this be used to your ";
            blurb[3] = "advantage?";
        }

       
        //////////////////////////
        /// <summary>
        /// Initialise(in other classes this is called LoadContent())
        /// </summary>
        public override void Initialise(int levelExternal)
        {
            #region Initialise stuff that already exists
            background = TextureID.backgroundLevel_j;
            cursorStartPosition = new GridCoord(24, 18);

            // Base money, before the difficulty adjustment below.
            money = 250;


            //Marker start position - centred on tower (visually a kludge)
            startMessageCoord = new GridCoord(40, 31);
            #endregion

            #region Difficulty adjust
            // The base 250 goes through the difficulty adjustment and the result replaces it, so
            // money read after this line is the adjusted figure.
            this.money = this.DifficultyAdjust_Money(this.money);
            #endregion

            #region   CLUES

            clueOnFail[0] = "Try pressing the right joystick button";
            // The embedded \n splits this clue into two lines of text.
            clueOnFail[1] = "and carefully manage which turrets\nbenefit from the available experience.";
            

            #endregion



            //         
            ////Maze character arrays - must be equal size, BECAUSE THOSE ARE THE ACTUAL MAZE PIECES
            ///f - firework star - angery
            mazeGrid_Text = new string[40] {
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",  //0 
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",  //1
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",  //2
           "RRRRRR*****************************************RR", //3
           "RRRRRR*******-oooooooooooooooooooo----------***RR",//4
           "RRRRRR*****---oooo                -----------**RR",//5
           "RRRRRR*RRRooooooo                    ooooooooo*RR",//6
           "RRRRRR*RRRoooooo                       ooooooo*RR",//7
           "RRRRRR*RRoooooo                           oooo*RR",//8
           "RRRRRR*RRooooo                            yooo*RR", //9
           "RRRRRR*RRoooo                             oooo*RR", //10
           "RRRRRR*Roooo                           ooooooo*RR", //11
           "RRRRRR*Rooo                            ooooooo*RR",//12
           "RRRRRR*Roo             RRRRRRR         ooooooo*RR",//13
           "RRRRRR*Roo           RRHH     RRR      ooooooo*RR",//14
           "RRRRRR*Roo          R  lH        R     ooooooo*RR",//15
           "RRRRRR*Roo         R              R     oooooo*RR",//16
           "RRRRRR*Roo        Rw              R     oooooo*RR",//17
           "RRRRRR*Roo        R                R    oooooo*RR",//18
           "RRRRRR*Roo        R                R    oooooo*RR",//18
           "RRRRRR*Roo        R                 R  xoooooo*RR",//19
           "RRRRRR*RRo        R                  ooooooooo*RR",//20
           "RRRRRR*RRo        R                 Rooooooooo*RR",//21
           "RRRRRR*RRo        R                 Rooooooooo*RR",//22
           "RRRRRR*RRo         R       R        Rooooooooo*RR",//23
           "RRRRRR*RRo          R     R         Rooooooooo*RR",//24
           "RRRRRR*RRR           RRRRR          Rooooooooo*RR",//25
           "RRRRRR*RRR                         Roooooooooo*RR",//26
           "RRRRRR*RRRR                        Roooooooooo*RR",//27
           "RRRRRR*RRRR                       Rooooooooooo*RR",//28
           "RRRRRR*RRRRR                      Rooooooooooo*RR",//29
           "RRRRRR*RRRRR                     Roooooooooooo*RR",//30
           "RRRRRR*RRRRRR                   Rooooooooooooo*RR",//31
           "RRRRRR*RRRRRRR                 Roooooookoooooo*RR",//32
           "RRRRRR*RRRRRRRRR           RRRRoooooSoooo22ooo*RR",//33
           "RRRRRR*RRRRRRRRRRRRRRRRRRRRooooSooooooSoo22SoS*RR",//34
           "RRRRRR*****************************************RR",//35
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",//36
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",//37
           "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"}; //38




            #region DIFFICULTY ADJUST
            // waveCounterMaximum is one less than the wave count, so 40 waves give 39, while
            // waveAttrs gets one slot for each wave.
            totalNumberOfWaves = DifficultyAdjust_WaveNo();

            //WARNING - this is the last WAVE NUMBER - 1!
            waveCounterMaximum = totalNumberOfWaves - 1;
            //for display
            waveAttrs = new WaveAttribute[totalNumberOfWaves];
            base.Initialise(levelExternal);

            /// Treasure DO NOT PUT OUTSIDE
            countTreasure = 0;
            // countTreasure is reset just before DoTreasure, which increments it for each
            // location, so its case numbers start again at 1 on every Initialise.
            DoTreasure();

            //two gentlemen will leave school!
            GentlemanStart.Add(new GridCoord(23, 14));
            // Adds one start coordinate and one home coordinate to the gentleman lists.
            GentlemanHome.Add(new GridCoord(39, 34));

            float rewardModifier = 1.0f;


            // The modifier starts at 1.0 and is replaced by its difficulty-adjusted value before
            // it is handed to OneStartOneHome.
            rewardModifier = this.DifficultyAdjust_Reward(rewardModifier);

            // Text suffix built once from the wave count, for example " of 40" when there are 40
            // waves.
            string totalNumberOfWavesString = " of " + totalNumberOfWaves;

            // count and n are passed by ref to OneStartOneHome, so any changes it makes to them
            // remain visible here after the call.
            int count = 1;
            int n = 0;

            #region  Enemies in waves    enemyCost, con, hp, co, d

            // Four enemy health tables, one for each difficulty name. The nimare and hardxx tables
            // hold 60 entries, and the normal and easyxx tables hold 44. enemyHealth is then set
            // from DifficultyAdjust_EnemyHealth.
            enemyHealthNimare = new int[60]
            {
                134,157,170, 116,206,
                224,546,1997, 404,449,
                337,557,404,488,528,
                6749,1324,1549,1324,1449,
                1662,1762,2599,10499,3624,
                3149,3500,4900,6649,6749,
 6999,22749,6299,6749,7649,
                13499,13499,10000,20249,179999,
                15749,224999,22499,337499,22499,
22499,22499,22499,22499,22499,
                22499,22499,95000,22499,22499,
                22499,22499,22499,22499,110000
            };//60

            // Matches the nimare table for its first 18 entries, and every entry after that is
            // lower.
            enemyHealthNormal = new int[44]
            {
                134,157,170, 116,206,
                224,546,1997, 404,449,
                337,557,404,488,528,
                6749,1324,1549,1100,1300,
                1500,1200,1500,4000,2624,
                2149,1600,2000,3000,2000,
                4000,15000,5299,5749,6649,
                7499,7499,6000,12249,100000,
                10000,130000,12000,150000
            };//44

            // Differs from the nimare table in only four entries, the 24th, 40th, 42nd and 44th,
            // and each of those is lower.
            enemyHealthHardxx = new int[60]
            {
                134,157,170, 116,206,
                224,546,1997, 404,449,
                337,557,404,488,528,
                6749,1324,1549,1324,1449,
                1662,1762,2599,5000,3624,
                3149,3500,4900,6649,6749,
 6999,22749,6299,6749,7649,
                13499,13499,10000,20249,130000,
                15749,150000,22499,150000,22499,
22499,22499,22499,22499,22499,
                22499,22499,95000,22499,22499,
                22499,22499,22499,22499,110000
            };//60

            // Every entry is lower than the entry at the same position in the normal table.
            enemyHealthEasyxx = new int[44]
            {
                60,70,70, 50,80,
                50,90,450, 120,130,
                120,120,150,120,160,
                1000,200,210,140,180,
                210,170,200,1200,300,
                310,200,230,350,200,
                250,3000,500,510,400,
                450,500,350, 500,4000,
                400,4500,400,5000};

            #endregion

             //DIFFICULTY ADJUST
            enemyHealth = this.DifficultyAdjust_EnemyHealth();
            #endregion



            #region //make first enemy go from start to home
            // Called only after enemyHealth, the reward modifier and the wave suffix are ready,
            // because it takes the last two as arguments.
            OneStartOneHome(rewardModifier, totalNumberOfWavesString, ref count, ref n);
            #endregion //make first enemy go from start to home


            #region Random Spawning

            //Random spawn array for advanced enemies
            this.CreateRandomSpawnGridCoordArray();

            #endregion

            /// DIFFICULTY ADJUST - Turret Cannon number
            this.CannonPoolNumber = 80;
        }

        /// <summary>
        /// Applies to all mazes above this one - note that
        /// the enum order must keep the mazes in sequence
        /// </summary>
        void DoTreasure()
        {
            //(name should come out of mazeGrid definition)
            foreach (GridCoord l in TreasureLocations)
            {
                //names must follow sequentially from the first one!
                countTreasure++;
                //Treasure Money
                switch (countTreasure)
                {
                    // The counter has already advanced before any check, so a location with X
                    // equal to 0 is skipped but still uses up its case number, and the next
                    // location takes the following case.
                    case 1: //money 
                        if(l.X != 0) //   ?  float  treasureAmount   int times the reward modifier
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.Money, treasureAmount = 4 });
                        break;
                    case 2: //money 
                        if (l.X != 0) //   ?  float  treasureAmount   int times the reward modifier
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.Money, treasureAmount = 5 });
                        break;
                    case 3: //money 
                        if (l.X != 0) //   ?  float  treasureAmount   int times the reward modifier
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.Money, treasureAmount = 6 });
                        break;
                    // This is the only case that also sets gridChar, to '^'.
                    case 4: //enemy die
                        if (l.X != 0) //   ?  float  treasureAmount   int times the reward modifier
                            treasures.Add(new Treasure(gameplayScreen) { gridChar = '^', location = l, treasureType = TreasureType.EnemyDie, treasureAmount = 4 });
                        break;
                    case 5: //money
                        if (l.X != 0) //this should be already taken care of !
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.Money, treasureAmount = 70 });
                        break;
                    case 6: //enemy die
                        if (l.X != 0) //this should be already taken care of !
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.EnemyDie, treasureAmount = 20 });
                        break;
                    // Locations past the seventh match no case and add no treasure.
                    case 7: //money
                        if (l.X != 0) //this should be already taken care of !
                            treasures.Add(new Treasure(gameplayScreen) { location = l, treasureType = TreasureType.Money, treasureAmount = 10 });
                        break;
                }               
            }
        }
    }
}
