/*
 * Sets up one level. Static menu text comes first. Initialise then sets the background, cursor
 * start, difficulty-adjusted money, fail clues and maze text, and calls the base initialiser.
 * After that it places treasures, adds one gentleman start and home, fills four enemy health
 * tables and builds the waves from a single start and home. The wave count and wave array are set
 * before the base call, and treasure placement and wave building come after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    class Level_f : Levels
    {
        /// <summary>
        /// Title and blurb are static, so the menu can show them through InitialiseForMenu without
        /// creating a level instance.
        /// </summary>
        public static string title;
        public static string[] blurb = new string[4];
        public static void InitialiseForMenu()
        {
            title = "Escarp Island";
            blurb[0] = "The south east of this island has a";
            blurb[1] = "large escarpment.  This can, with  ";
            blurb[2] = "care, be used to give the enemy a  ";
            // The embedded newline makes this fourth blurb entry span two lines when drawn.
            blurb[3] =  "long tough journey around this \nisland.";
        }

        public Level_f(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_f;

            cursorStartPosition = new GridCoord(23, 13);

            // 250 is only the base amount; DifficultyAdjust_Money rescales it below, and the
            // result replaces it.
            money = 250;
            startMessageCoord = new GridCoord(40, 9);

            money = DifficultyAdjust_Money(money);

            // Only the first two fail-clue lines are filled here.
            clueOnFail[0] = "Take advantage of the Jolly Roger within";
            clueOnFail[1] = "the escarpment.  Find all the treasures.";


            // The maze is given as text, one string per row, and is assigned before
            // base.Initialise so it is in place when that call runs.
            mazeGrid_Text = new string[]
            {
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRR******************************************R",
                "RRRRRR***************************************----",
                "RRRRRR********o         oooooooRRR*********----22",
                "RRRRRR*RRRRRo x          oooooooooRRRRR*R-S-S--22",
                "RRRRRR*RRRR               oooooooooRRRR----------",
                "RRRRRR*RRRoo               oooooooo  oo---------S",
                "RRRRRR*RRooo                ooooooo  oo--k---RR*R",
                "RRRRRR*RRooo  R              oooooo  oo---SRRRR*R",
                "RRRRRR*Roooo  RR              ooooo  oo---RRRRR*R",
                "RRRRRR*RoowoR   R              oooo  oo--RRRRRR*R",
                "RRRRRR*ooo   RR  R              o    oo----RRRR*R",
                "RRRRRR*oo      R RR                 ooo-----RRR*R",
                "RRRRRR*ooRRR   R RRR                ooo------RR*R",
                "RRRRRR*ooRRR   R RRRR               ooo------RR*R",
                "RRRRRR*o       R RRRRR RR           ooo------RR*R",
                "RRRRRR*o  R   R  RR      RR         ooo------RR*R",
                "RRRRRR*o   RRR  RRR         RR       oo------RR*R",
                "RRRRRR*o R     RR         RRRRRRRR    o----RRRR*R",
                "RRRRRR*o RRRRRRR          RRRRRRRRRR  R*RRRRRRR*R",
                "RRRRRR*o R  R             RRRR y      o-RRRRRRR*R",
                "RRRRRR*o R  Rz            RRR  R     oo--RRRRRR*R",
                "RRRRRR*o  RRR      j     RR   R     ooo---RRRRR*R",
                "RRRRRR*oo RRRRR          R  RR      ooo----RRRR*R",
                "RRRRRR*oo  RRRR          R R        ooo----RRRR*R",
                "RRRRRR*Roo  RRR          R R        ooo----H----R",
                "RRRRRR*Rooo RRRR        RR R     oooooo------H--R",
                "RRRRRR*Rooo  RRRR      RR  R    ooooooo---------R",
                "RRRRRR*RRooo  RRRRRRRRRR  R     ooooooo---l-H-H-R",
                "RRRRRR*RRRooo  RRRRRRRR  R      ooooooo------RR*R",
                "RRRRRR*RRRRooo    RRRRR R       ooooooo-----*RR*R",
                "RRRRRR*RRRRRoooo                ooooooo---RR*RR*R",
                "RRRRRR*RRRRRRRooooo             ooooooo-RRRR*RR*R",
                "RRRRRR*RRRRRRRRRRoooo           ooooooR*RRRR*RR*R",
                "RRRRRR******************************************R",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*R",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR"
            };

            // waveCounterMaximum is the last wave index. For example, 40 waves gives a maximum of
            // 39 and a waveAttrs array of 40 slots.
            totalNumberOfWaves = DifficultyAdjust_WaveNo();
            waveCounterMaximum = totalNumberOfWaves - 1;
            waveAttrs = new WaveAttribute[totalNumberOfWaves];

            base.Initialise(levelExternal);
            // dont move base to the end!!!

            countTreasure = 0;
            // countTreasure is reset to zero just before DoTreasure, because DoTreasure uses it as
            // the 1-based position of each treasure location.
            DoTreasure();

            GentlemanStart.Add(new GridCoord(45, 7));
            GentlemanHome.Add(new GridCoord(45, 29));

            // Multipliers !!!

            float multiplier=1f;
                    // The reward multiplier starts at 1 and is changed only by the difficulty
                    // adjustment.
                    multiplier=DifficultyAdjust_Reward(multiplier);
            
                    
            // For example, 40 waves yields the suffix " of 40", which is passed on to the wave
            // builder.
            string atString= " of " + totalNumberOfWaves.ToString();
                // count and attrType go to OneStartOneHome by ref, so their values after that call
                // are whatever it leaves in them.
                int count = 1;
                int attrType=0;

         // Four health tables are filled here, with 61 entries for Nimare and Hardxx and 44 for
         // Normal and Easyxx. The first fifteen values are identical across Nimare, Normal and
         // Hardxx, while Easyxx uses much lower numbers throughout, for example 60 against 134 for
         // the first entry.
         enemyHealthNimare    =new int[]{134,157,170,116,206,224,546,1997,
                                            404,449,337,557,404,488,528,
                                            6749,1324,1549,1324,1449,1662,1762,2599,
                                            10499,3624,3149,3500,4900,6649,6749,6999,22749,
                                            6299,6749,7649,13499,13499,10000,20249,179999,15749,224999,22499,337499,
                                            22499,22499,22499,22499,22499,22499,22499,22499,95000,22499,
                                            22499,22499,22499,22499,22499,22499,
                                            110000};

            enemyHealthNormal   =new int[]{134,157,170,116,206,224,546,1997,404,449,337,557,404,488,528,
                                            6749,1324,1549,1100,1300,1500,1200,1500,4000,
                                            2624,2149,1600,2000,3000,2000,4000,15000,
                                            5299,5749,6649,7499,7499,6000,12249,100000,10000,130000,12000,150000
                                            };

            enemyHealthHardxx   =new int[]{134,157,170,116,206,224,546,1997,404,449,337,557,404,488,528,
                                            6749,1324,1549,1324,1449,1662,1762,2599,5000,
                                            3624,3149,3500,4900,6649,6749,6999,22749,
                                            6299,6749,7649,13499,13499,10000,20249,130000,15749,150000,
                                            22499,150000,
                                            22499,22499,22499,22499,22499,22499,22499,22499,95000,22499,
                                            22499,22499,22499,22499,22499,22499,
                                            110000 };

            enemyHealthEasyxx   =new int[]{60,70,70,50,80,50,90,450,
                                            120,130,120,120,150,120,160,
                                            1000,200,210,140,180,210,170,200,1200,
                                            300,310,200,230,350,200,250,3000,
                                            500,510,400,450,500,350,500,4000,
                                            400,4500,400,5000};



            // enemyHealth is assigned from the difficulty adjustment after all four tables exist
            // and before the waves are built.
            enemyHealth = DifficultyAdjust_EnemyHealth();
          
            OneStartOneHome(multiplier,atString,ref count,ref attrType);

            // The random spawn coordinate array is built only after the waves have been set up.
            CreateRandomSpawnGridCoordArray();

            //number of cannons
            CannonPoolNumber = 5;
            

        }
        /// <summary>
        /// Walks TreasureLocations in order and gives each position a fixed reward. A location
        /// whose X is 0 adds no treasure but still uses up its position. For example, if the second
        /// location has X 0, the 5-money treasure is skipped and the third location still gets 6.
        /// </summary>
        private void DoTreasure()
        {
            foreach (GridCoord tl in TreasureLocations)
            {
                countTreasure = countTreasure + 1;

                // The position maps to a reward as follows: 1 is Money 4, 2 is Money 5, 3 is Money
                // 6, 4 is Money 50, 5 is Lives 5, 6 is EnemyDie 4 and 7 is Money 50. Positions
                // beyond seven add nothing.
                switch (countTreasure)
                {
                    case 1 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Money, treasureAmount = 4 });
                        }
                        break;
                    case 2 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Money, treasureAmount = 5 });
                        }
                        break;
                    case 3 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Money, treasureAmount = 6 });
                        }
                        break;
                    case 4 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Money, treasureAmount = 50 });
                        }
                        break;
                    case 5 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Lives, treasureAmount = 5 });
                        }
                        break;
                    case 6 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.EnemyDie, treasureAmount = 4 });
                        }
                        break;
                    case 7 :
                        if (tl.X != 0)
                        {
                            treasures.Add(new Treasure(gameplayScreen) { location = tl, treasureType = TreasureType.Money, treasureAmount = 50 });

                        }
                        break;


                    default:
                        break;

                }
            }
        }

    }
}
