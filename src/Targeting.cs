using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using EasyStorage;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Picks a target for a turret from the enemies within its fire range, ordered by the turret's
    /// target mode.
    /// </summary>
    public class Targeting
    {
        GameLogic gameLogic;

        /// <summary>
        /// This is the number of checks a turret waits, after finding nothing in range, before it
        /// searches again.
        /// </summary>
        public int delayForNewEnemyBatch;
        float range;

        List<Enemy> enemiesInRange;

        public Targeting(GameLogic gameLogic)
        {
            this.gameLogic = gameLogic;
            // Reused on every call so that targeting does not allocate a new list each frame.
            enemiesInRange = new List<Enemy>(32);
            delayForNewEnemyBatch = Dashboard.delayForNewEnemyBatch;
        }
        
        // store current target in the controlling turrent
        public void AcquireATarget(Turret turretWantingATarget,
            TargetMode targetMode,
            ref Enemy currentTargetEnemy,
            ref float currentTargetRange,  
            ref Vector2 pointToRotateToFace)
            
        {
            // Cleared first so that every early return hands back no target, a range of zero and
            // Vector2.Zero.
            currentTargetEnemy = null;                  // reset the arguments for any early exit etc.
            currentTargetRange = 0;
            pointToRotateToFace = Vector2.Zero;
            
            enemiesInRange.Clear();

            foreach (Enemy enemyThatMightBeInRange in gameLogic.enemies)
            {
                // Distance is measured from the turret's centre to the enemy's top-left corner, so
                // the range check is offset by the enemy's size.
                range = Vector2.Distance(turretWantingATarget.actorPositionCenter, enemyThatMightBeInRange.actorPositionTopLeft);

                if (range <= turretWantingATarget.FireRange)
                {
                    // The distance is stored on the enemy itself so the chosen target's range can
                    // be read after sorting.
                    enemyThatMightBeInRange.distanceToTurret = range;
    
                    enemiesInRange.Add(enemyThatMightBeInRange);

                    // Stops collecting at 40, so when more enemies than that are in range, the
                    // ones later in gameLogic.enemies are never considered.
                    if (enemiesInRange.Count >= 40)
                    {
                        break;
                    }
                   
                }
            }
            // Search end

            if (enemiesInRange.Count == 0) // moved from super. Also set SetDelayForNewEnemyBatch => true because there will be a delay before a new enemy enters our range. Could be a few ms
            {
                // Nothing is in range, so the back-off is started from its full length.
                turretWantingATarget.SetDelayForNewEnemyBatch = true;
                turretWantingATarget.count = delayForNewEnemyBatch; // Count down counter for when the turret will try to find a target again, even if nothing is in range
                return;
            }

            // DECIDE IF WE TRY.
            if (turretWantingATarget.SetDelayForNewEnemyBatch)           // this is set to true when the turret has been firing and when nothing is in range
            {
                // While the back-off is active, every call returns until the count reaches zero,
                // even when enemies have come into range.
                if (turretWantingATarget.count == 0)
                {
                    turretWantingATarget.SetDelayForNewEnemyBatch = false;
                }
                else
                {
                    turretWantingATarget.count--;
                    return;
                }
            }

            // if we let random also choose health no.

            if (targetMode == TargetMode.enemy_random)
            {
                // Next(1, 11) returns a value from 1 to 10, so this assumes the ten non-random
                // modes are numbered 1 to 10.
                targetMode = (TargetMode)gameLogic.random.Next(1, 11);
            }
         
            switch (targetMode)
            {
                case TargetMode.enemy_nearest_home:
                    // Sort the list based on each Enemy's RemainingWayPoints property, in ascending order (i.e. closest to home first)
                    Enemy.sortMode = EnemyListSortMode.remainingWayPoints_ascending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_furthest_home:
                    // Sort the list based on each Enemy's RemainingWayPoints property, in descending order (i.e. furthest from home first)
                    Enemy.sortMode = EnemyListSortMode.remainingWayPoints_descending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_most_health:
                    // Sort the list based on each Enemy's HitPointsRemaining, in descending order (i.e most hitpoints first)
                    Enemy.sortMode = EnemyListSortMode.hitPointsRemaining_descending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_least_health:
                    // Sort the list based on each Enemy's HitPointsRemaining, in ascending order (i.e fewest hitpoints first)
                    Enemy.sortMode = EnemyListSortMode.hitPointsRemaining_ascending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_most_wounded:
                    // Sort the list based on each Enemy's DamageReceived, in descending order (i.e most damage received first)
                    Enemy.sortMode = EnemyListSortMode.damageReceived_descending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_least_wounded:
                    // Sort the list based on each Enemy's DamageReceived, in ascending order (i.e least damage received first)
                    Enemy.sortMode = EnemyListSortMode.damageReceived_ascending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_most_targeted:
                    // Sort the list based on each Enemy's IsTargetedCount, in descending order (i.e most targetted first)
                    Enemy.sortMode = EnemyListSortMode.isTargetedCount_descending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_least_targeted:
                    // Sort the list based on each Enemy's IsTargetedCount, in ascending order (i.e least targetted first)
                    Enemy.sortMode = EnemyListSortMode.isTargetedCount_ascending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_most_reward:
                    // Sort the list based on each Enemy's RewardOnEnemyKill, in descending order (i.e most reward on death per enemy first)
                    Enemy.sortMode = EnemyListSortMode.rewardOnEnemyKill_descending;
                    enemiesInRange.Sort();
                    break;
                case TargetMode.enemy_least_reward:
                    // Sort the list based on each Enemy's RewardOnEnemyKill, in ascending order (i.e least reward on death per enemy first)
                    Enemy.sortMode = EnemyListSortMode.rewardOnEnemyKill_ascending;
                    enemiesInRange.Sort();
                    break;
                default:
                    // Reached for any mode that has no case above, including a random draw that
                    // lands outside the handled modes.
                    throw new Exception("AcquireATarget does not handle this target mode");
            }
            // At this point, the list is sorted so that the first entry is the enemy we want to target
            currentTargetEnemy = enemiesInRange[0];
            // This count is never decreased here, so it keeps growing each time any turret picks
            // this enemy.
            currentTargetEnemy.isTargetedCount++;       // Increment a counter in the enemy object that tells us how many turrets are trying to target this enemy (used in the target selection of some turret types)
            currentTargetRange = currentTargetEnemy.distanceToTurret;
            pointToRotateToFace = currentTargetEnemy.actorPositionTopLeft;
        }

    }
}
