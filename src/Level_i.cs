/*
 * Sets up the Pirate Island level. A static method fills in the menu title and blurb, while
 * Initialise fills in the background, cursor and message positions, starting money, fail clues,
 * text maze and wave array, then calls the base Initialise. After that call it sets the flag
 * correction, places treasures through DoTreasure, adds eight gentleman start and home pairs,
 * chooses a health table for the difficulty and makes 44 AddWave calls, with 21 more on the pirate
 * king and nightmare settings. It ends by building the random spawn coordinates and setting the
 * cannon pool size.
 */
using HornSwaggerRTS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;

namespace HornSwaggerRTS
{
   /// <summary>
   /// Level_i   Pirate Island
   /// </summary>
   class Level_i : Levels
   {

      #region fields
      /// <summary>
      /// Static, so menu code can read it without a level instance; it stays null until
      /// InitialiseForMenu runs.
      /// </summary>
      static public string title;
      /// <summary>
      /// Holds four menu lines, created at type load with null entries until InitialiseForMenu
      /// fills them.
      /// </summary>
      static public string[] blurb = new string[4];
      #endregion fields


      /// <summary>
      /// Only forwards the gameplay screen to the base; all level data is set later by Initialise.
      /// </summary>
      public Level_i(GameplayScreen gameplayScreen)
         : base(gameplayScreen)
      {
      }


      #region methods
      /// <summary>
      /// Writes the menu title and the four blurb lines; it needs no instance and can run before
      /// any level is built, and each call overwrites the same static slots.
      /// </summary>
      static public void InitialiseForMenu()
      {
         title = "Pirate Island";
         
         blurb[0] = "Can you stop the pirates manning ";
         blurb[1] = "their ships that surround the island?  ";
         blurb[2] = "You can certainly spoil the party! ";
         blurb[3] = "Build the maze as long as you can.";
      }

      /// <summary>
      /// The levelExternal argument is not read in this method and is only forwarded to
      /// base.Initialise.
      /// </summary>
      public override void Initialise(int levelExternal)
      {
         // SET LEVEL DATA & AND CALL BASE INITIALISE

         background = TextureID.backgroundLevel_i;

         cursorStartPosition = new GridCoord(25, 15);

         // The base amount of 250 is passed through DifficultyAdjust_Money below, so the player
         // starts with its result, not with 250.
         money = 250;
         startMessageCoord = new GridCoord(30, 16);

         money = DifficultyAdjust_Money(money);

         // Two hint lines kept for a failed attempt; the second embeds a newline before its last
         // word.
         clueOnFail[0] = "Try to build turrets closely packed around a ";
         clueOnFail[1] = "Jolly Roger then a long winding maze around \nit";

         // One string per grid row, 40 rows in all, assigned before base.Initialise is called so
         // it is in place for that call.
         mazeGrid_Text = new string[]{
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",

                "RRRRRR******************************************R",
                "RRRRRR******************************************R",
                "RRRRRR******************************************R",

                "RRRRRR*RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR*R",
                "RRRRRR*RRRR                                RRRR*R" ,
                "RRRRRR*RRRR RR RR RRRRRRRRRR RHRRRRRRRR R  RRRR*R" ,
                "RRRRRR*RRRR RR RRRRRRRRRRRRR RRRRRRRRRR RR RRRR*R" ,
                "RRRRRR*RRRR RR RRRRRRR   RRR RRRR    RR  R RRRR*R" ,
                "RRRRRR*HRRR RR RRRRRR    RRR RRRR  u RRR R RRRR*R" ,
                "RRRRRR*                              RRR R RRRR*R" ,
                "RRRRRR* R  RRRRR                     RRR    HRR*R" ,
                "RRRRRR* R  R                             R RRRR*R" ,
                "RRRRRR* R  R  R                      RRRRR RRRR*R" ,
                "RRRRRR* R  R  R              SS    RRRRRRR RRRR*R" ,
                "RRRRRR* R  R  R              kS    RRRRRRR RRRR*R" ,
                "RRRRRR* R  R  R               t    RRRRRRR RRRR*R" ,
                "RRRRRR* R  R  R                       RRRR RRRR*R" ,
                "RRRRRR* R  R  R                     v RRRR RRRR*R" ,
                "RRRRRR* R  R  R                       RRRR RRRR*R" ,
                "RRRRRR* R  R  R                       RRRR RRRR*R" ,
                "RRRRRR* R    wR                    RRRRRRR RRRR*R" ,
                "RRRRRR*     RRR                             HRR*R" ,
                "RRRRRR*HRRR                         R RRRR RRRR*R" ,
                "RRRRRR*RRRR RRRR                    R RRRR RRRR*R" ,
                "RRRRRR*RRRR RRRRR                  RR   RR RRRR*R" ,
                "RRRRRR*RRRR RRRR                  R  RR RR RRRR*R" ,
                "RRRRRR*RRRR RRRR RR              RR  RR RR RRRR*R" ,
                "RRRRRR*RRRR      RRR            R  RRRR RR RRRR*R" ,
                "RRRRRR*RRRR RRRRRRRRRRRRRR RRRRRR  RRRR RR RRRR*R" ,
                "RRRRRR*RRRR  RRRRRRRRRRRRR RRRRRRRRRRRR R  RRRR*R" ,
                "RRRRRR*RRRRR                              RRRRR*R" ,
                "RRRRRR*RRRRR RRRRRRRRRRRRR RRRRRRRRRRRR RRRRRRR*R" ,
                "RRRRRR*RRRRRHRRRRRRRRRRRRRHRRRRRRRRRRRRHRRRRRRR*R" ,
                "RRRRRR******************************************R" ,
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR" ,
                "RRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRRR",
         };


         // The wave count comes from the difficulty setting, not from the AddWave calls below,
         // which pass wave numbers up to 44, or up to 60 on the pirate king and nightmare
         // settings.
         totalNumberOfWaves = DifficultyAdjust_WaveNo();
         // Last zero-based wave index, for example 43 when there are 44 waves.
         waveCounterMaximum = totalNumberOfWaves - 1;
         // Sized from the count before base.Initialise runs, one slot per wave.
         waveAttrs = new WaveAttribute[totalNumberOfWaves];

         base.Initialise(levelExternal);


         // Assigned after base.Initialise, so these values replace any set during that call.
         flagCorrectionX = 9;
         flagCorrectionY = -3;


         // DoTreasure numbers locations by incrementing this field, so it is reset first;
         // otherwise a second Initialise would start counting at the previous total, for instance
         // 8 after seven locations, and no case in its switch would match.
         countTreasure = 0;
         DoTreasure();


         // Start and home points are added in step, so both lists keep the same length and the
         // entry at index k of each forms one pair; all eight pairs share the start (30, 17).
         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(7, 11));
         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(7, 25));

         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(12, 35));
         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(26, 35));
         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(39, 35));

         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(44, 24));
         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(44, 13));

         GentlemanStart.Add(new GridCoord(30, 17));
         GentlemanHome.Add(new GridCoord(30, 8));

         // Starts at 1.0 and takes the difficulty's reward factor; each boss wave multiplies its
         // base value by it and truncates to int, so with a factor of 1.5 boss one gets (int)(50 ×
         // 1.5) = 75, while any factor below 1 turns the final boss's base of 1 into 0.
         float encounterBossAdjust = 1.0f;
         encounterBossAdjust = DifficultyAdjust_Reward(encounterBossAdjust);

         // Built once from the wave count, so a regular wave 3 is labelled "3 of 44" when there
         // are 44 waves.
         string ofText = " of " + totalNumberOfWaves;
         // Wave numbers count from 1 and health indices from 0; both advance after every AddWave,
         // so wave i always reads enemyHealth[i - 1].
         int i = 1;
         int enemyHealthIndex = 0;

         // Sixty entries, matching the highest health index of 59 reached on the pirate king and
         // nightmare path.
         enemyHealthNimare = new int[] {
         134,       157,       170,               116,       206,       224,       546, 
         1997,      404,       449,               337,       557,       404,       488,      
         528,      6749,      1324,              1549,      1324,      1449,      1662,
         1762,      2599,     10499,              3624,      3149,      3500,      4900,
         6649,      6749,      6999,             22749,      6299,      6749,      7649,
        13499,     13499,     10000,             20249,    179999,     15749,    224999,
        22499,    337499,     22499,             22499,     22499,     22499,     22499,
        22499,     22499,     22499,             95000,     22499,     22499,     22499,
        22499,     22499,     22499,            110000
         };
         // Forty-four entries, one per call outside the difficulty block (indices 0 to 43); its
         // first 18 values equal those of the table above, and each later one is lower than its
         // counterpart there.
         enemyHealthNormal = new int[] {
         134,       157,       170,               116,       206,       224,       546, 
         1997,      404,       449,               337,       557,       404,       488,      
         528,      6749,      1324,              1549,      1100,      1300,      1500,
         1200,      1500,      4000,              2624,      2149,      1600,      2000,
         3000,      2000,      4000,             15000,      5299,      5749,      6649,
         7499,      7499,      6000,             12249,    100000,     10000,    130000,
        12000,    150000
         };
         // Sixty entries, the same as the first table except at indices 23, 39, 41 and 43, where
         // the values are lower.
         enemyHealthHardxx = new int[] {
         134,       157,       170,               116,       206,       224,       546,
         1997,      404,       449,               337,       557,       404,       488,      
         528,      6749,      1324,              1549,      1324,      1449,      1662,
         1762,      2599,      5000,              3624,      3149,      3500,      4900,
         6649,      6749,      6999,             22749,      6299,      6749,      7649,
        13499,     13499,     10000,             20249,    130000,     15749,    150000,
        22499,    150000,     22499,             22499,     22499,     22499,     22499,
        22499,     22499,     22499,             95000,     22499,     22499,     22499,
        22499,     22499,     22499,            110000
         };
         // Forty-four entries, each lower than the entry at the same index in the second table.
         enemyHealthEasyxx = new int[] {
           60,        70,        70,        50,        80,        50,        90,
          450,       120,       130,       120,       120,       150,       120,
          160,      1000,       200,       210,       140,       180,       210,
          170,       200,      1200,       300,       310,       200,       230,
          350,       200,       250,      3000,       500,       510,       400,
          450,       500,       350,       500,      4000,       400,      4500,
          400,      5000
         };
         // Called only after all four tables are assigned. The 44-entry tables cover indices 0 to
         // 43, which the calls outside the difficulty block use; the block below reads up to index
         // 59, which only the 60-entry tables hold.
         enemyHealth = DifficultyAdjust_EnemyHealth();

         // Each group of eight AddWave calls runs Enemy1 to Enemy7 in order and then a boss wave;
         // regular waves take the "i of N" label.
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 37, ActorTypeID.Enemy1, 20, 20, 3, 2.0f, enemyHealth[enemyHealthIndex],xbo: 1); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy2, 19, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 1); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 16, 34, 3, 2.5f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy4, 22, 20, 5, 0.1f, enemyHealth[enemyHealthIndex],xbo: 1); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 25, 20, 3, 2.0f, enemyHealth[enemyHealthIndex],xbo: 1); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy6, 28, 20, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 1); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy7, 12, 18, 3, 3.0f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         // Boss waves pass a fixed, space-padded title instead of the "i of N" text, 0 for the
         // float argument, and for xbo a base value scaled by encounterBossAdjust, where regular
         // waves pass a small fixed number.
         AddWave(i,"BOSS  ONE           ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss2, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(50f * encounterBossAdjust)); i++; enemyHealthIndex++;

         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 22, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy2, 22, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 22, 41, 3, 2.0f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy4, 22, 20, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 22, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy6, 30, 20, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 2); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 85, ActorTypeID.Enemy7, 16, 20, 2, 3.0f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         // Boss two and boss three pass a base of 100 to the reward scaling, boss one 50 and boss
         // four 30.
         AddWave(i,"BOSS TWO            ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss3, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(100f * encounterBossAdjust)); i++; enemyHealthIndex++;

         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 57, ActorTypeID.Enemy2, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy6, 35, 20, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 3); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy7, 22, 20, 2, 3.0f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
         // Boss three passes 40 as the tenth argument where the other bosses outside the block
         // pass 20.
         AddWave(i,"BOSS THREE          ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss4, 2, 40, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(100f * encounterBossAdjust)); i++; enemyHealthIndex++;

         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy2, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 4); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy6, 45, 20, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy7, 25, 20, 2, 3.0f, enemyHealth[enemyHealthIndex],xbo: 8); i++; enemyHealthIndex++;
         // Boss four passes 6 in the ninth argument where the other bosses in these groups pass 2.
         AddWave(i,"BOSS FOUR           ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss5, 6, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(30f * encounterBossAdjust)); i++; enemyHealthIndex++;

         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy2, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 20, 40, 4, 2.5f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy4, 25, 20, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy6, 45, 20, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy7, 25, 20, 2, 3.0f, enemyHealth[enemyHealthIndex],xbo: 8); i++; enemyHealthIndex++;
         // BIG BOSS and SUPER BOSS both use Boss7, with bases of 50 and 10.
         AddWave(i, "BIG BOSS            ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss7, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(50f * encounterBossAdjust)); i++; enemyHealthIndex++;

         // After the five groups come two shorter pairs, each a regular wave of a single enemy
         // type followed by a boss.
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy1, 60, 20, 4, 1.0f, enemyHealth[enemyHealthIndex],xbo: 8); i++; enemyHealthIndex++;
         AddWave(i, "SUPER BOSS          ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss7, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(10f * encounterBossAdjust)); i++; enemyHealthIndex++;

         // The ninth argument of 99 is the largest passed by any wave call.
         AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy2, 99, 20, 4, 1.0f, enemyHealth[enemyHealthIndex],xbo: 9); i++; enemyHealthIndex++;
         // This is the 44th call, using health index 43, the last entry of the 44-entry tables.
         AddWave(i, "HERE'S JOHNY        ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss8, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(1f * encounterBossAdjust)); i++; enemyHealthIndex++;

         // Only the pirate king and nightmare settings add the 21 further calls below; other
         // settings stop at wave 44.
         if(StaticHub.currentDifficulty == DifficultySetting.PirateKing || StaticHub.currentDifficulty == DifficultySetting.Nightmare)
         {
            // Both counters step back by five, so the first five calls of the block reuse wave
            // numbers 40 to 44 and health indices 39 to 43 already passed by the last five calls
            // above, and the rest continue to wave 60 and index 59.
            enemyHealthIndex -= 5; i -= 5;
            // pk or nm level scaling repeated from here
            AddWave(i,"BOSS FIVE           ", SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60, ActorTypeID.Boss7, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(200f * encounterBossAdjust)); i++; enemyHealthIndex++;

            // The float argument is written as the int 1, which C# converts to 1.0f.
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy1, 60, 20, 4, 1, enemyHealth[enemyHealthIndex],xbo: 8); i++; enemyHealthIndex++;
            // BOSS FIVE and BOSS SIX both pass a base of 200, the largest of any boss.
            AddWave(i,"BOSS SIX            ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss7, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(200f * encounterBossAdjust)); i++; enemyHealthIndex++;

            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy2, 99, 20, 4, 1, enemyHealth[enemyHealthIndex],xbo: 9); i++; enemyHealthIndex++;
            // Same type and base of 1 as HERE'S JOHNY, so the same truncation to 0 under a factor
            // below 1 applies here.
            AddWave(i,"BOSS SEVEN          ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss8, 2, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(1f * encounterBossAdjust)); i++; enemyHealthIndex++;

            // In this run the ninth argument rises from 25 to 38 and the tenth from 20 to 27, and
            // the next run continues them from 40 and 28.
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 25, 20, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 27, 21, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy2, 28, 22, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 30, 23, 4, 2.5f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy4, 32, 24, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 34, 25, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy6, 36, 26, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Enemy7, 38, 27, 2, 3.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            // Mid-block boss waves use Boss5 with a 6 in the ninth argument, as BOSS FOUR does.
            AddWave(i, "Here's Johnny       ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss5, 6, 24, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(50f * encounterBossAdjust)); i++; enemyHealthIndex++;

            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy1, 40, 28, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy2, 45, 29, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy3, 50, 30, 4, 2.5f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy4, 55, 31, 4, 0.1f, enemyHealth[enemyHealthIndex],xbo: 6); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy5, 60, 32, 4, 2.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            AddWave(i, i.ToString() + (ofText), SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 47, ActorTypeID.Enemy6, 70, 33, 4, 3.0f, enemyHealth[enemyHealthIndex],xbo: 5); i++; enemyHealthIndex++;
            // The last call of the block: wave 60 and health index 59, the final entry of the
            // 60-entry tables.
            AddWave(i, "HELP!!              ", SymbolID.SymbolStart,SymbolID.SymbolStart,SymbolID.SymbolHelp,SymbolID.SymbolHelp, 60, ActorTypeID.Boss5, 6, 20, 1, 0, enemyHealth[enemyHealthIndex], xbo: (int)(50f * encounterBossAdjust)); i++; enemyHealthIndex++;
         }

         // Called once all AddWave calls are done, on either path.
         CreateRandomSpawnGridCoordArray();

         CannonPoolNumber = 5;
      }

      /// <summary>
      /// Walks TreasureLocations in order and gives the nth location the nth treasure kind:
      /// JollyRogerAndMoney 50, Cutlass 1, Money 60, EnemyDie 4, Money 8, EnemyDie 9, then Money
      /// 10. There is no default case, so locations beyond the seventh get nothing.
      /// </summary>
      void DoTreasure()
      {
         foreach (GridCoord location in TreasureLocations)
         {
            // Incremented before the switch, so the first location is case 1.
            countTreasure++;
            switch (countTreasure)
            {
               case 1:
                  // A location with X equal to 0 gets no treasure but still uses up its number; if
                  // the second location has X 0, no cutlass appears and the third still gets Money
                  // 60.
                  if (location.X != 0)
                  {
                     // Only this first treasure sets gridChar, to '^'.
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        gridChar = '^',
                        location = location,
                        treasureType = TreasureType.JollyRogerAndMoney,
                        treasureAmount = 50,
                     });
                  }
                  break;
               // Cases 2 to 7 build treasures the same way without gridChar, differing only in
               // kind and amount.
               case 2:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.Cutlass,
                        treasureAmount = 1,
                     });
                  }
                  break;
               case 3:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.Money,
                        treasureAmount = 60,
                     });
                  }
                  break;
               case 4:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.EnemyDie,
                        treasureAmount = 4,
                     });
                  }
                  break;
               case 5:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.Money,
                        treasureAmount = 8,
                     });
                  }
                  break;
               case 6:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.EnemyDie,
                        treasureAmount = 9,
                     });
                  }
                  break;
               case 7:
                  if (location.X != 0)
                  {
                     treasures.Add(
                     new Treasure(gameplayScreen)
                     {
                        location = location,
                        treasureType = TreasureType.Money,
                        treasureAmount = 10,
                     });
                  }
                  // Break ends the switch case only; the foreach goes on to the next location.
                  break;
            }
         }
      }
      #endregion methods

   }
}
