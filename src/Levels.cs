/*
 * Turns a text map into a grid of characters, checks each character against a static table of
 * square attributes, and scans the grid to collect the coordinates of spawn markers, bases,
 * treasures, flags and turret letters. Initialise runs these steps in dependency order: pixel and
 * coordinate tables first, then the attribute table, then the grid, then the scans that read the
 * grid. Waves are written one at a time by AddWave, which TwoStartTwoHome and OneStartOneHome call
 * to build whole 44- or 60-wave tables; CreateRandomSpawnGridCoordArray then picks a random start
 * and home cell for every enemy from the collected marker cells. The attribute table, the
 * coordinate tables and the spawn marker array are static, so every level shares them, and the
 * difficulty helpers read the shared current difficulty to pick starting money, reward scale,
 * health table and wave count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS

{
    /// <summary>
    /// Abstract, so only a derived level type can be created. The setup methods read mazeGrid_Text,
    /// totalNumberOfWaves, waveAttrs and enemyHealth, and this class assigns none of them, so each
    /// must be set before the method that reads it runs: totalNumberOfWaves and mazeGrid_Text
    /// before Initialise, waveAttrs before AddWave, and enemyHealth before the wave builders.
    /// </summary>
    public abstract class Levels
    {
        public GameplayScreen gameplayScreen;
        /// <summary>
        /// Copied from the argument to Initialise and not read anywhere else in this class.
        /// </summary>
        public int levelExternalNumber;
        /// <summary>
        /// Seeded once per instance from the tick count, so the random spawn picks differ between
        /// runs. Two instances created within the same tick would get the same seed and therefore
        /// draw the same sequence, as System.Random always does for equal seeds.
        /// </summary>
        System.Random rand = new Random(System.Environment.TickCount);
        /// <summary>
        /// Alternation flag for CreateRandomSpawnGridCoordArray. When true, the next enemy takes
        /// spawn slots 0 and 2; when false, it takes slots 1 and 3. Nothing resets it, so the
        /// alternation carries over from the last enemy of one wave to the first enemy of the next,
        /// and across repeated calls.
        /// </summary>
        bool tog1 = true;
        /// <summary>
        /// Initialise adds the cheat gold onto whatever this already holds, so a value set before
        /// Initialise is kept, and each further call to Initialise adds the cheat amount again.
        /// </summary>
        public int money;
        /// <summary>
        /// Static lookup from map character to square attributes, shared by every level.
        /// CreateMazeSquareDictionary builds it once, CreateLevelGrid uses it to validate map
        /// characters, and the two 'G' update methods replace a single entry in place.
        /// </summary>
        public static Dictionary<char, MazeSquareAttribute> MazeSquareDict;       
        /// <summary>
        /// One string per map row, read from top to bottom by CreateLevelGrid. Each row needs at
        /// least Dashboard.baseTowerNumberX characters, and there can be no more rows than
        /// Dashboard.baseTowerNumberY, or the copy goes out of range and throws.
        /// </summary>
        public string[] mazeGrid_Text;
        /// <summary>
        /// Indexed [column, row]: the first index is the character position within a row string and
        /// the second is the row number. CreateLevelGrid builds it only while it is still null, and
        /// every scan method reads it.
        /// </summary>
        public char[,] mazeGrid;
        public TextureID background;
        /// <summary>
        /// Sizes SpawnLocationIDs in Initialise and both random coordinate arrays in
        /// CreateRandomSpawnGridCoordArray. It also sets the valid waveNum range for AddWave, which
        /// is 1 to this value.
        /// </summary>
        public int totalNumberOfWaves;
        public int waveCounterMaximum;
        /// <summary>
        /// Indexed by zero-based wave number. AddWave writes into it and
        /// CreateRandomSpawnGridCoordArray reads the enemy count from it, so it needs at least
        /// totalNumberOfWaves elements before the first AddWave.
        /// </summary>
        public WaveAttribute[] waveAttrs;
        // Level AddWave Members                  
        public static SymbolID[][] SpawnLocationIDs;
        //
        //  PlaySpace
        //         
        public GridCoord gridStart;
        public GridCoord gridHome;
        /// <summary>
        /// Jagged array with one row per wave and one entry per enemy in that wave. Entry [w][e] is
        /// the start cell picked for enemy e of wave w, and the whole array is rebuilt on every
        /// call to CreateRandomSpawnGridCoordArray.
        /// </summary>
        public GridCoord[][] randomStartGridCoordForEachWaveEnemy;
        /// <summary>
        /// Home cell per enemy, laid out exactly like the start array above. It is filled in the
        /// same loop iteration, so [w][e] in both arrays refers to the same enemy.
        /// </summary>
        public GridCoord[][] randomHomeGridCoordForEachWaveEnemy;
        //
        // Static Bases Drop
        //
        public List<GridCoord> StaticBasesToDrop;
        /// <summary>
        /// Cells holding 'B'. StaticBasesToDrop collects the 'P' cells in the same pass. The
        /// dictionary gives 'B' and 'P' identical attributes, so the two characters differ only in
        /// which list they land in.
        /// </summary>
        public List<GridCoord> BasesToDrop;
        /// <summary>
        /// Filled by CreateTreasureCoords with exactly one entry per call, so each entry's position
        /// depends only on the order of the calls.
        /// </summary>
        public List<GridCoord> TreasureLocations;
        public List<GridCoord> DecorationLocations;
        /// <summary>
        /// Every 'k' cell goes to GreenFlagLoc and every 'l' cell to RedFlagLoc, in row-major
        /// order, through CreateDecorationCoords.
        /// </summary>
        public List<GridCoord> GreenFlagLoc;
        public List<GridCoord> RedFlagLoc;
        public int flagCorrectionX = 15;
        public int flagCorrectionY;
        public GridCoord startMessageCoord;
        //
        // Turret Drop
        //
        public List<GridCoord> GunLocations;
        /// <summary>
        /// Each turret list holds every cell carrying one letter, top row first and left to right
        /// within a row. Initialise maps 'a' to GunLocations, 'b' to DGunLocations, 'c' to
        /// CannonLocations, 'd' to DCannonLocations, 'e' to BunicleLocations, 'f' to
        /// FuttockLocations, 'g' to CrowsNestLocations, 'h' to CutlassLocations and 'j' to
        /// JRogerLocations.
        /// </summary>
        public List<GridCoord> DGunLocations;
        public List<GridCoord> CannonLocations;
        public List<GridCoord> DCannonLocations;
        public List<GridCoord> BunicleLocations;
        public List<GridCoord> FuttockLocations;
        public List<GridCoord> CrowsNestLocations;
        public List<GridCoord> CutlassLocations;
        public List<GridCoord> JRogerLocations;
        // Start Home Grids taken from maze text array
        public GridCoord[][] StartHomeGridCoords = new GridCoord[12][];
        /// <summary>
        /// Scratch counter for CreateSpawnPointsArray. Because it is a field rather than a local,
        /// it has to be zero when each call starts; the method resets it after every marker it
        /// finds.
        /// </summary>
        int spawnVectorsMax = 0;
        /// <summary>
        /// Holds the length of the matching StartHomeGridCoords slot, or 0 for an absent marker.
        /// CreateRandomSpawnGridCoordArray passes it to rand.Next as the exclusive upper bound.
        /// </summary>
        public int[] TotalNumberOfSpawnVectors;
        //
        //
        //
        public static Vector2[,][] allPositionVectors;
        /// <summary>
        /// Static lookup with one GridCoord per cell, so [x, y] holds (x, y).
        /// allPositionVectorsFill rebuilds it, and CreateSpawnPointsArray reads from it when
        /// filling marker slots.
        /// </summary>
        public static GridCoord[,] allPositionGridCoords;
        public GridCoord cursorStartPosition;
        public List<GridCoord> GentlemanStart;
        public List<GridCoord> GentlemanHome;



        public List<Treasure> treasures;
        public int countTreasure;

        public string[] clueOnFail = new string[2];

        //
        // Difficulty Members
        //
        public int[] enemyHealthEasyxx;
        /// <summary>
        /// One health table per difficulty. DifficultyAdjust_EnemyHealth returns one of them.
        /// Whichever table ends up in enemyHealth needs an entry for every wave index the wave
        /// builders reach.
        /// </summary>
        public int[] enemyHealthNormal;
        public int[] enemyHealthHardxx;
        public int[] enemyHealthNimare;
        public float[] enemyHealthOutput;
        /// <summary>
        /// Read by the wave builders as enemyHealth[wne]. If wne starts at 0, the 44-wave sequences
        /// read indexes 0 to 43 and the 60-wave sequences read 0 to 59, so a shorter table throws
        /// partway through the build.
        /// </summary>
        public int[] enemyHealth;

        // POOL NUMBERS
        public int CannonPoolNumber;
        public int FreeBooterPoolNumber;
        public int BulletPoolNumber;

        /// <summary>
        /// Only stores the screen and creates the treasure list. All grid, dictionary and spawn
        /// work waits until Initialise, so the fields listed above stay null until then.
        /// </summary>
        public Levels(GameplayScreen gameplayScreen)
        {
            this.gameplayScreen = gameplayScreen;
            treasures = new List<Treasure>(2);
        }
        
        //
        // Initialise Level
        //
        public virtual void Initialise(int levelExternal)
        {
            //
            // Set up wave number to be 1
            //
            WaveManager.WaveStart = 1;
            //
            // Add cheat Gold to money
            //
            money = money + OptionsMenuScreen.cheatGoldAmount;
            //
            // Ensure Tutorial is false coming off the splash screen
            StaticHub.tutorialIsActive = false;
            //
            // return to zoom level 1.0
            StaticHub.zoomLevel = 1.00f;
            //
            // passes level parent number
            this.levelExternalNumber = levelExternal;      
            //
            // SPAWN POINT ARRAYS
            //
            // Total number of Waves
            //
            SpawnLocationIDs = new SymbolID[totalNumberOfWaves][];
            // Initialise first resets shared game state (wave start, tutorial flag and zoom) and
            // adds cheat gold, then builds the level in dependency order. SpawnLocationIDs gets
            // one five-slot row per wave, so totalNumberOfWaves must already be set, and AddWave
            // later fills slots 0 to 3 of each row. Because SpawnLocationIDs is static,
            // initialising another level replaces the rows this level used.
            for (int i = 0; i < totalNumberOfWaves; i++) { SpawnLocationIDs[i] = new SymbolID[5];}
            //
            // create jagged arrays per wave depending on number of spawn points in Text Maze Array
            //
            StartHomeGridCoords = new GridCoord[12][];
            // Both arrays are recreated on every call, so counts from an earlier level cannot leak
            // in. There are twelve slots, one for each marker passed to CreateSpawnPointsArray
            // below, and they are indexed by (int)SymbolID, so those twelve enum values must all
            // be below 12.
            TotalNumberOfSpawnVectors = new int[12];
            //
            // 
            allPositionVectors = new Vector2[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY][];
            // allPositionVectors was just sized to the grid, which this fill requires. The fill
            // must come before CreateSpawnPointsArray, because that method copies its entries out
            // of the allPositionGridCoords table created here.
            allPositionVectorsFill();
            //
            // Create Maze Square dict
            //
            CreateMazeSquareDictionary();
            //
            // Create the current Play ground
            //
            CreateLevelGrid();
            //
            // Element order MUST match enum order
            //
            CreateSpawnPointsArray('0', SymbolID.Digit0);
            // CreateLevelGrid has run by this point, which matters because every marker scan reads
            // mazeGrid. Each call scans the whole grid for one character and stores its cells
            // under the given SymbolID; a character with no cells leaves its slot null and its
            // count 0.
            CreateSpawnPointsArray('1', SymbolID.Digit1);
            CreateSpawnPointsArray('2', SymbolID.Digit2);
            CreateSpawnPointsArray('3', SymbolID.Digit3);
            CreateSpawnPointsArray('4', SymbolID.Digit4);
            CreateSpawnPointsArray('5', SymbolID.Digit5);
            CreateSpawnPointsArray('6', SymbolID.Digit6);
            CreateSpawnPointsArray('7', SymbolID.Digit7);
            CreateSpawnPointsArray('8', SymbolID.Digit8);
            CreateSpawnPointsArray('9', SymbolID.Digit9);
            // 'S' and 'H' fill the SymbolStart and SymbolHelp slots. The wave builders pass these
            // as the primary start and home markers of most waves.
            CreateSpawnPointsArray('S', SymbolID.SymbolStart);
            CreateSpawnPointsArray('H', SymbolID.SymbolHelp);                       
            // Static Bases
            StaticBasesToDrop = new List<GridCoord>();
            // The lists are recreated before each scan because the Create...Coords methods only
            // append. Reusing the old lists on a second Initialise would list every cell twice,
            // even though mazeGrid itself is not rebuilt.
            BasesToDrop = new List<GridCoord>();
            // 'P' cells go to StaticBasesToDrop and 'B' cells to BasesToDrop, both in a single
            // pass over the grid.
            CreateStaticBaseGridCoords('P', 'B');
            // Treasures
            TreasureLocations = new List<GridCoord>();
            // Seven calls add exactly seven entries, one per letter whether or not the letter is
            // on the map, so 't' sits at index 0, 'u' at 1, and so on up to 'z' at 6.
            CreateTreasureCoords('t');
            CreateTreasureCoords('u');
            CreateTreasureCoords('v');
            CreateTreasureCoords('w');
            CreateTreasureCoords('x');
            CreateTreasureCoords('y');            
            CreateTreasureCoords('z');
            // flags
            GreenFlagLoc = new List<GridCoord>();
            RedFlagLoc = new List<GridCoord>();
            // 'k' is passed as the green flag and 'l' as the red flag; both lists keep every
            // matching cell.
            CreateDecorationCoords('k', 'l');
            // Turrets to Drop
            GunLocations = new List<GridCoord>();
            DGunLocations = new List<GridCoord>();
            CannonLocations = new List<GridCoord>();
            DCannonLocations = new List<GridCoord>();
            BunicleLocations = new List<GridCoord>();
            FuttockLocations = new List<GridCoord>();
            CrowsNestLocations = new List<GridCoord>();
            CutlassLocations= new List<GridCoord>();
            JRogerLocations = new List<GridCoord>();
            // All nine lists must exist before this call because it appends to each of them.
            // Letter order follows the parameter order, so swapping two arguments here would swap
            // which turret list receives those cells.
            CreateTurretCoords('a','b','c','d','e','f','g','h','j');
            //
            // Pool numbers
            FreeBooterPoolNumber = 200;
            BulletPoolNumber = 100;
      
            // Both lists start empty with room for six entries, and nothing in Initialise fills
            // them.
            GentlemanStart = new List<GridCoord>(6);
            GentlemanHome = new List<GridCoord>(6);            
        }
        // Add wave
        ///<Summary>
        /// Spawn Start and Spawn End should match the enum of the spawn points on the map
        ///</Summary>
        public void AddWave(int waveNum, string waveName, SymbolID spawnStart, SymbolID spawnStart2, SymbolID spawnEnd, SymbolID spawnEnd2 ,int waveDuration, ActorTypeID enemyType, int waveNumberOfEnemies, int waveEnemySpeedFactor, int waveGroup, float waveSpawnPeriod, int waveEnemyStartHealth, int xbo, bool WaveDropThrough = false)
        {        

            // zero offset
            waveNum = waveNum - 1;
            // waveNum is 1-based: wave 1 lands at index 0, so it must lie between 1 and
            // totalNumberOfWaves or the index throws. Slots 0 and 1 are the two start markers and
            // 2 and 3 the two home markers. CreateRandomSpawnGridCoordArray alternates enemies
            // between the 0/2 pair and the 1/3 pair, so passing the same marker twice gives every
            // enemy the same marker set.
            SpawnLocationIDs [waveNum] [0] = spawnStart;
            SpawnLocationIDs [waveNum] [1] = spawnStart2;
            SpawnLocationIDs [waveNum] [2] = spawnEnd;
            SpawnLocationIDs [waveNum] [3] = spawnEnd2;
            // Wave Attributes Writing
            waveAttrs[waveNum].WaveDropThrough = WaveDropThrough;
            // These writes go straight into waveAttrs[waveNum], so the array must already cover
            // this index. A later AddWave with the same number overwrites every field set here,
            // which is how the hard-difficulty branches of the wave builders replace the last five
            // base waves.
            waveAttrs[waveNum].waveName = waveName;
            waveAttrs[waveNum].waveDuration = waveDuration;
            waveAttrs[waveNum].waveEnemyType = enemyType;
            // The enemy count later sets the length of this wave's rows in the random start and
            // home arrays.
            waveAttrs[waveNum].waveNumberOfEnemies = waveNumberOfEnemies;
            waveAttrs[waveNum].waveEnemySpeedFactor = waveEnemySpeedFactor;
            waveAttrs[waveNum].waveEnemyStartHealth = waveEnemyStartHealth;
            // xbo feeds both this field and waveSetReward below, so for every wave added here the
            // two always hold the same value.
            waveAttrs[waveNum].waveMaximumAddedExperienceOnKill = xbo;
            // Fixed at 1 for every wave added here; AddWave has no parameter that changes it.
            waveAttrs[waveNum].waveEnemyAttackFactor = 1;
            waveAttrs[waveNum].waveGroup = waveGroup;
            waveAttrs[waveNum].waveSpawnPeriod = waveSpawnPeriod;
            waveAttrs[waveNum].waveSetReward = xbo;
        }

        //
        // Actual level Grid Creator
        //
        public void CreateLevelGrid()
        {
            //
            // If the grid already exists then we really don't want to be doing this again
            //
            if (mazeGrid != null) { return; }
            // The early return above means mazeGrid_Text is read only once per instance, and later
            // Initialise calls reuse the grid. The grid is allocated at the full Dashboard size,
            // independent of how many rows the text holds.
            mazeGrid = new char[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY];
            // Row counter, advanced once per string, so the n-th string of mazeGrid_Text becomes
            // row n - 1.
            int jInd = 0;
            //
            // populate the true maze from the text array
            //
            foreach (string line in mazeGrid_Text)
            {
                // Only the first baseTowerNumberX characters of each row are read. Extra
                // characters are ignored, and a shorter row throws IndexOutOfRangeException at the
                // first missing position.
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    char displayChar = line[i];
                    // Every map character must be a key of MazeSquareDict, so
                    // CreateMazeSquareDictionary has to run first, as Initialise arranges. For
                    // example, a 'Q' anywhere in the text stops the build with an exception,
                    // because no entry uses that character.
                    if (MazeSquareDict.ContainsKey(displayChar) == false)
                    {
                        throw new ArgumentOutOfRangeException("Invalid character in the Maze");
                    }
                    // The character's position in the string becomes the first index. For example,
                    // the third character of the first row is stored at mazeGrid[2, 0].
                    mazeGrid[i, jInd] = displayChar;
                }
                // A text with more rows than baseTowerNumberY pushes jInd past the second
                // dimension, and the next store throws.
                jInd++;
            }            
        }
        //
        //  Get the level Grid
        //
        public void GetLevelGrid(ref char[,] targetArray)
        {   
            // Copies cell by cell into a caller-owned array, which must be at least
            // baseTowerNumberX by baseTowerNumberY. The elements are chars, so later writes to
            // either array do not affect the other.
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                targetArray[i, j] = mazeGrid[i, j]; 
                }  
             }          
        }

        /// <summary>
        /// A single row-major pass that appends every cell holding StaticBase to StaticBasesToDrop
        /// and every cell holding Base to BasesToDrop. Both lists must already exist. A cell can
        /// only land in both lists if the two arguments are the same character.
        /// </summary>
        public void CreateStaticBaseGridCoords(char StaticBase, char Base)
        {
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    if (mazeGrid[i, j] == StaticBase)
                    {
                        StaticBasesToDrop.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == Base)
                    {
                        BasesToDrop.Add(new GridCoord(i, j));
                    }
                }
            }                     
        }

        /// <summary>
        /// A single row-major pass that tests each cell against all nine letters independently and
        /// appends a match to that letter's list, so within each list cells appear top row first,
        /// left to right. Nothing is cleared here; Initialise creates the lists just before calling
        /// this method.
        /// </summary>
        public void CreateTurretCoords(char gun, char dgun, char cannon, char dcannon, char bunicale, char futtock, char crowsnest, char cutlass, char JRoger)
        {
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    if (mazeGrid[i, j] == gun)
                    {
                        GunLocations.Add(new GridCoord(i, j));                        
                    }
                    if (mazeGrid[i, j] == dgun)
                    {
                        DGunLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == cannon)
                    {
                        CannonLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == dcannon)
                    {
                        DCannonLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == bunicale)
                    {
                        BunicleLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == futtock)
                    {
                        FuttockLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == crowsnest)
                    {
                        CrowsNestLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == cutlass)
                    {
                        CutlassLocations.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == JRoger)
                    {
                        JRogerLocations.Add(new GridCoord(i, j));
                    }
                }
            }
        }


        /// <summary>
        /// Adds exactly one coordinate per call: the first cell, in row-major order, that holds the
        /// letter, or (0, 0) when none does. Only the first of several matching cells is kept, and
        /// each letter's index in TreasureLocations is fixed by the order of the calls.
        /// </summary>
        public void CreateTreasureCoords(char TreasureLocation)
        {
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    if (mazeGrid[i, j] == TreasureLocation)
                    {
                        TreasureLocations.Add(new GridCoord(i, j));
                        // Returning here ends both loops at once and also skips the (0, 0) append
                        // below.
                        return;
                    }
                }
            }

            // Reached only when no cell matched. Adding an entry anyway keeps the next letter's
            // index from shifting down by one.
            TreasureLocations.Add(new GridCoord(0, 0));
        }

        /// <summary>
        /// A row-major pass that appends every GreenFlag cell to GreenFlagLoc and every RedFlag
        /// cell to RedFlagLoc. Unlike the treasure scan, it keeps all matches, and it adds nothing
        /// to the flag lists when a letter is absent.
        /// </summary>
        public void CreateDecorationCoords(char GreenFlag, char RedFlag)
        {
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    if (mazeGrid[i, j] == GreenFlag)
                    {
                        GreenFlagLoc.Add(new GridCoord(i, j));
                    }
                    if (mazeGrid[i, j] == RedFlag)
                    {
                        RedFlagLoc.Add(new GridCoord(i, j));
                    }
                }
            }

            TreasureLocations.Add(new GridCoord(0, 0));
        }

        //
        // Spawn point array
        //
        public void CreateSpawnPointsArray(char Char, SymbolID MarkerName)
        {
            // Makes two passes over the grid. The first counts the cells holding Char so the slot
            // can be sized exactly; the second copies those cells in the same row-major order. For
            // example, '9' cells at (4,1), (0,2) and (7,2) produce a three-entry array in exactly
            // that order.
            int spawnIndex = 0;
            //
            // Check how many spawn points are on the map First
            //
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    // The counting pass compares against the same grid as the copy pass below, so
                    // both visit the same cells.
                    if (mazeGrid[i, j] == Char)
                    {
                        // This counter is a field, so it must be zero on entry. It is reset at the
                        // end of each call that finds cells, and it is already zero on the early
                        // return for a marker with no cells.
                        spawnVectorsMax++;
                    }
                }
            }
            //
            // Jump out of this function if no spawn points are found on the map
            //
            if (spawnVectorsMax == 0) { return; }
            //
            // initialise the jagged array to the correct size (we now know how big it needs to be 
            //
            StartHomeGridCoords[(int)MarkerName] = new GridCoord[spawnVectorsMax];
            // For an absent marker, the early return above leaves the slot null and this count 0.
            // CreateRandomSpawnGridCoordArray checks for that null before it uses a slot.
            TotalNumberOfSpawnVectors[(int)MarkerName] = spawnVectorsMax;
            //
            // Populate
            //
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    if (mazeGrid[i, j] == Char)
                    {
                        // Takes the coordinate from allPositionGridCoords, so
                        // allPositionVectorsFill must have run first, or this reads from a null
                        // array.
                        StartHomeGridCoords[(int)MarkerName][spawnIndex] = allPositionGridCoords[i, j];
                        // The copy pass visits the same cells the counting pass found, so
                        // spawnIndex finishes exactly at the array length.
                        spawnIndex++;

                    }

                }
            }
            //
            // reset spawn counter to zero for each Wave
            //
            spawnVectorsMax = 0;
        }
        //
        // Create the main structure for enemies to have random spawn points
        //
        public void CreateRandomSpawnGridCoordArray()
        {
            // Needs every wave written by AddWave first and waveAttrs holding totalNumberOfWaves
            // entries. Both outer arrays are recreated here, so picks from an earlier call are
            // discarded.
            randomStartGridCoordForEachWaveEnemy = new GridCoord[totalNumberOfWaves][];
            randomHomeGridCoordForEachWaveEnemy = new GridCoord[totalNumberOfWaves][];
            for (int i = 0; i < totalNumberOfWaves; i++)
            {
                // Each row is as long as the wave's enemy count. A wave with zero enemies gets
                // empty rows, and because the marker check sits inside the enemy loop, that check
                // never runs for such a wave.
                randomStartGridCoordForEachWaveEnemy[i] = new GridCoord[waveAttrs[i].waveNumberOfEnemies];
                randomHomeGridCoordForEachWaveEnemy[i] = new GridCoord[waveAttrs[i].waveNumberOfEnemies];
                for (int j = 0; j < waveAttrs[i].waveNumberOfEnemies; j++)
                {
                    // Prevents access to an empty spawn point that doesn't exist in the map
                    if (StartHomeGridCoords[(int)SpawnLocationIDs[i][0]] == null || StartHomeGridCoords[(int)SpawnLocationIDs[i][1]] == null 
                        || StartHomeGridCoords[(int)SpawnLocationIDs[i][2]] == null || StartHomeGridCoords[(int)SpawnLocationIDs[i][3]] == null)
                    {
                        // Thrown when any of the wave's four markers had no cells on the map,
                        // which leaves its StartHomeGridCoords slot null. The test runs once per
                        // enemy, although its result depends only on the wave.
                        throw new Exception("smID spawn point defined in the addwave is not present in the map");
                    }
                    //
                    // pull random spawn points and exit vectors for each enemy within each wave
                    //


                    if (tog1)
                    {
                        // rand.Next(n) returns a value from 0 to n - 1, so it always indexes
                        // inside the slot. For example, with five 'S' cells, Next(5) picks one of
                        // indexes 0 to 4. The start and home draws are independent, so any start
                        // cell can pair with any home cell.
                        randomStartGridCoordForEachWaveEnemy[i][j] = StartHomeGridCoords[(int)SpawnLocationIDs[i][0]][rand.Next(TotalNumberOfSpawnVectors[(int)SpawnLocationIDs[i][0]])];
                        randomHomeGridCoordForEachWaveEnemy[i][j] = StartHomeGridCoords[(int)SpawnLocationIDs[i][2]][rand.Next(TotalNumberOfSpawnVectors[(int)SpawnLocationIDs[i][2]])];
                        // For a five-enemy wave that begins with tog1 true, enemies 0, 2 and 4 use
                        // slots 0 and 2, enemies 1 and 3 use slots 1 and 3, and tog1 ends false,
                        // so the next wave begins on slots 1 and 3.
                        tog1 = false;
                    }
                    else
                    {
                        // Same random draw as above, but from the second start marker (slot 1) and
                        // the second home marker (slot 3). When both slots name the same marker,
                        // this pick behaves exactly like the other branch.
                        randomStartGridCoordForEachWaveEnemy[i][j] = StartHomeGridCoords[(int)SpawnLocationIDs[i][1]][rand.Next(TotalNumberOfSpawnVectors[(int)SpawnLocationIDs[i][1]])];
                        randomHomeGridCoordForEachWaveEnemy[i][j] = StartHomeGridCoords[(int)SpawnLocationIDs[i][3]][rand.Next(TotalNumberOfSpawnVectors[(int)SpawnLocationIDs[i][3]])];
                        tog1 = true;
                    }


                }
            }
        }
        //
        // Create all position Vectors relative to top left corner of the tile
        //
        public void allPositionVectorsFill()
        {
            // Recreated on every call, with one GridCoord per cell.
            allPositionGridCoords = new GridCoord[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY];
            // initial all position vectors
            for (int j = 0; j < Dashboard.baseTowerNumberY; j++)
            {
                for (int i = 0; i < Dashboard.baseTowerNumberX; i++)
                {
                    // allPositionVectors must already be sized to the grid, which Initialise does
                    // just before calling this method. Each cell gets four points, stepping
                    // diagonally from its top-left corner in half-tile increments.
                    allPositionVectors[i, j] = new Vector2[4];
                    // Point 0 is the cell's top-left corner. For example, with a tile size of 32,
                    // cell (2, 1) gives (64, 32).
                    allPositionVectors[i, j][0] = new Vector2(i * Dashboard.baseTowerSize, j * Dashboard.baseTowerSize);
                    // Point 1 is the cell's centre, half a tile in on each axis. The same example
                    // gives (80, 48).
                    allPositionVectors[i, j][1] = new Vector2(i * Dashboard.baseTowerSize + Dashboard.baseTowerSize / 2, j * Dashboard.baseTowerSize + Dashboard.baseTowerSize / 2);
                    // Point 2 is the cell's bottom-right corner, which is also the top-left corner
                    // of the diagonal neighbour. The example gives (96, 64).
                    allPositionVectors[i, j][2] = new Vector2(i * Dashboard.baseTowerSize + Dashboard.baseTowerSize, j * Dashboard.baseTowerSize + Dashboard.baseTowerSize);
                    // Point 3 lies one and a half tiles in on each axis, the centre of the
                    // diagonal neighbour. The example gives (112, 80), and edge cells produce
                    // points beyond the grid.
                    allPositionVectors[i, j][3] = new Vector2((i * Dashboard.baseTowerSize) + Dashboard.baseTowerSize * 1.5f, (j * Dashboard.baseTowerSize) + Dashboard.baseTowerSize * 1.5f);
                    // Built in the same pass as the vectors, so both tables always cover the same
                    // dimensions.
                    allPositionGridCoords[i, j] = new GridCoord(i, j);
                }
            }
        } // end of void



        /// <summary>
        /// Builds the static character table only once per process: the null check makes every
        /// later call, from any level, return at once. Each writeDictionaryEntry call adds one
        /// character, and adding a character twice would make Dictionary.Add throw
        /// ArgumentException. A character used in mazeGrid_Text must be added here, or
        /// CreateLevelGrid rejects the map.
        /// </summary>
        public  void CreateMazeSquareDictionary()
        {
            // Return if already Initialised
            if (MazeSquareDict != null) { return; }

            //
            //Initialise dictionary and define each maze type
            //      
            MazeSquareDict = new Dictionary<char, MazeSquareAttribute>();
            //
            //  Name Attribute wipe
            //
            MazeSquareAttribute msAttrs;
            msAttrs = new MazeSquareAttribute();
            //
            //  Passage
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true, 
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 // isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'o');                                 
                                
            //
            // Spawn Point
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true, 
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 true,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 true,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 // isTurret_BT_DroppableCursor
                                 true,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 500,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 '^');

            //
            // Test RigLine
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 true,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 true,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 // isTurret_BT_DroppableCursor
                                 true,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 ' ');
            //
            //  Base Tower
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true, 
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 true,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 true,
                                 // isTurret_BT_Droppable
                                 true,
                                 // isTowerDroppCursor
                                 true,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 //isTurret_BT_DroppableCursor
                                 true,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'B');
            //
            // Project Base (Base Tower for Build)
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 true,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 true,
                                 // isTurret_BT_Droppable
                                 true,
                                 // isTowerDroppCursor
                                 true,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 //isTurret_BT_DroppableCursor
                                 true,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'P');
            //
            //  T or Caribean Sea Square
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 true,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 true,
                                 // isTurret_BT_Droppable
                                 true,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 //isTurret_BT_DroppableCursor
                                 true,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'T');
            //
            //  X or Caribean Sea Square For root of big Turrets
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 true,
                                 // is_X_Turret
                                 true,
                                 // isTurret_BTX_Droppable
                                 true,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 true,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'X');
            //
            //  A or Caribean Sea Square For canon like turrets (they use four squares)
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 true,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'A');
            //
            //   W
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 true,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'W');
            //
            //   F
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 true,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 true,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'F');
            //
            // B Retired
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 false,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'R');
            //
            //E Retired
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 1,
                                 // isFixedToFloor
                                 false,
                                 // debugDisplayChar
                                 'E');
            //
            // Fence
            //
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 '#');
            //
            //  Ghost B Tower
            // 
            writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 true,
                                 // isEdge,
                                 false,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 true,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 'G');
           //
           // Gate Posts (will require special coordinate ember code!)
           //
               writeDictionaryEntry(msAttrs,
                                 // isAnythingDroppable,
                                 false,
                                 // isEdge,
                                 true,
                                 // isBaseTowerDroppable
                                 false,
                                 // isGhost
                                 false,
                                 // is_B_BaseTower
                                 false,
                                 // isTurret
                                 false,
                                 // is_X_Turret
                                 false,
                                 // isTurret_BTX_Droppable
                                 false,
                                 // isTurret_BT_Droppable
                                 false,
                                 // isTowerDroppCursor
                                 false,
                                 // isTurret_BTX_DroppableCursor
                                 false,
                                 //isTurret_BT_DroppableCursor   
                                 false,
                                 // isFloaterDroppable
                                 false,
                                 // moveCost
                                 -1,
                                 // isFixedToFloor
                                 true,
                                 // debugDisplayChar
                                 '*');
               //
               // Lava
               //
               writeDictionaryEntry(msAttrs,
                                // isAnythingDroppable,
                                false,
                                // isEdge,
                                true,
                                // isBaseTowerDroppable
                                false,
                                // isGhost
                                false,
                                // is_B_BaseTower
                                false,
                                // isTurret
                                false,
                                // is_X_Turret
                                false,
                                // isTurret_BTX_Droppable
                                false,
                                // isTurret_BT_Droppable
                                false,
                                // isTowerDroppCursor
                                false,
                                // isTurret_BTX_DroppableCursor
                                false,
                                //isTurret_BT_DroppableCursor
                                false,
                                // isFloaterDroppable
                                false,
                                // moveCost
                                1,
                                // isFixedToFloor
                                true,
                                // debugDisplayChar
                                '-');
               //
               // Battlements
               //   
               writeDictionaryEntry(msAttrs,
                                // isAnythingDroppable,
                                false,
                                // isEdge,
                                true,
                                // isBaseTowerDroppable
                                false,
                                // isGhost
                                false,
                                // is_B_BaseTower
                                false,
                                // isTurret
                                false,
                                // is_X_Turret
                                false,
                                // isTurret_BTX_Droppable
                                false,
                                // isTurret_BT_Droppable
                                false,
                                // isTowerDroppCursor
                                false,
                                // isTurret_BTX_DroppableCursor
                                false,
                                //isTurret_BT_DroppableCursor
                                false,
                                // isFloaterDroppable
                                false,
                                // moveCost
                                500,
                                // isFixedToFloor
                                true,
                                // debugDisplayChar
                                '+');
               //
               // Battlements (' Added High Cost ')
               //   
               writeDictionaryEntry(msAttrs,
                                // isAnythingDroppable,
                                false,
                                // isEdge,
                                true,
                                // isBaseTowerDroppable
                                false,
                                // isGhost
                                false,
                                // is_B_BaseTower
                                false,
                                // isTurret
                                false,
                                // is_X_Turret
                                false,
                                // isTurret_BTX_Droppable
                                false,
                                // isTurret_BT_Droppable
                                false,
                                // isTowerDroppCursor
                                false,
                                // isTurret_BTX_DroppableCursor
                                false,
                                //isTurret_BT_DroppableCursor
                                false,
                                // isFloaterDroppable
                                false,
                                // moveCost
                                500,
                                // isFixedToFloor
                                true,
                                // debugDisplayChar
                                '=');
            //
            // Spawn Points
            //  
               writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'S');

               // 'H' gets exactly the same attributes as 'S' above: every droppable, edge, base
               // and turret flag false, moveCost 2 and fixed to floor. CreateSpawnPointsArray
               // finds the SymbolHelp cells by this same character, and the wave builders use
               // SymbolHelp as their main home marker.
               writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'H');

            // The digits '0' to '9' are marker characters scanned into the Digit0 to Digit9 slots.
            // Each gets the same attributes as 'S' and 'H', so every marker cell carries moveCost
            // 2 with every droppable flag false.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '0');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '1');

            // '2' is the start marker of the Enemy4 and boss waves in both wave builders, so any
            // map that uses them needs at least one '2' cell.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '2');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '3');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '4');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '5');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '6');

            // '7' is the second home marker of every wave in TwoStartTwoHome.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '7');

            // '8' is the second start marker of the Enemy4 and boss waves in TwoStartTwoHome.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '8');

            // '9' is the second start marker of the regular waves in TwoStartTwoHome, so enemies
            // alternate between 'S' cells and '9' cells.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               '9');

            // The treasure letters 't' to 'z' share the marker attributes. CreateTreasureCoords
            // keeps only the first cell of each letter, but every cell is still stored in mazeGrid
            // and must pass the key check here.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               't');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'u');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'v');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'w');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'x');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'y');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'z');

            // The turret letters 'a' to 'h' and 'j' share the marker attributes as well.
            // CreateTurretCoords collects every cell of each letter into its own list.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'a');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'b');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'c');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'd');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'e');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'f');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'g');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'h');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'j');

            // 'k' is the green flag letter passed to CreateDecorationCoords.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'k');

            // 'l' is the red flag letter passed to CreateDecorationCoords.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'l');

            // 'm', 'n', 'i', 'p', 'q', 'r' and 's' are accepted in maps, but no scan in this class
            // reads them, so their cells live only in mazeGrid.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'm');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'n');

            // 'i' is added after 'n' here, but the order of additions has no effect on dictionary
            // lookups; what matters is that each character is added only once.
            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor 
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'i');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'p');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'q');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               'r');

            writeDictionaryEntry(msAttrs,
               // isAnythingDroppable,
               false,
               // isEdge,
               false,
               // isBaseTowerDroppable
               false,
               // isGhost
               false,
               // is_B_BaseTower
               false,
               // isTurret
               false,
               // is_X_Turret
               false,
               // isTurret_BTX_Droppable
               false,
               // isTurret_BT_Droppable
               false,
               // isTowerDroppCursor
               false,
               // isTurret_BTX_DroppableCursor
               false,
               //isTurret_BT_DroppableCursor
               false,
               // isFloaterDroppable
               false,
               // moveCost
               2,
               // isFixedToFloor
               true,
               // debugDisplayChar
               's');
        }
        //
        // Start Game = Start ^^^ Spawn Wizard
        //
        public void startgameDictionaryUpdate()
        {
            // Replaces the 'G' entry with a version that keeps isGhost true but also allows
            // base-tower drops and has moveCost 1. MazeSquareDict is static, so the change applies
            // to every level.
            MazeSquareAttribute mazeSquareAttribute;
            mazeSquareAttribute = new MazeSquareAttribute();
            // The old entry must be removed first, because Dictionary.Add throws on an existing
            // key. Remove on a missing key just returns false, so this works even when 'G' is
            // absent, but it throws if the dictionary has not been built.
            MazeSquareDict.Remove('G');
            // A fresh attribute value is built for each update, so nothing from an earlier 'G'
            // entry carries over.
            writeDictionaryEntry(mazeSquareAttribute,
                //
                // isAnythingDroppable
                //   
                                 true,
                // isEdge
                //           
                                 false,
                // isBaseTowerDroppable
                //
                                 true,
                // isGhost
                //
                                 true,
                // is_B_BaseTower
                //
                                 false,
                // isTurret
                //
                                 false,
                // is_X_Turret
                //
                                 false,
                // isTurret_BTX_Droppable
                //
                                 false,
                // isTurret_BT_Droppable
                //
                                 false,
                // isTowerDroppCursor
                //
                                 false,
                // isTurret_BTX_DroppableCursor
                //
                                 false,
                // isTurret_BT_DroppableCursor
                //
                                 false,
                // isFloaterDroppable
                //
                                 false,
                // moveCost
                //
                                 1,
                // isFixedToFloor
                //
                                 true,
                // debugDisplayChar
                //
                                 'G'
                                 );
        }
        //
        // New Game = Stop  ^^^ Spawn Wizard
        //
        public void newGameDictionaryUpdate()
        {
            // Puts back exactly the 'G' flags that CreateMazeSquareDictionary wrote: ghost true,
            // no base-tower drops and moveCost -1. This lets the start and new-game updates
            // alternate any number of times.
            MazeSquareAttribute mazeSquareAttribute;
            mazeSquareAttribute = new MazeSquareAttribute();
            // Remove must come before Add here too, because writeDictionaryEntry adds with
            // Dictionary.Add, which throws on an existing key.
            MazeSquareDict.Remove('G');
            writeDictionaryEntry(mazeSquareAttribute,
                //
                // isAnythingDroppable
                //   
                                 true,
                // isEdge
                //           
                                 false,
                // isBaseTowerDroppable
                //
                                 false,
                // isGhost
                //
                                 true,
                // is_B_BaseTower
                //
                                 false,
                // isTurret
                //
                                 false,
                // is_X_Turret
                //
                                 false,
                // isTurret_BTX_Droppable
                //
                                 false,
                // isTurret_BT_Droppable
                //
                                 false,
                // isTowerDroppCursor
                //
                                 false,
                // isTurret_BTX_DroppableCursor
                //
                                 false,
                // isTurret_BT_DroppableCursor
                //
                                 false,
                // isFloaterDroppable
                //
                                 false,
                // moveCost
                //
                                 -1,
                // isFixedToFloor
                //
                                 true,
                // debugDisplayChar
                //
                                 'G');

        }
        ///
        /// 
        /// Two Start Two Home
        /// 
        public void TwoStartTwoHome(float rewardFineTune, string OfTota, ref int wn, ref int wne)
        {
            // Start Easy
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 37
                        , ActorTypeID.Enemy1, /* # ships, speed,            */ 20, 20, 3, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            // This writes the full wave table for maps with two start and two home markers, so the
            // map needs 'S', '9', '2', '8', 'H' and '7' cells. wn is the 1-based wave number and
            // wne the enemyHealth index; both are ref parameters and rise by one after every
            // AddWave, so the caller gets them back advanced. A regular wave is named wn followed
            // by OfTota: for example, OfTota " of 60" names wave 12 "12 of 60".
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                         , ActorTypeID.Enemy2, /* # ships, speed,            */ 19, 20, 4, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy3, /* # ships, speed,            */ 16, 34, 3, 2.5f, enemyHealth[wne], 2, false); wn++; wne++;
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                         , ActorTypeID.Enemy4, /* # ships, speed,            */ 22, 20, 5, 0.1f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy5, /* # ships, speed,            */ 25, 20, 3, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                        , ActorTypeID.Enemy6, /* # ships, speed,            */ 28, 20, 4, 3.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy7, /* # ships, speed,            */ 12, 18, 3, 3.0f, enemyHealth[wne], 4, false); wn++; wne++;

            // Boss waves use a fixed, space-padded name in place of the number, and their reward
            // is (int)(50 * rewardFineTune), which truncates toward zero: a rewardFineTune of 1.5
            // gives 75, and 1.33 gives 66.
            AddWave(wn, "BOSS  ONE           " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss2, /* # ships, speed,            */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;

            // Start Medium
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy1, /* # ships, speed,            */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                         , ActorTypeID.Enemy2, /* # ships, speed,            */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy3, /* # ships, speed,            */ 22, 41, 3, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                         , ActorTypeID.Enemy4, /* # ships, speed,            */ 22, 20, 4, 0.1f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy5, /* # ships, speed,            */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy6, /* # ships, speed,            */ 30, 20, 4, 3.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 85
                        , ActorTypeID.Enemy7, /* # ships, speed,            */ 16, 20, 2, 3.0f, enemyHealth[wne], 4, false); wn++; wne++;

            // Second boss wave. If wn entered at 1, this is wave 16, since each tier is seven
            // regular waves followed by one boss.
            AddWave(wn, "BOSS TWO            " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss3, /* # ships, speed,            */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(100 * rewardFineTune), false); wn++; wne++;

            //
            // Start Hard
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy1, /* # ships, speed,            */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 57
                         , ActorTypeID.Enemy2, /* # ships, speed,            */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy3, /* # ships, speed,            */ 20, 40, 4, 2.5f, enemyHealth[wne], 4, false); wn++; wne++;
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy4, /* # ships, speed,            */ 25, 20, 4, 0.1f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy5, /* # ships, speed,            */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy6, /* # ships, speed,            */ 35, 20, 4, 3.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy7, /* # ships, speed,            */ 22, 20, 2, 3.0f, enemyHealth[wne], 6, false); wn++; wne++;

            // Third boss wave, wave 24 when wn entered at 1, with a reward of 100 times
            // rewardFineTune, truncated.
            AddWave(wn, "BOSS THREE          " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss4, /* # ships, speed,            */ 2, 40, 1, 0.0f, enemyHealth[wne], (int)(100 * rewardFineTune), false); wn++; wne++;



            // Start Harder...
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy1, /* # ships, speed,            */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy2, /* # ships, speed,           */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy3, /* # ships, speed,            */ 20, 40, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy4, /* # ships, speed,            */ 25, 20, 4, 0.1f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy5, /* # ships, speed,            */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy6, /* # ships, speed,             */ 45, 20, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy7, /* # ships, speed,             */ 25, 20, 2, 3.0f, enemyHealth[wne], 8, false); wn++; wne++;

            // Fourth boss wave, wave 32 when wn entered at 1. It has six ships in place of two and
            // a reward of (int)(30 * rewardFineTune).
            AddWave(wn, "BOSS FOUR           " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 20, 1, 0.0f, enemyHealth[wne], (int)(30 * rewardFineTune), false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy2, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy3, /* # ships, speed,              */ 20, 40, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
            //
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy4, /* # ships, speed,             */ 25, 20, 4, 0.1f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                         , ActorTypeID.Enemy5, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                        , ActorTypeID.Enemy6, /* # ships, speed,             */ 45, 20, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy7, /* # ships, speed,             */ 25, 20, 2, 3.0f, enemyHealth[wne], 8, false); wn++; wne++;

            // Wave 40 when wn entered at 1. It is the first of the five waves that the PirateKing
            // and Nightmare branch below steps back over and writes again.
            AddWave(wn, "BIG BOSS            " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy1, /* # ships, speed,      */ 60, 20, 4, 1.0f, enemyHealth[wne], 8, false); wn++; wne++;

            AddWave(wn, "SUPER BOSS          " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss7,  /* # ships, speed,         */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(10 * rewardFineTune), false); wn++; wne++;
            AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy2, /* # ships, speed,      */ 99, 20, 4, 1.0f, enemyHealth[wne], 9, false); wn++; wne++;

            // Wave 44, the last of the base sequence. Its reward of (int)(1.0f * rewardFineTune)
            // is 0 for any rewardFineTune below 1 and 2 when it is 2.
            AddWave(wn, "Here's Johnny       " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Boss8,  /* # ships, speed,         */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(1.0f * rewardFineTune), false); wn++; wne++;

            /// DifficultySetting.PirateKing:
            if ((StaticHub.currentDifficulty == DifficultySetting.PirateKing)
                || (StaticHub.currentDifficulty == DifficultySetting.Nightmare))
            {
                // Step back over the last five waves
                wne = wne - (5);
                // Both counters go back five together, so the next AddWave overwrites the last
                // five base waves. Starting from wn 1, they had reached 45 and now point at 40;
                // the branch writes waves 40 to 60 and leaves wn at 61, giving the 60 waves that
                // DifficultyAdjust_WaveNo reports for these two settings.
                wn = wn - (5);
                //
                // SHJ sequence
                //
                AddWave(wn, "BOSS FIVE           " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(200 * rewardFineTune), false); wn++; wne++;
                // Waves 41 and 43 are written again with the same values they already had. The net
                // change of the overwrite is the new boss names at 40, 42 and 44 and the rewards
                // at 40 and 42, raised to 200 times rewardFineTune.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy1, /* # ships, speed,   */ 60, 20, 4, 1.0f, enemyHealth[wne], 8, false); wn++; wne++;

                //
                // Six
                AddWave(wn, "BOSS SIX            " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(200 * rewardFineTune), false); wn++; wne++;
                // Rewrites wave 43 unchanged: 99 ships of Enemy2 with reward 9, as in the base
                // sequence.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                        , ActorTypeID.Enemy2, /* # ships, speed,   */ 99, 20, 4, 1.0f, enemyHealth[wne], 9, false); wn++; wne++;
                //
                // Seven
                AddWave(wn, "BOSS SEVEN          " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Boss8,  /* # ships, speed,          */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(1 * rewardFineTune), false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                // From wave 45 onward (counting from wn 1), the branch writes past the base 44
                // waves. Across waves 45 to 52, the ship count rises from 25 to 38 and the speed
                // factor from 20 to 27, one step per wave.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 27, 21, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy2, /* # ships, speed,           */ 28, 22, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                // Wave 48 is the first in this run with a 2.5 spawn period and reward 6, matching
                // the Enemy3 waves of the base sequence.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy3, /* # ships, speed,            */ 30, 23, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy4, /* # ships, speed,           */ 32, 24, 4, 0.1f, enemyHealth[wne], 6, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy5, /* # ships, speed,           */ 34, 25, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy6, /* # ships, speed,            */ 36, 26, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
                // Wave 52 closes the first extended run with the group argument at 2, as every
                // Enemy7 wave in this method has.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Enemy7, /* # ships, speed,            */ 38, 27, 2, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;

                // Wave 53 reuses the "Here's Johnny" name but with six Boss5 ships and a reward of
                // (int)(50 * rewardFineTune).
                AddWave(wn, "Here's Johnny       " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 24, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
                // Waves 54 to 59 keep climbing: 40, 45, 50, 55, 60 and 70 ships, with the speed
                // factor rising from 28 to 33.
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 40, 28, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy2, /* # ships, speed,            */ 45, 29, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy3, /* # ships, speed,             */ 50, 30, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy4, /* # ships, speed,            */ 55, 31, 4, 0.1f, enemyHealth[wne], 6, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                             , ActorTypeID.Enemy5, /* # ships, speed,            */ 60, 32, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, /*_Start*/ SymbolID.SymbolStart, SymbolID.Digit9, SymbolID.SymbolHelp, SymbolID.Digit7, 47
                            , ActorTypeID.Enemy6, /* # ships, speed,             */ 70, 33, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;

                // Wave 60 is the final wave written. If wne started at 0, it reads
                // enemyHealth[59], the highest health index either difficulty path uses.
                AddWave(wn, "HELP!!              " /*_Start*/, SymbolID.Digit2, SymbolID.Digit8, SymbolID.SymbolHelp, SymbolID.Digit7, 60
                            , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 20, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
            }
        }

        /// <summary>
        /// Same wave layout and counts as TwoStartTwoHome: 44 waves, or 60 on PirateKing and
        /// Nightmare after stepping back five. Here each wave passes the same marker for both start
        /// slots and for both home slots, so the alternation in CreateRandomSpawnGridCoordArray
        /// always draws from one start and one home marker, and the map only needs 'S', '2' and 'H'
        /// cells.
        /// </summary>
        public void OneStartOneHome(float rewardFineTune, string OfTota, ref int wn, ref int wne)
        {
            // wn is used twice: AddWave subtracts one from it to get the stored index, and joined
            // to OfTota it forms the displayed wave name.
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 37
                                  , ActorTypeID.Enemy1, /* # ships, speed,             */ 20, 20, 3, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                  , ActorTypeID.Enemy2, /* # ships, speed,             */ 19, 20, 4, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy3, /* # ships, speed,             */ 16, 34, 3, 2.5f, enemyHealth[wne], 2, false); wn++; wne++;

            // Enemy4 waves start from '2' cells, not 'S' cells, and use a 0.1 spawn period, the
            // smallest non-zero period in either table.
            AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                  , ActorTypeID.Enemy4, /* # ships, speed,             */ 22, 20, 5, 0.1f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy5, /* # ships, speed,             */ 25, 20, 3, 2.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                 , ActorTypeID.Enemy6, /* # ships, speed,              */ 28, 20, 4, 3.0f, enemyHealth[wne], 1, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                 , ActorTypeID.Enemy7, /* # ships, speed,              */ 12, 18, 3, 3.0f, enemyHealth[wne], 4, false); wn++; wne++;

            // Unlike TwoStartTwoHome, whose boss waves pass 0.0, the boss waves in the base
            // sequence here pass a spawn period of 1.0. The boss waves in the hard branch below
            // pass 0.0 in both methods.
            AddWave(wn, "BOSS  ONE           ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss2, /* # ships, speed,             */ 2, 20, 1, 1.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy1, /* # ships, speed,             */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                    , ActorTypeID.Enemy2, /* # ships, speed,             */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy3, /* # ships, speed,             */ 22, 41, 3, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                  , ActorTypeID.Enemy4, /* # ships, speed,             */ 22, 20, 4, 0.1f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy5, /* # ships, speed,             */ 22, 20, 4, 2.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy6, /* # ships, speed,             */ 30, 20, 4, 3.0f, enemyHealth[wne], 2, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 85
                                  , ActorTypeID.Enemy7, /* # ships, speed,             */ 16, 20, 2, 3.0f, enemyHealth[wne], 4, false); wn++; wne++;

            // Second boss, wave 16 when wn entered at 1, with a reward of (int)(100 *
            // rewardFineTune).
            AddWave(wn, "BOSS TWO            ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss3, /* # ships, speed,             */ 2, 20, 1, 1.0f, enemyHealth[wne], (int)(100 * rewardFineTune), false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 57
                                  , ActorTypeID.Enemy2, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy3, /* # ships, speed,             */ 20, 40, 4, 2.5f, enemyHealth[wne], 4, false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy4, /* # ships, speed,             */ 25, 20, 4, 0.1f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy5, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy6, /* # ships, speed,             */ 35, 20, 4, 3.0f, enemyHealth[wne], 3, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy7, /* # ships, speed,             */ 22, 20, 2, 3.0f, enemyHealth[wne], 6, false); wn++; wne++;

            // Third boss, wave 24 when wn entered at 1, passing 40 as its speed factor, which is
            // twice the other bosses' 20.
            AddWave(wn, "BOSS THREE          ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss4, /* # ships, speed,             */ 2, 40, 1, 1.0f, enemyHealth[wne], (int)(100 * rewardFineTune), false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy2, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy3, /* # ships, speed,             */ 20, 40, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy4, /* # ships, speed,             */ 25, 20, 4, 0.1f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy5, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 4, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy6, /* # ships, speed,             */ 45, 20, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy7, /* # ships, speed,             */ 25, 20, 2, 3.0f, enemyHealth[wne], 8, false); wn++; wne++;

            // Fourth boss, wave 32 when wn entered at 1, with six ships and a reward of (int)(30 *
            // rewardFineTune).
            AddWave(wn, "BOSS FOUR           ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 20, 1, 1.0f, enemyHealth[wne], (int)(30 * rewardFineTune), false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy2, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy3, /* # ships, speed,             */ 20, 40, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;

            AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy4, /* # ships, speed,             */ 25, 20, 4, 0.1f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy5, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                                  , ActorTypeID.Enemy6, /* # ships, speed,             */ 45, 20, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy7, /* # ships, speed,             */ 25, 20, 2, 3.0f, enemyHealth[wne], 8, false); wn++; wne++;

            // Wave 40 when wn entered at 1, the first of the five that the hard branch rewrites.
            AddWave(wn, "BIG BOSS            ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 1.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy1, /* # ships, speed,      */ 60, 20, 4, 1.0f, enemyHealth[wne], 8, false); wn++; wne++;

            AddWave(wn, "SUPER BOSS          ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss7,  /* # ships, speed,         */ 2, 20, 1, 1.0f, enemyHealth[wne], (int)(10 * rewardFineTune), false); wn++; wne++;
            AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                  , ActorTypeID.Enemy2, /* # ships, speed,      */ 99, 20, 4, 1.0f, enemyHealth[wne], 9, false); wn++; wne++;

            // Wave 44, where the base sequence ends. On CabinBoy and Captain, wn leaves this
            // method five past wave 40.
            AddWave(wn, "Here's Johnny       ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                                              , ActorTypeID.Boss8,  /* # ships, speed,         */ 2, 20, 1, 1.0f, enemyHealth[wne], (int)(1.0f * rewardFineTune), false); wn++; wne++;
            /// DifficultySetting.PirateKing:
            if ((StaticHub.currentDifficulty == DifficultySetting.PirateKing)
                || (StaticHub.currentDifficulty == DifficultySetting.Nightmare))
            {
                // Step back over the last five waves
                wne = wne - (5);
                // Same five-wave step back as in TwoStartTwoHome. The branch then writes waves 40
                // to 60, counting from wn 1, so enemyHealth must reach index wne + 20 from this
                // point.
                wn = wn - (5);
                //
                // SHJ sequence
                //
                AddWave(wn, "BOSS FIVE           ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(200 * rewardFineTune), false); wn++; wne++;
                // Wave 41 is written again with its base values of 60 Enemy1 ships and reward 8,
                // so its stored attributes do not change.
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                        , ActorTypeID.Enemy1, /* # ships, speed,   */ 60, 20, 4, 1.0f, enemyHealth[wne], 8, false); wn++; wne++;

                //
                // Six
                AddWave(wn, "BOSS SIX            ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Boss7,  /* # ships, speed,             */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(200 * rewardFineTune), false); wn++; wne++;
                // Wave 43 is also written again unchanged: 99 Enemy2 ships with reward 9.
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                        , ActorTypeID.Enemy2, /* # ships, speed,   */ 99, 20, 4, 1.0f, enemyHealth[wne], 9, false); wn++; wne++;
                //
                // Seven
                AddWave(wn, "                    ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Boss8,  /* # ships, speed,          */ 2, 20, 1, 0.0f, enemyHealth[wne], (int)(1 * rewardFineTune), false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 25, 20, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                // From here the extended run mirrors TwoStartTwoHome's ship counts and speed
                // factors wave for wave; only the marker slots differ.
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 27, 21, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy2, /* # ships, speed,           */ 28, 22, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy3, /* # ships, speed,            */ 30, 23, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy4, /* # ships, speed,           */ 32, 24, 4, 0.1f, enemyHealth[wne], 6, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy5, /* # ships, speed,           */ 34, 25, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy6, /* # ships, speed,            */ 36, 26, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Enemy7, /* # ships, speed,            */ 38, 27, 2, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;

                // Wave 53 reuses the "Here's Johnny" name for six Boss5 ships, just as in
                // TwoStartTwoHome.
                AddWave(wn, "Here's Johnny       ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 24, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
                // Waves 54 to 59 rise from 40 to 70 ships, with speed factors 28 to 33, matching
                // the two-marker version.
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy1, /* # ships, speed,             */ 40, 28, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy2, /* # ships, speed,            */ 45, 29, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy3, /* # ships, speed,             */ 50, 30, 4, 2.5f, enemyHealth[wne], 6, false); wn++; wne++;
                //
                AddWave(wn, wn + OfTota, SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy4, /* # ships, speed,            */ 55, 31, 4, 0.1f, enemyHealth[wne], 6, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                             , ActorTypeID.Enemy5, /* # ships, speed,            */ 60, 32, 4, 2.0f, enemyHealth[wne], 5, false); wn++; wne++;
                AddWave(wn, wn + OfTota, SymbolID.SymbolStart, SymbolID.SymbolStart, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 47
                            , ActorTypeID.Enemy6, /* # ships, speed,             */ 70, 33, 4, 3.0f, enemyHealth[wne], 5, false); wn++; wne++;

                // Wave 60, the last written. It leaves wn one past the final wave so the caller
                // can check the total.
                AddWave(wn, "HELP!!              ", SymbolID.Digit2, SymbolID.Digit2, SymbolID.SymbolHelp, SymbolID.SymbolHelp, 60
                            , ActorTypeID.Boss5, /* # ships, speed,             */ 6, 20, 1, 0.0f, enemyHealth[wne], (int)(50 * rewardFineTune), false); wn++; wne++;
            }
        }
        /// <summary>
        /// Write GridMazeSquare dictionary entry
        /// </summary>
        private void writeDictionaryEntry(MazeSquareAttribute mazeSquareAttribute,
                                          bool isAnythingDroppable,
                                          bool isEdge,
                                          bool isBaseTowerDroppable,
                                          bool isGhost,
                                          bool is_B_BaseTower,
                                          bool isTurret,
                                          bool is_X_Turret,
                                          bool isTurret_BTX_Droppable,
                                          bool isTurret_BT_Droppable,                                          
                                          bool isTowerDroppCursor,
                                          bool isTurret_BTX_DroppableCursor,
                                          bool isTurret_BT_DroppableCursor,
                                          bool isFloaterDroppable,
                                          int moveCost,
                                          bool isFixedToFloor,
                                          char debugDisplayChar)
        {
            // Copies the flags onto the given attribute and stores it under debugDisplayChar, so
            // the display character doubles as the map character that CreateLevelGrid looks up.
            // Dictionary.Add throws ArgumentException when that character is already a key, which
            // is why the 'G' updates remove the old entry first.
            mazeSquareAttribute.isGhostBase = isGhost;
            mazeSquareAttribute.isAllAnythingDroppable = isAnythingDroppable;
            mazeSquareAttribute.containsAnEdge = isEdge;
            mazeSquareAttribute.isBaseTowerDroppable = isBaseTowerDroppable;
            // One flag feeds two fields, here and for isTurret below: is_B_BaseTower sets both
            // containsABaseTower and isAllBaseTower, so entries made here always hold matching
            // values in each pair.
            mazeSquareAttribute.containsABaseTower = is_B_BaseTower;
            mazeSquareAttribute.isAllBaseTower = is_B_BaseTower;
            mazeSquareAttribute.containsATurret = isTurret;
            mazeSquareAttribute.isAllTurret = isTurret;
            // is_X_Turret is stored as isRootOfTurret; it is separate from isTurret, so an entry
            // can be a turret square without being a root.
            mazeSquareAttribute.isRootOfTurret = is_X_Turret;
            // The BTX flag is stored under the shorter name isTurretDroppable, while the BT flag
            // keeps its own name on the next field.
            mazeSquareAttribute.isTurretDroppable = isTurret_BTX_Droppable;
            mazeSquareAttribute.isTurret_BT_Droppable = isTurret_BT_Droppable;
            mazeSquareAttribute.isFloaterDroppable = isFloaterDroppable;
            mazeSquareAttribute.moveCost = moveCost;
            mazeSquareAttribute.isFixedToFloor = isFixedToFloor;
            mazeSquareAttribute.debugDisplayChar = debugDisplayChar;
            // isTowerDroppCursor is stored under isTurretDroppableCursor; the other two cursor
            // flags keep their names.
            mazeSquareAttribute.isTurretDroppableCursor = isTowerDroppCursor;
            mazeSquareAttribute.isTurret_BT_DroppableCursor = isTurret_BT_DroppableCursor;
            mazeSquareAttribute.isTurret_BTX_DroppableCursor = isTurret_BTX_DroppableCursor;
            // The entry goes in last, after every field has been set.
            MazeSquareDict.Add(debugDisplayChar, mazeSquareAttribute);
        }
        //
        // Basic Starting Cash bonus per difficulty
        //
        public int DifficultyAdjust_Money(int money)
        {
            int bonus;
            // Adds a flat bonus to the given amount. For example, 300 becomes 360 on CabinBoy and
            // 320 on Captain, and stays 300 on PirateKing, Nightmare or any other setting. The
            // parameter hides the money field, so this only returns a value and changes nothing.
            switch (StaticHub.currentDifficulty)
            {
                case DifficultySetting.CabinBoy:
                    bonus = 60;
                    break;
                case DifficultySetting.Captain:
                    bonus = 20;
                    break;
                case DifficultySetting.PirateKing:
                    bonus = 0;
                    break;
                case DifficultySetting.Nightmare:
                    bonus = 0;
                    break;
                default:
                    bonus = 0;
                    break;
            }
            return money + bonus;
        }
        //
        // Difficulty Reward Adjustment
        //
        public float DifficultyAdjust_Reward(float reward)
        {
            float scaleFactor;
            // Multiplies the reward by 2, 1.5 or 1. For example, a reward of 10 becomes 20 on
            // CabinBoy and 15 on Captain, and stays 10 on PirateKing, Nightmare or any other
            // setting.
            switch (StaticHub.currentDifficulty)
            {
                case DifficultySetting.CabinBoy:
                    scaleFactor = 2f;
                    break;
                case DifficultySetting.Captain:
                    scaleFactor = 1.5f;
                    break;
                case DifficultySetting.PirateKing:
                    scaleFactor = 1f;
                    break;
                case DifficultySetting.Nightmare:
                    scaleFactor = 1f;
                    break;
                default:
                    scaleFactor = 1f;
                    break;
            }
            return (reward * scaleFactor);
        }
        //
        // Difficulty Adjust Enemy Health Array
        //
        public int[] DifficultyAdjust_EnemyHealth()
        {
            // Returns the stored array itself rather than a copy, since arrays are reference
            // types, so changing an element through the result changes that table. An unrecognised
            // difficulty falls back to the easy table.
            switch (StaticHub.currentDifficulty)
            {
                case DifficultySetting.CabinBoy:
                    return enemyHealthEasyxx;
                case DifficultySetting.Captain:
                    return enemyHealthNormal;
                case DifficultySetting.PirateKing:
                    return enemyHealthHardxx;
                case DifficultySetting.Nightmare:
                    return enemyHealthNimare;
                default:
                    return enemyHealthEasyxx;
            }
        }
        //
        // Difficulty Adjust Wave Number
        //
        public int DifficultyAdjust_WaveNo()
        {
            // 44 matches the number of waves TwoStartTwoHome and OneStartOneHome write on the two
            // easier settings, and 60 matches what their PirateKing and Nightmare branch writes.
            // Any other value gets 44.
            switch (StaticHub.currentDifficulty)
            {
                case DifficultySetting.CabinBoy:
                    return 44;
                case DifficultySetting.Captain:
                    return 44;
                case DifficultySetting.PirateKing:
                    return 60;
                case DifficultySetting.Nightmare:
                    return 60;
                default:
                    return 44;
            }
        }

    }
}
