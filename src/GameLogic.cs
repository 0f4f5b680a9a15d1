/*
 * Holds one level's running state: the actor collections, object pools, bank, wave manager,
 * targeting and tutorial, plus the scratch grids and lists used by the pathfinding methods of this
 * class. The constructor builds everything from GameplayScreen.currentLevel and the Dashboard grid
 * size, and Initialize then starts the path finder, waves and tutorial. Each Update ticks the
 * timers and updates every collection in a fixed order. It then advances waves and the tutorial,
 * clears leftover hypothetical routes when pathfinding is marked dirty, and finally calls Collect
 * on every collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace HornSwaggerRTS
{
     public partial class GameLogic
     {
          public PathFinder pathFinder;
          /// <summary>
          /// Seeded from Environment.TickCount, so runs started at different times get different
          /// sequences.
          /// </summary>
          public Random random = new Random(Environment.TickCount);
          /// <summary>
          /// These counters are reset and refilled by Pathfind_BatchEnd for each batch that passes
          /// the drop-zone check. pathFindingLastCost holds that run's stopwatch time in whole
          /// milliseconds.
          /// </summary>
          public int totalEnemies = 0;
          public int totalEnemiesRoutesToRecalculate = 0;
          public int totalPathCacheHits = 0;
          public int totalPathCacheMisses = 0;
          public int pathFindingLastCost = 0;
          Stopwatch stopWatch;
          public float AnimationFrameRateTimer = 0;
          public float AnimationFrameRate = 0.12f;
          /// <summary>
          /// Enemies and gentlemen whose current route lies on or beside a tile in the pending
          /// batch. Pathfind_BatchEnd fills them, and Pathfind_Clean zeroes their hypothetical
          /// routes and empties the lists.
          /// </summary>
          List<Enemy> enemiesWithRoutesStampedOn;
          List<Gentleman> gentsWithRoutesStampedOn;
          /// <summary>
          /// Tiles added by Pathfind_BatchAdd since the last Pathfind_Clean; while it is empty,
          /// Pathfind_BatchEnd returns at once.
          /// </summary>
          List<GridCoord> buildingCoordsInBatch;
          /// <summary>
          /// Copy of the gameplay grid made by Pathfind_BatchBegin with the batch's tiles written
          /// over it, so routes are tested without touching the real grid.
          /// </summary>
          char[,] gameplayGridHypothetical;
          /// <summary>
          /// Scratch start, home, route grid and waypoint list reused by
          /// Pathfind_ApplyBestSortOrder for its two trial routes.
          /// </summary>
          GridCoord dummyGridPosition;
          GridCoord dummyGridPositionHome;
          int[,] dummyRouteGridHypothetical;
          List<GridCoord> dummyWayPointsHypothetical;
          /// <summary>
          /// When a Jolly Roger (fires area effect) is placed we need to know what other towers are going to be affected.
          /// This list is used as a lot of the loops we need to do this for are private to a function and we
          /// cannot make changes to these loops while enumerating through them.  We record what needs to be changed,
          /// then we make the changes.
          /// </summary>
          public List<Turret> listOfTurretsInRangeOfCurrentTurret;


          /// <summary>
          /// Collections of the game's actors, grouped by kind.  Removed actors are cleared out by Collect().
          /// </summary>
          public CollectCollection<Actor> baseTowers = null;
          public CollectCollection<Actor> ghostTowers = null;
          public CollectCollection<Actor> floaters = null;
          public CollectCollection<Actor> turrets = null;
          public CollectCollection<Actor> projectiles = null;
          public CollectCollection<Actor> decorations = null;
          public CollectCollection<Actor> enemies = null;
          public CollectCollection<Actor> gents = null;

          // Pooled objects: cannons, freebooters and bullets, each pool sized by its pool number.
          public int CannonPoolNumber;
          /// <summary>
          /// Cannon Pool
          /// </summary>
          private Pool<Cannon> poolCannons = null;
          public int FreeBooterPoolNumber;
          /// <summary>
          /// FreeBooter Pool (since we hard reference the freebooter anyways, we don't need a generic)
          /// </summary>
          private Pool<FreeBooterEnemy> poolFreeBooter = null;
          public int BulletPoolNumber;
          /// <summary>
          /// Bullet Pool
          /// </summary>
          private Pool<Bullet> poolBullet = null;

          private bool hasRunOnce = false;
          /// <summary>
          /// Starts true, so the first Update runs Pathfind_Clean. Pathfind_BatchEnd sets it again
          /// after every batch, blocked or not, so the next Update wipes the hypothetical routes
          /// and the batch tile list.
          /// </summary>
          bool pathFindingIsDirty = true;
          public float doublePressTimer = 0;

          /// <summary>
          /// Static, so every GameLogic instance shares it and each instance's Update counts it
          /// down.
          /// </summary>
          public static float moveZoomTimer = 0;

          public Pool<Cannon> PoolCannons
          {
               get { return poolCannons; }
               set { poolCannons = value; }
          }

          public Pool<FreeBooterEnemy> PoolFreeBooter
          {
               get { return poolFreeBooter; }
               set { poolFreeBooter = value; }
          }

          public Pool<Bullet> PoolBullet
          {
               get { return poolBullet; }
               set { poolBullet = value; }
          }





          public WaveManager waveManager = null;
          public Bank bank = null;
          public Targeting targeting = null;
          public Tutorial tutorial = null;

          public GameplayScreen gameplayScreen;

          public GameLogic(GameplayScreen gameplayScreen)
          {
               this.gameplayScreen = gameplayScreen;

               stopWatch = new Stopwatch();

               doublePressTimer = 0;

               baseTowers = new CollectCollection<Actor>(this);
               ghostTowers = new CollectCollection<Actor>(this);
               floaters = new CollectCollection<Actor>(this);
               turrets = new CollectCollection<Actor>(this);
               projectiles = new CollectCollection<Actor>(this);
               decorations = new CollectCollection<Actor>(this);
               enemies = new CollectCollection<Actor>(this);
               gents = new CollectCollection<Actor>(this);

               // The path finder, hypothetical grid and dummy route grid all use the Dashboard
               // tower counts as dimensions. Pathfind_BatchBegin copies a grid's full Length into
               // gameplayGridHypothetical, so that grid must not hold more cells than these.
               pathFinder = new PathFinder(Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY);

               gameplayGridHypothetical = new char[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY];
               enemiesWithRoutesStampedOn = new List<Enemy>(10);
               gentsWithRoutesStampedOn = new List<Gentleman>(2);
               dummyGridPosition = new GridCoord(0, 0);
               dummyGridPositionHome = new GridCoord(0, 0);
               dummyRouteGridHypothetical = new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberY];
               dummyWayPointsHypothetical = new List<GridCoord>(128);

               listOfTurretsInRangeOfCurrentTurret = new List<Turret>(8);

               buildingCoordsInBatch = new List<GridCoord>(4);

               bank = new Bank(this);
               bank.AdjustMoneyAbsolute(GameplayScreen.currentLevel.money);

               waveManager = new WaveManager(this);

               // Initialize the Pools
               poolCannons = new Pool<Cannon>(GameplayScreen.currentLevel.CannonPoolNumber);
               poolFreeBooter = new Pool<FreeBooterEnemy>(GameplayScreen.currentLevel.FreeBooterPoolNumber);
               poolBullet = new Pool<Bullet>(GameplayScreen.currentLevel.BulletPoolNumber);

               targeting = new Targeting(this);  // Targeting HERE because it relies on the pools

               tutorial = new Tutorial(this);
          }

          public void Initialize()
          {
               pathFinder.Initialise();
               waveManager.Initialise();
               tutorial.Initialise();

               ZoomManager.targetZoomCenter = GameplayScreen.currentLevel.cursorStartPosition.ToPixels_ForSimpleSpriteBatch_Left();
          }

          public void Update(float elapsedTime)
          {
               // Both timers count down by elapsedTime and stop at zero. For example, 0.05 minus a
               // 0.08 step gives -0.03, which is clamped to 0.
               if (doublePressTimer > 0)
               {
                    doublePressTimer -= elapsedTime;
                    if (doublePressTimer < 0)
                    {
                         doublePressTimer = 0;
                    }
               }

               if (moveZoomTimer > 0)
               {
                    moveZoomTimer -= elapsedTime;
                    if (moveZoomTimer < 0)
                    {
                         moveZoomTimer = 0;
                    }
               }

               // Each foreach casts every element to the named type, so an actor of any other type
               // in that collection throws InvalidCastException.
               foreach (Floater element in floaters)
               {
                    element.Update(elapsedTime);
               }
               foreach (Gentleman element in gents)
               {
                    element.Update(elapsedTime);
               }
               foreach (BaseTower element in baseTowers)
               {
                    element.Update(elapsedTime);
               }
               foreach (BaseTower element in ghostTowers)
               {
                    element.Update(elapsedTime);
               }
               foreach (Turret element in turrets)
               {
                    element.Update(elapsedTime);
               }
               foreach (Enemy element in enemies)
               {
                    element.Update(elapsedTime);
               }
               // A separate pass makes sure every enemy has finished Update for this frame before
               // any enemy animates.
               foreach (Enemy element in enemies)
               {
                    element.AnimationUpdate(elapsedTime);
               }
               foreach (Projectile element in projectiles)
               {
                    element.Update(elapsedTime);
               }
               foreach (Decoration element in decorations)
               {
                    element.Update(elapsedTime);
               }

               waveManager.Update(elapsedTime);

               tutorial.Update(elapsedTime);

               // Running this after the actor, wave and tutorial updates clears the routes and
               // batch tiles left by the last Pathfind_BatchEnd, so the next batch starts empty.
               if (pathFindingIsDirty)
               {
                    Pathfind_Clean();
                    pathFindingIsDirty = false;
               }

               // Collect runs only after every update pass has finished, so no collection changes
               // while it is being enumerated above.
               baseTowers.Collect();
               ghostTowers.Collect();
               floaters.Collect();
               turrets.Collect();
               projectiles.Collect();
               decorations.Collect();
               enemies.Collect();
               gents.Collect();

               // This is handled after collection, so TurretAtPlayerPosition sees the collections
               // with removed actors gone. Resetting the flag makes it run once per request.
               if (ProcessInput.updateAfterCollectColletion)
               {
                    gameplayScreen.processInput.TurretAtPlayerPosition();
                    ProcessInput.updateAfterCollectColletion = false;
               }

               // timerAmbient accumulates elapsedTime and resets once it exceeds 20. At 0.016 per
               // frame, that is roughly 1250 frames between ambient checks.
               timerAmbient += elapsedTime;
               if (timerAmbient > 20)
               {
                    SoundManager.PlayAmbientIfNothingPlaying();
                    timerAmbient = 0;
               }
          }

          float timerAmbient = 0;

          public void Draw(float elapsedTime)
          {
          }
     }
}
