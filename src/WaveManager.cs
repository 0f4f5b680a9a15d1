/*
 * Drives enemy waves for the current level: spawns the level's gentlemen, counts down each wave,
 * releases enemies in groups on a spawn timer, moves to the next wave, and decides when the level
 * is won or lost. The owner passes its GameLogic to the constructor, calls Initialise once the
 * level is set up, and then calls Update each frame. Update runs Dropper for normal timing or
 * DropperFast while dropWave is set. Both hand each spawn to DropEnemy, which builds the enemy,
 * applies the current wave's stats through SetWaveAttributes, and spawns it. Wave data comes from
 * GameplayScreen.currentLevel, indexed by the static WaveCounter.
 */
#region Using Statements
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    public class WaveManager 
    {
        GameLogic gameLogic_;
        GameLogic gameLogic
        {
            get {return gameLogic_;}
            set {gameLogic_ = value;}
        }

        /// <summary>
        /// Holds the enemy most recently built by DropEnemy so that SetWaveAttributes can apply
        /// stats to it; gentlemen are never stored here.
        /// </summary>
        Enemy waveEnemy_;
        public Enemy WaveEnemy
        {
            get{return waveEnemy_;}
            set{waveEnemy_ = value;}
        }

        /// <summary>
        /// Result flag for DropEnemy; it is cleared only when the actor type matches no case.
        /// </summary>
        bool wasSpawned_;
        bool wasSpawned
        {
            get { return wasSpawned_; }
            set { wasSpawned_ = value; }
        }

        /// <summary>
        /// While true, Update uses DropperFast instead of Dropper to release the rest of the
        /// current wave on the short fixed period. DropperFast clears it once the wave has fully
        /// spawned without dropping through.
        /// </summary>
        public bool dropWave;

        bool allEnemiesHaveSpawned_;
        /// <summary>
        /// False while a wave is still releasing enemies and set once its last group is out. Update
        /// needs it true, together with an empty enemies list and the final wave, to end the level
        /// as won.
        /// </summary>
        public bool AllEnemiesHaveSpawned
        {
            get { return allEnemiesHaveSpawned_; }
            set { allEnemiesHaveSpawned_ = value; }
        }

        //////////////////////////////////////////

        static int waveCounter_;
        /// <summary>
        /// Index into currentLevel.waveAttrs for the wave in progress. It is static, so every
        /// WaveManager shares it, and it keeps its value between levels until Initialise sets it
        /// again.
        /// </summary>
        public static int WaveCounter
        {
            get { return waveCounter_; }
            set { waveCounter_ = value; }
        }

        static int waveStart_;
        /// <summary>
        /// Initialise sets WaveCounter to one below this value. With WaveStart 0 the counter begins
        /// at -1, and the first StartNextWave moves it to wave 0; with 5, the first started wave is
        /// index 5.
        /// </summary>
        public static int WaveStart
        {
            get { return waveStart_; }
            set { waveStart_ = value; }
        }

        /// <summary>
        /// Number of enemies released so far in the current wave; it is also the second index into
        /// the level's per-enemy random start and home coordinate arrays.
        /// </summary>
        int waveEnemySpawned_;
        int waveEnemySpawned
        {
            get { return waveEnemySpawned_; }
            set { waveEnemySpawned_ = value; }
        }

        float loopElapsedTime_;
        float loopElapsedTime
        {
            get { return loopElapsedTime_; }
            set { loopElapsedTime_ = value; }
        }

        /// <summary>
        /// Time since the current wave started. Update moves to the next wave once this reaches the
        /// wave's waveDuration, and only StartNextWave resets it.
        /// </summary>
        float waveElapsedTime_;
        float waveElapsedTime
        {
            get { return waveElapsedTime_; }
            set { waveElapsedTime_ = value; }
        }

        float spawnPeriodElapsedTime_;
        /// <summary>
        /// Countdown to the next group release in Dropper, reloaded from the wave's waveSpawnPeriod
        /// after each spawn.
        /// </summary>
        float spawnPeriodElapsedTime
        {
            get { return spawnPeriodElapsedTime_; }
            set { spawnPeriodElapsedTime_ = value; }
        }
        /// <summary>
        /// The same kind of countdown for DropperFast, reloaded from the fixed
        /// Dashboard.spawnPeriodElapsedTime_Drop rather than the wave's own period.
        /// </summary>
        float spawnPeriodElapsedTime_Drop;

        float waveCountDown_;
        /// <summary>
        /// Time left before the next wave; only Dropper counts it down, and DropperFast leaves it
        /// untouched.
        /// </summary>
        float waveCountDown
        {
            get { return waveCountDown_; }
            set { waveCountDown_ = value; }
        }

        int displayWaveCountDown_;
        /// <summary>
        /// waveCountDown cast to int, which truncates toward zero: 12.7 shows as 12, and -0.4 shows
        /// as 0.
        /// </summary>
        int displayWaveCountDown
        {
            get { return displayWaveCountDown_; }
            set { displayWaveCountDown_ = value; }
        }

        string preStart_;
        string preStart
        {
            get { return preStart_; }
            set { preStart_ = value; }
        }

        string LastWave_;
        string lastWave
        {
            get { return LastWave_; }
            set { LastWave_ = value; }
        }

        string displayTime_;
        /// <summary>
        /// Text rebuilt by PrepareDisplayString: the start prompt before the game starts, otherwise
        /// the countdown and the wave name.
        /// </summary>
        public string DisplayTime
        {
            get { return displayTime_; }
            set
            {
                displayTime_ = value;
            }
        }

        GridCoord spawnGentStart_;
        /// <summary>
        /// Start and home cells for the gentleman being dropped; DropEnemy reads these instead of
        /// the level's gridStart and gridHome.
        /// </summary>
        GridCoord spawnGentStart
        {
            get { return spawnGentStart_; }
            set { spawnGentStart_ = value; }
        }

        GridCoord spawnGentHome_;
        GridCoord spawnGentHome
        {
            get { return spawnGentHome_; }
            set { spawnGentHome_ = value; }
        }

        public WaveManager(GameLogic gameLogic)
        {
            this.gameLogic = gameLogic;
        }

        /// <summary>
        /// The current level must already be initialised, because waveAttrs[0] and the gentleman
        /// lists are read here. Resets the per-wave counters, copies the level's three pool sizes
        /// into gameLogic, then spawns one gentleman per GentlemanHome entry using the
        /// GentlemanStart entry at the same index, so GentlemanStart must be at least as long.
        /// </summary>
        internal void Initialise()
        {
            dropWave = false;
            waveEnemySpawned = 0;
            waveElapsedTime = 0.0f;
            spawnPeriodElapsedTime = 0.0f;

            WaveCounter = WaveStart - 1;
            // The countdown starts from wave 0's duration even when WaveStart is above 0.
            waveCountDown = GameplayScreen.currentLevel.waveAttrs[0].waveDuration;
            preStart = string.Format("To Start Press \nOn GamePad");
            PrepareDisplayString();

            gameLogic.CannonPoolNumber = GameplayScreen.currentLevel.CannonPoolNumber;
            gameLogic.FreeBooterPoolNumber = GameplayScreen.currentLevel.FreeBooterPoolNumber;
            gameLogic.BulletPoolNumber = GameplayScreen.currentLevel.BulletPoolNumber;

            for (int ctr_make = 0; ctr_make < GameplayScreen.currentLevel.GentlemanHome.Count; ctr_make++)
            {
                spawnGentStart = GameplayScreen.currentLevel.GentlemanStart[ctr_make];
                spawnGentHome = GameplayScreen.currentLevel.GentlemanHome[ctr_make];
                DropEnemy(ActorTypeID.gentleman);
                // The text is the same on every pass: with waveCounterMaximum 43 it reads "Final
                // Wave\nWave: 44/44". If there are no gentlemen it is never set.
                lastWave = string.Format("Final Wave\nWave: {0}/{0}", GameplayScreen.currentLevel.waveCounterMaximum + 1); // we need to take pre- decrement of the wave ctr
            }
        }//Initialise()

        /// <summary>
        /// Does nothing until the game has started. Each frame it advances the wave clock, then
        /// either spawns through DropperFast or Dropper or, once the current wave has run its full
        /// duration, starts the next wave; after that it checks for a win or a loss.
        /// </summary>
        public void Update(float elapsedTime)
        {
            if (GameplayScreen.GameStarted)
            {
                loopElapsedTime = elapsedTime;
                waveElapsedTime += elapsedTime;

                if (dropWave)
                    DropperFast(elapsedTime);
                else
                {
                    // On the final wave the duration is ignored, so Dropper keeps running and this
                    // path never calls StartNextWave past waveCounterMaximum.
                    if (waveElapsedTime < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveDuration
                        || WaveCounter >= GameplayScreen.currentLevel.waveCounterMaximum)
                        Dropper(elapsedTime);
                    else
                        StartNextWave();
                }
                // A win needs all four conditions: no enemies left in gameLogic, the wave fully
                // spawned, the last wave reached, and Lives not below 0. Lives equal to 0 still
                // counts as a win.
                if (gameLogic.enemies.Count == 0 && AllEnemiesHaveSpawned
                                      && WaveCounter >= GameplayScreen.currentLevel.waveCounterMaximum
                                        && gameLogic.bank.Lives >= 0)
                {
                    GameplayScreen.GamePaused = true;
                    StaticHub.tutorialIsActive = false;

                    int levelNumber = GameplayScreen.currentLevel.levelExternalNumber;
                    int scoreAchieved = gameLogic.bank.Score;
                    gameLogic.gameplayScreen.ScreenManager.AddScreen(new LevelCompleteScreen(levelNumber, scoreAchieved, false));
                }
                // Lives below 0 lose the level, and the fail screen gives the island's clues.
                else if (gameLogic.bank.Lives < 0)
                {
                    GameplayScreen.GamePaused = true;
                    StaticHub.tutorialIsActive = false;
                    gameLogic.gameplayScreen.ScreenManager.AddScreen(new LevelFailedScreen(GameplayScreen.currentLevel.levelExternalNumber, GameplayScreen.currentLevel.clueOnFail));
                }
            }
        }//Update()

        /// <summary>
        /// Follows the same group logic as Dropper but times groups with the fixed fast period and
        /// clears dropWave when the wave finishes; it neither counts down waveCountDown nor
        /// refreshes the display text.
        /// </summary>
        private void DropperFast(float elapsedTime)
        {
            if (waveEnemySpawned < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies)
            {
                if (waveEnemySpawned < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies - GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup)
                {
                    spawnPeriodElapsedTime_Drop -= elapsedTime;
                    if (spawnPeriodElapsedTime_Drop <= 0)
                    {
                        for (int i = 0; i < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup; i++)
                        {
                            GameplayScreen.currentLevel.gridStart = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];
                            GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];

                            DropEnemy(GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemyType);
                            waveEnemySpawned += 1;
                            spawnPeriodElapsedTime_Drop = Dashboard.spawnPeriodElapsedTime_Drop;
                        }
                    }//if
                }//if
                else
                {
                    spawnPeriodElapsedTime_Drop -= elapsedTime;
                    if (spawnPeriodElapsedTime_Drop <= 0)
                    {
                        for (int i = 0; i < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup; i++)
                        {
                            if (waveEnemySpawned < (GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies))
                            {
                                GameplayScreen.currentLevel.gridStart = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];
                                GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];

                                DropEnemy(GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemyType);
                                waveEnemySpawned += 1;
                                spawnPeriodElapsedTime_Drop = Dashboard.spawnPeriodElapsedTime_Drop;
                            } //ifE
                        }   // for

                        // Drop-through moves straight into the next wave without setting
                        // AllEnemiesHaveSpawned; the timer is reloaded so the next wave's first
                        // group also waits one fast period.
                        if (GameplayScreen.currentLevel.waveAttrs[WaveCounter].WaveDropThrough)
                        {
                            StartNextWaveWithTimerReset();
                            spawnPeriodElapsedTime_Drop = Dashboard.spawnPeriodElapsedTime_Drop;
                        }
                        else
                        {
                            dropWave = false; // turn off the fast drop
                            AllEnemiesHaveSpawned = true;
                            if (WaveCounter < GameplayScreen.currentLevel.waveCounterMaximum)
                                Dashboard.ColorStartButton = Color.White;
                            else
                                Dashboard.ColorStartButton = Dashboard.ColorWaveDeploying;

                        }
                    }//if
                }//else
            }//if 
        }//DropperFast()

        /// <summary>
        /// Counts waveCountDown down and refreshes the text, then releases enemies in groups of
        /// waveGroup every waveSpawnPeriod. With 10 enemies in groups of 3, the first branch runs
        /// while fewer than 7 are out, taking the count through 0, 3, 6 and 9; the guarded branch
        /// then spawns the last one and finishes the wave.
        /// </summary>
        private void Dropper(float elapsedTime)
        {
            //show the wave in progress and countdown to next wave   
            waveCountDown -= elapsedTime;
            displayWaveCountDown = (int)waveCountDown;
            PrepareDisplayString();

            if (waveEnemySpawned < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies)
            {
                // Here at least one more full group fits, because the spawn count plus waveGroup
                // stays below waveNumberOfEnemies, so the loop needs no per-enemy bound check.
                if (waveEnemySpawned < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies - GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup)
                {
                    spawnPeriodElapsedTime -= elapsedTime;
                    if (spawnPeriodElapsedTime <= 0)
                    {
                        for (int i = 0; i < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup; i++)
                        {
                            GameplayScreen.currentLevel.gridStart = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];
                            GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];

                            DropEnemy(GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemyType);
                            waveEnemySpawned += 1;
                            spawnPeriodElapsedTime = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveSpawnPeriod;
                        }
                    }//if
                }//if
                else
                {
                    // At most waveGroup enemies remain, so one timer expiry releases them all and
                    // the completion step below runs once per wave.
                    spawnPeriodElapsedTime -= elapsedTime;
                    if (spawnPeriodElapsedTime <= 0)
                    {
                        for (int i = 0; i < GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveGroup; i++)
                        {
                            if (waveEnemySpawned < (GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveNumberOfEnemies))
                            {
                                GameplayScreen.currentLevel.gridStart = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];
                                GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveCounter][waveEnemySpawned];

                                DropEnemy(GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemyType);
                                waveEnemySpawned += 1;
                                spawnPeriodElapsedTime = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveSpawnPeriod;
                            } //ifE
                        }   // for

                        // WaveCounter has already advanced when the spawn period is reloaded, so
                        // the next wave's own waveSpawnPeriod applies.
                        if (GameplayScreen.currentLevel.waveAttrs[WaveCounter].WaveDropThrough)
                        {
                            StartNextWaveWithTimerReset();
                            spawnPeriodElapsedTime = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveSpawnPeriod;
                        }
                        else
                        {
                            // The start button turns white while waves remain after this one and
                            // takes the deploying colour once the final wave has spawned.
                            AllEnemiesHaveSpawned = true;
                            if (WaveCounter < GameplayScreen.currentLevel.waveCounterMaximum)
                                Dashboard.ColorStartButton = Color.White;
                            else
                                Dashboard.ColorStartButton = Dashboard.ColorWaveDeploying;
                        }
                    }//if
                }//else
            }
        }//Dropper

        /// <summary>
        /// Does nothing on the final wave. Otherwise it moves to the next index and resets the
        /// elapsed time, the spawn count and both spawn timers. The countdown gets one extra unit
        /// so the truncated display starts at the full duration: 30 becomes 31.0, which shows as 30
        /// after the first frame subtracts its elapsed time.
        /// </summary>
        public void StartNextWave()
        {
            if (WaveCounter < GameplayScreen.currentLevel.waveCounterMaximum)
            {
                AllEnemiesHaveSpawned = false;
                Dashboard.ColorStartButton = Dashboard.ColorWaveDeploying;
                WaveCounter++; //resets to zero in Level
                waveElapsedTime = 0.0f;
                waveEnemySpawned = 0;
                waveCountDown = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveDuration + 1;
                spawnPeriodElapsedTime = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveSpawnPeriod;
                spawnPeriodElapsedTime_Drop = Dashboard.spawnPeriodElapsedTime_Drop;

                string waveType = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveName;
                // A case-sensitive substring test on the wave name: only names containing "BOSS"
                // in capitals get the boss sound.
                if (waveType.Contains("BOSS"))
                    SoundManager.PlaySound(SoundID.enemy_start_boss);
                else
                    SoundManager.PlaySound(SoundID.enemy_start);
            }
        }//void StartNextWave()

        /// <summary>
        /// Advances WaveCounter and clears the spawn count only; waveElapsedTime, the countdown and
        /// the spawn timers carry over into the next wave.
        /// </summary>
        public void StartNextWaveWithTimerReset()
        {
            WaveCounter++;      //resets to zero in Level
            waveEnemySpawned = 0;
        }//void StartNextWaveWithTimerReset()

        /// <summary>
        /// Before the game starts, shows the preStart prompt. Afterwards it formats the truncated
        /// countdown and the current wave's name, for example "Next Wave: 12." followed by a line
        /// starting "Wave: " and the name.
        /// </summary>
        public void PrepareDisplayString()
        {
            if (!GameplayScreen.GameStarted)
                DisplayTime = preStart;
            else
            {
                DisplayTime = string.Format("Next Wave: {0}." + "\nWave: " + GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveName, displayWaveCountDown);
               
            }
        }//PrepareDisplayString()

        /// <summary>
        /// Returns true for any type that matches a case and false otherwise. Each enemy case
        /// builds the enemy, applies the current wave's stats through SetWaveAttributes, and spawns
        /// it between the level's gridStart and gridHome, which the droppers set just before
        /// calling. The gentleman case uses spawnGentStart and spawnGentHome and applies no wave
        /// stats.
        /// </summary>
        public bool DropEnemy(ActorTypeID actorID)
        {
            wasSpawned = true;

            switch (actorID)
            {
                case ActorTypeID.Enemy1:
                    // Only this type is fetched from gameLogic's pool instead of being constructed
                    // new, and its wave stats are applied again on each fetch.
                    WaveEnemy = gameLogic.PoolFreeBooter.Fetch();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy2:
                    WaveEnemy = new LandLubberEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy3:
                    WaveEnemy = new DrivelSwigger();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy4:
                    WaveEnemy = new DaveyJones();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy5:
                    WaveEnemy = new DaveyJonesSingleEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy6:
                    WaveEnemy = new DaveyJonesEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy7:
                    WaveEnemy = new StandardEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Enemy8:
                    WaveEnemy = new DoubleHitEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss1:
                    WaveEnemy = new PowderMonkey();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss2:
                    WaveEnemy = new DaveyJonesBoss();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss3:
                    WaveEnemy = new JackTarBoss();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss4:
                    WaveEnemy = new HeavyBossEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss5:
                    WaveEnemy = new DaveyJonesBoss2();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss6:
                    WaveEnemy = new DaveyJonesBoss3();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss7:
                    WaveEnemy = new BigBossEnemy();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.Boss8:
                    WaveEnemy = new DaveyJonesBoss4();
                    SetWaveAttributes();
                    WaveEnemy.Spawn(this.gameLogic, GameplayScreen.currentLevel.gridStart, GameplayScreen.currentLevel.gridHome);
                    break;
                case ActorTypeID.gentleman:
                    Gentleman gentleman = new Gentleman();
                    gentleman.Spawn(gameLogic, spawnGentStart, spawnGentHome);
                    break;
                default:
                    wasSpawned = false;
                    break;
            }
            return wasSpawned;
        } //DropEnemy( ActorTypeID )

        /// <summary>
        /// Copies the current wave's health, speed, reward and index onto WaveEnemy's attributes,
        /// then initialises the enemy again; WaveEnemy must already be set.
        /// </summary>
        void SetWaveAttributes()
        {
            WaveEnemy.actorAttr.actorStartHealth = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemyStartHealth;
            WaveEnemy.actorAttr.actorMaxLinearSpeed = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveEnemySpeedFactor;
            WaveEnemy.actorAttr.actorRewardOnEnemyKill = GameplayScreen.currentLevel.waveAttrs[WaveCounter].waveSetReward;
            WaveEnemy.actorAttr.actorWave = WaveCounter;
            WaveEnemy.Initialise(); // having added the new arguments, the new current wave becomes effective at enemy spawn time  
        }

    } // class WaveManager
} //namespace
