using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
     public partial class GameLogic
     {
          /// <summary>
          /// Empties the scratch route data of every actor touched by the last batch, along with
          /// the batch lists, so no stale hypothetical route is reused.
          /// </summary>
          public void Pathfind_Clean()
          {
               foreach (Enemy inEnemy in enemiesWithRoutesStampedOn)
               {
                    Array.Clear(inEnemy.routeGridHypothetical, 0, inEnemy.routeGridHypothetical.Length);
                    inEnemy.wayPointsHypothetical.Clear();
               }
               foreach (Gentleman inGent in gentsWithRoutesStampedOn)
               {
                    Array.Clear(inGent.routeGridHypothetical, 0, inGent.routeGridHypothetical.Length);
                    inGent.wayPointsHypothetical.Clear();
               }
               enemiesWithRoutesStampedOn.Clear();
               gentsWithRoutesStampedOn.Clear();
               buildingCoordsInBatch.Clear();
          }

          /// <summary>
          /// Begins a placement test by copying the live grid into the scratch grid; later BatchAdd
          /// calls change only the copy.
          /// </summary>
          public void Pathfind_BatchBegin(ref char[,] gridToPathfindOn)
          {
               Array.Copy(gridToPathfindOn, gameplayGridHypothetical, gridToPathfindOn.Length);
          }

          /// <summary>
          /// Stamps one planned building into the scratch grid and records its cell, so BatchEnd
          /// checks only routes near these cells.
          /// </summary>
          public void Pathfind_BatchAdd(GridCoord gridCoord, char gridChar)
          {
               gameplayGridHypothetical [gridCoord.X, gridCoord.Y] = gridChar;
               buildingCoordsInBatch.Add(gridCoord);
          }

          /// <summary>
          /// Tests whether the batched buildings leave every affected enemy and gent a route home.
          /// Routes are committed only if all of them succeed; otherwise CausedABlock is set. An
          /// empty batch does nothing.
          /// </summary>
          public void Pathfind_BatchEnd()
          {
               if (buildingCoordsInBatch.Count == 0)
               {
                    return;
               }

               // check if any enemy is IN the dropzone - then not to allow this as in their faces ;) 
               if (!Pathfind_IsDropzoneClear())
               {
                    gameplayScreen.CausedABlock = true;
                    pathFindingIsDirty = true;
                    return;
               }

               bool foundInCache = false;
               int enemyCount = 0;
               totalEnemies = 0;
               totalEnemiesRoutesToRecalculate = 0;
               totalPathCacheHits = 0;
               totalPathCacheMisses = 0;
               pathFindingLastCost = 0;
               bool foundNoBlock = true;


               stopWatch.Start();

               // start timer to time pathfinding times
               stopWatch.Reset();
               stopWatch.Start();

               // Only enemies whose current route passes through or beside a batched cell need a
               // new route. The others keep their routes unchanged.
               foreach (Enemy inEnemy in enemies)
               {
                    totalEnemies++;

                    foreach (GridCoord batchCoord in buildingCoordsInBatch)
                    {
                         if (Pathfind_IsRouteStampedOn(ref inEnemy.routeGrid, batchCoord))
                         {
                              enemiesWithRoutesStampedOn.Add(inEnemy);
                              break;
                         }
                    }
               }

               {
                    foreach (Gentleman inGent in gents)
                    {
                         foreach (GridCoord batchCoord in buildingCoordsInBatch)
                         {
                              if (Pathfind_IsRouteStampedOn(ref inGent.routeGrid, batchCoord))
                              {
                                   gentsWithRoutesStampedOn.Add(inGent);
                                   break;
                              }
                         }
                    }

                    Pathfind_ApplyBestSortOrder();

                    // Starts at -1 so the first increment makes it the current index in
                    // enemiesWithRoutesStampedOn.
                    enemyCount = -1; // Because enemies use their own pathfinding we can share pass along information to other enemies
                    //   as long as we sort them in the proper order.

                    foreach (Enemy inEnemy in enemiesWithRoutesStampedOn)
                    {
                         enemyCount++;
                         totalEnemiesRoutesToRecalculate++;

                         foundInCache = false;

                         // iterate through all enemies that have routes on, and see if we have a path that they used that we can use for the enemy evaulated currently
                         int candidateCount = -1;
                         foreach (Enemy candidateEnemy in enemiesWithRoutesStampedOn)
                         {
                              candidateCount++;

                              if (candidateCount >= enemyCount)
                              {
                                   break;
                              }

                              // A route can be shared only between enemies heading to the same
                              // home.
                              if (inEnemy.actorGridPositionHome == candidateEnemy.actorGridPositionHome)
                              {
                                   // A route grid cell holds that cell's waypoint index on the
                                   // route, and 0 means the cell is not on the route. So a
                                   // non-zero value means this enemy is standing on the
                                   // candidate's route.
                                   if (candidateEnemy.routeGridHypothetical[inEnemy.actorGridPosition.X, inEnemy.actorGridPosition.Y] != 0)
                                   {
                                        totalPathCacheHits++;

                                        // The suffix of the route is copied from this enemy's cell
                                        // onward, keeping the same indices. Example: if the cell
                                        // holds 5 and the candidate has 12 waypoints, this enemy
                                        // gets waypoints 5 to 11, and their grid cells are set to
                                        // 5 to 11.
                                        int initialCost = candidateEnemy.routeGridHypothetical[inEnemy.actorGridPosition.X, inEnemy.actorGridPosition.Y];
                                        int orderCount = candidateEnemy.wayPointsHypothetical.Count;
                                        for (int i = initialCost; i < orderCount; i++)
                                        {
                                             GridCoord gridCoord = candidateEnemy.wayPointsHypothetical[i];
                                             inEnemy.wayPointsHypothetical.Add(gridCoord);
                                             inEnemy.routeGridHypothetical[gridCoord.X, gridCoord.Y] = i;
                                        }

                                        foundInCache = true;
                                        break;
                                   }
                              }
                         }


                         // if no cached route could be reused, run the route normally
                         if (!foundInCache)
                         {
                              totalPathCacheMisses++;

                              pathFinder.FindRoute(inEnemy.actorGridPosition, inEnemy.actorGridPositionHome, gameplayGridHypothetical, inEnemy.routeGridHypothetical, inEnemy.wayPointsHypothetical);

                              // if no path found return
                              if (inEnemy.wayPointsHypothetical.Count == 0)
                              {
                                   foundNoBlock = false;
                                   break;
                              }
                         }
                    }

                    // run pathfinding on gents (won't use cache as less of them and they can cause cascade issues; we don't what to play with gents trying to
                    // guess which enemy is in front they might get some weird gent route, this could lead to crashing into walls, weird teleporting, etc) and if one return 
                    // error exit function

                    foreach (Gentleman inGent in gentsWithRoutesStampedOn)
                    {
                         pathFinder.FindRoute(inGent.actorGridPosition, inGent.actorGridPositionHome, gameplayGridHypothetical, inGent.routeGridHypothetical, inGent.wayPointsHypothetical);

                         // if no path found return
                         if (inGent.wayPointsHypothetical.Count == 0)
                         {
                              foundNoBlock = false;
                              break;
                         }
                    }

                    // if all enemy found their paths copy their routes to their routes

                    if (foundNoBlock)
                    {
                         foreach (Enemy inEnemy in enemiesWithRoutesStampedOn)
                         {
                              inEnemy.wayPoints.Clear();

                              foreach (GridCoord newGridCoordHypothetical in inEnemy.wayPointsHypothetical)
                              {
                                   inEnemy.wayPoints.Add(newGridCoordHypothetical);
                              }

                              Array.Copy(inEnemy.routeGridHypothetical, inEnemy.routeGrid, inEnemy.routeGridHypothetical.Length);
                              // The enemy's next target is reset because its waypoint list was
                              // just replaced.
                              inEnemy.SetInitialWayPoint();
                         }

                         // if all gents found their paths copy their routes to their routes

                         foreach (Gentleman inGent in gentsWithRoutesStampedOn)
                         {
                              inGent.wayPoints.Clear();

                              foreach (GridCoord newGridCoordHypothetical in inGent.wayPointsHypothetical)
                              {
                                   inGent.wayPoints.Add(newGridCoordHypothetical);
                              }

                              Array.Copy(inGent.routeGridHypothetical, inGent.routeGrid, inGent.routeGridHypothetical.Length);
                         }

                         gameplayScreen.CausedABlock = false;

                    }
                    else
                    {
                         // path is blocked
                         gameplayScreen.CausedABlock = true;
                    }
               }

               // Set on every path through the batch, so the next Update clears out the scratch
               // routes.
               pathFindingIsDirty = true;

               // stop timer and record pathfinding speed
               stopWatch.Stop();
               // Time spent pathfinding for this batch, in whole milliseconds.
               pathFindingLastCost = (int)stopWatch.ElapsedMilliseconds;
          }

          /// <summary>
          /// returns true if the grid node or at least one of its four adjoining nodes has a value
          /// </summary>
          /// <param name="gridWithRoute"></param>
          /// <param name="stampCoord"></param>
          /// <returns></returns>
          private bool Pathfind_IsRouteStampedOn(ref int[,] gridWithRoute, GridCoord stampCoord)
          {
               if (gridWithRoute[stampCoord.X, stampCoord.Y] != 0) return true;

               GridCoord upgridCoord = new GridCoord(stampCoord.X, stampCoord.Y - 1);
               GridCoord downgridCoord = new GridCoord(stampCoord.X, stampCoord.Y + 1);
               GridCoord rightgridCoord = new GridCoord(stampCoord.X + 1, stampCoord.Y);
               GridCoord leftgridCoord = new GridCoord(stampCoord.X - 1, stampCoord.Y);

               // Neighbour coordinates are clamped before they are used as array indices, because
               // the stamped cell may lie on the grid edge.
               upgridCoord.ClampToWithinGrid();
               downgridCoord.ClampToWithinGrid();
               rightgridCoord.ClampToWithinGrid();
               leftgridCoord.ClampToWithinGrid();

               if (gridWithRoute[upgridCoord.X, upgridCoord.Y] != 0) return true;
               if (gridWithRoute[downgridCoord.X, downgridCoord.Y] != 0) return true;
               if (gridWithRoute[rightgridCoord.X, rightgridCoord.Y] != 0) return true;
               if (gridWithRoute[leftgridCoord.X, leftgridCoord.Y] != 0) return true;

               return false;
          }

          /// <summary>
          /// return false if a living enemy is within the drop zone -but allows batch builds
          /// </summary>
          /// <returns></returns>
          private bool Pathfind_IsDropzoneClear()
          {
               foreach (GridCoord batchCoord in buildingCoordsInBatch) // look for each gridCoord that we want to bult in the current collection 
               {
                    foreach (Enemy inEnemy in enemies)
                    {
                         // Dead enemies still in the collection do not block placement.
                         if (inEnemy.Dead == false)

                              if (batchCoord == inEnemy.actorGridPosition)
                              {
                                   return (false);
                              }
                    }
               }
               return (true);

          }

          /// <summary>
          /// Sorts the enemies whose routes were stamped on by remaining waypoints, descending.
          /// If there are more than 6 of them, a route is found from the first and from the last enemy in that order,
          /// and the number of enemies that can share each route is counted.  If the last enemy's route serves at
          /// least as many, the list is sorted ascending instead, so more enemies can reuse an earlier route.
          /// </summary>
          private void Pathfind_ApplyBestSortOrder()
          {
               Enemy.sortMode = EnemyListSortMode.remainingWayPoints_descending;
               enemiesWithRoutesStampedOn.Sort();

               // With 6 or fewer enemies, the two extra trial searches below are not run, and the
               // descending order is kept.
               if (enemiesWithRoutesStampedOn.Count <= 6)
               {
                    return;
               }

               int groupNormalSuccessCount = 0;
               int groupAlternativeSuccessCount = 0;

               Array.Clear(dummyRouteGridHypothetical, 0, dummyRouteGridHypothetical.Length);
               dummyWayPointsHypothetical.Clear();

               dummyGridPosition.X = enemiesWithRoutesStampedOn[0].actorGridPosition.X;
               dummyGridPosition.Y = enemiesWithRoutesStampedOn[0].actorGridPosition.Y;
               dummyGridPositionHome.X = enemiesWithRoutesStampedOn[0].actorGridPositionHome.X;
               dummyGridPositionHome.Y = enemiesWithRoutesStampedOn[0].actorGridPositionHome.Y;

               // we need to count how many enemies can get the same directions for a fair test
               pathFinder.FindRoute(dummyGridPosition, dummyGridPositionHome, gameplayGridHypothetical, dummyRouteGridHypothetical, dummyWayPointsHypothetical);

               // If the trial route finds no path, the descending order is kept; BatchEnd will
               // then detect the block.
               if (dummyWayPointsHypothetical.Count == 0)
               {
                    return;
               }

               foreach (Enemy listEnemy in enemiesWithRoutesStampedOn)
               {
                    if (dummyGridPositionHome == listEnemy.actorGridPositionHome)
                    {
                         if (dummyRouteGridHypothetical[listEnemy.actorGridPosition.X, listEnemy.actorGridPosition.Y] != 0)
                         {
                              groupNormalSuccessCount++;
                         }
                    }
               }

               Array.Clear(dummyRouteGridHypothetical, 0, dummyRouteGridHypothetical.Length);
               dummyWayPointsHypothetical.Clear();

               {
                    int lastIndex = enemiesWithRoutesStampedOn.Count - 1;

                    dummyGridPosition.X = enemiesWithRoutesStampedOn[lastIndex].actorGridPosition.X;
                    dummyGridPosition.Y = enemiesWithRoutesStampedOn[lastIndex].actorGridPosition.Y;
                    dummyGridPositionHome.X = enemiesWithRoutesStampedOn[lastIndex].actorGridPositionHome.X;
                    dummyGridPositionHome.Y = enemiesWithRoutesStampedOn[lastIndex].actorGridPositionHome.Y;

                    // we need to count how many enemies can get the same directions for a fair test
                    pathFinder.FindRoute(dummyGridPosition, dummyGridPositionHome, gameplayGridHypothetical, dummyRouteGridHypothetical, dummyWayPointsHypothetical);

                    if (dummyWayPointsHypothetical.Count == 0)
                    {
                         return;
                    }

                    foreach (Enemy listEnemy in enemiesWithRoutesStampedOn)
                    {
                         if (dummyGridPositionHome == listEnemy.actorGridPositionHome)
                         {
                              if (dummyRouteGridHypothetical[listEnemy.actorGridPosition.X, listEnemy.actorGridPosition.Y] != 0)
                              {
                                   groupAlternativeSuccessCount++;
                              }
                         }
                    }


                    // if there are more nodes with the same route in the other group, use that instead
                    if (groupAlternativeSuccessCount >= groupNormalSuccessCount)
                    {
                         Enemy.sortMode = EnemyListSortMode.remainingWayPoints_ascending;
                         enemiesWithRoutesStampedOn.Sort();
                    }
               }
          }

          /// <summary>
          /// Recalculate the gents' routes after a removal from the map.
          /// If any gent's route got shorter, all enemies are rerouted as well.
          /// </summary>
          public void Pathfind_RecalculateDueToRemoval()
          {
               bool reroute = false;
               foreach (Gentleman gent in gents)
               {
                    int wpLength1 = Pathfind_GetTrueLengthOfPath(gent.wayPoints);
                    pathFinder.FindRoute(gent.actorGridPosition, gent.actorGridPositionHome, GameplayScreen.gameplayGrid, gent.routeGrid, gent.wayPoints);
                    int wpLength2 = Pathfind_GetTrueLengthOfPath(gent.wayPoints);

                    // A shorter gent route means the removal opened a new path, so every enemy is
                    // rerouted. A gent route that stays the same or grows longer triggers no enemy
                    // reroute.
                    if (wpLength2 < wpLength1)
                    {
                         reroute = true;
                    }
               }

               if (reroute == true)
               {
                    foreach (Enemy enemy in enemies)
                    {
                         pathFinder.FindRoute(enemy.actorGridPosition, enemy.actorGridPositionHome, GameplayScreen.gameplayGrid, enemy.routeGrid, enemy.wayPoints);
                         enemy.SetInitialWayPoint();
                    }
               }
          }

          /// <summary>
          /// return the true length of the path (sum of the distances between waypoints), as an int
          /// </summary>
          /// <param name="waypointsToMeasure"></param>
          /// <returns></returns>
          int Pathfind_GetTrueLengthOfPath(List<GridCoord> waypointsToMeasure)
          {
               float pathLength = 0;
               bool first = false;
               GridCoord last = new GridCoord();

               foreach (GridCoord element in waypointsToMeasure)
               {
                    if (first == false)
                    {
                         first = true;
                    }
                    else
                    {
                         pathLength += element.GetLinearDistanceTo(last);
                    }
                    last = element;
               }

               return (int)pathLength;
          }
     }
}
