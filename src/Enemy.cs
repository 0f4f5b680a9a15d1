/*
 * Base behaviour for enemies that walk a pathfinder route from a start cell to a home cell. Spawn
 * fills the waypoint list, SetNextWayPoint steers toward each waypoint in turn, and Update
 * advances the route, triggers treasures on the way and costs a life on reaching home. Turret
 * payloads (glue, cold, baffle, peace) go into a small reusable payload list;
 * RecalculatePayloadEffects turns the active ones into a current speed, an animation rate and a
 * status emitter. A static sortMode controls CompareTo, so turrets can rank enemies by one chosen
 * measure. Die, DieTreasure and DieWithoutReward differ in reward, experience and effects, and
 * each ends in the Actor death path.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Each mode names the Enemy value that CompareTo ranks by and the direction of the order. Any
    /// value not handled there makes CompareTo throw.
    /// </summary>
    public enum EnemyListSortMode
    {
        remainingWayPoints_descending,
        remainingWayPoints_ascending,
        distanceToTurret_ascending,
        distanceToTurret_descending,
        isTargetedCount_descending,
        isTargetedCount_ascending,
        damageReceived_descending,
        damageReceived_ascending,
        rewardOnEnemyKill_descending,
        rewardOnEnemyKill_ascending,
        hitPointsRemaining_ascending,
        hitPointsRemaining_descending
    }

    /// <summary>
    /// Every Enemy shares the static sortMode and the two static events declared below.
    /// </summary>
    public abstract class Enemy : Actor, IComparable<Enemy>
    {
        /// <summary>
        /// Both events start with an empty delegate, so raising them needs no null check even when
        /// nobody has subscribed. Both are raised with a null sender.
        /// </summary>
        public static event EventHandler<EventArgs> eventEnemyGotHome = delegate { };

        public static event EventHandler<EventArgs> eventEnemyDies = delegate { };

        // instance methods
        // ---------------------------------------------------------------------

        public Enemy()
        {
            // allocate memory for the route grids so that we can
            // use FillRouteGrid rather than FillRouteGridClearFirst (see SetNextWayPoint)
            // Also set the initial value to 0 -
            // immovable wall squares will be set individually in Map.LoadContent, and flagged to be
            // maintained outside pathfinding (see PathFinder)
            // Initial values for other squares will be set to 0
            routeGrid = new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberX];
            // Both route grids are square, with both sides taken from baseTowerNumberX.
            routeGridHypothetical = new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberX];

            // This marks the enemy as 'E' in overlay data.
            mazeSquareChar = 'E';  // Enemy type character, for overlay data

            // The initial capacity of 4 only sizes the list; ReceivePayload appends more entries
            // when no inactive slot is free.
            payloads = new List<Payload>(4);

            HealthBar = new GridCoord(0, 0);
            // Initialise fills these seven damage thresholds.
            HealthBarThreshholds = new int[7];
        }

        /// <summary>
        /// Subclass constructors must set childAnimationTextureID and actorAttr before calling
        /// this, because it reads both. It also resets health, damage and the health bar frame, so
        /// it can prepare an enemy again for reuse.
        /// </summary>
        public override void Initialise()
        {
            frames = TextureManager.GetTotalNumberOfFrames(childAnimationTextureID);
            // Time per animation frame is inversely proportional to speed, so faster enemies
            // animate faster. For example, a max speed of 2 gives 2.3999999 / 2, about 1.2 per
            // frame. This overwrites any AnimationFrameRate set in a subclass constructor.
            AnimationFrameRate = 2.3999999f / actorAttr.actorMaxLinearSpeed;
            DrawTexture = TextureManager.GetAnimationTexture(childAnimationTextureID);
            DrawRectangle = TextureManager.GetAnimationRectangle(childAnimationTextureID, 0);
            DrawCenter = TextureManager.GetAnimationCenter(childAnimationTextureID, 0);
            DrawTextureRestState = DrawTexture;
            DrawRectangleRestState = DrawRectangle;
            DrawCenterRestState = DrawCenter;
            lifeDeducted = -1;
            var lastUnitTotals = 0f;
            // The loop builds seven cumulative steps of 14.29% of start health. For a start health
            // of 100 the running totals are 14.29, 28.58, … 100.03, which truncate to 14, 28, 42,
            // 57, 71, 85 and 100.
            for (var i = 0; i < 7; i++)
            {
                lastUnitTotals += actorAttr.actorStartHealth * 14.29f / 100;
                HealthBarThreshholds[i] = (int)lastUnitTotals;
            }
            damageReceived = 0;
            hitPointsRemaining = actorAttr.actorStartHealth;
            HealthBar.X = 0;
            MaxAngularSpeed = Dashboard.maxEnemyAngularSpeed;
        }

        /// <summary>
        /// A negative result puts this enemy first. Ascending modes put the smaller value first and
        /// descending modes the larger. Ties return 0, so the order between equal enemies depends
        /// on the sort algorithm.
        /// </summary>
        public int CompareTo(Enemy otherEnemy)
        {
            int comparisonResult = 0;

            // make the target selection according to the current sort mode
            switch (sortMode)
            {
                // Reads the shared static mode, so it must be set before a sort; all enemies
                // sorted together use the same mode.
                case EnemyListSortMode.remainingWayPoints_descending:
                    {
                        if (this.remainingWayPoints > otherEnemy.remainingWayPoints)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.remainingWayPoints < otherEnemy.remainingWayPoints)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.remainingWayPoints_ascending:
                    {
                        if (this.remainingWayPoints < otherEnemy.remainingWayPoints)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.remainingWayPoints > otherEnemy.remainingWayPoints)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.isTargetedCount_ascending:
                    {
                        if (this.isTargetedCount < otherEnemy.isTargetedCount)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.isTargetedCount > otherEnemy.isTargetedCount)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.isTargetedCount_descending:
                    {
                        if (this.isTargetedCount > otherEnemy.isTargetedCount)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.isTargetedCount < otherEnemy.isTargetedCount)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.damageReceived_ascending:
                    {
                        if (this.damageReceived < otherEnemy.damageReceived)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.damageReceived > otherEnemy.damageReceived)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.damageReceived_descending:
                    {
                        if (this.damageReceived > otherEnemy.damageReceived)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.damageReceived < otherEnemy.damageReceived)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.hitPointsRemaining_ascending:
                    {
                        if (this.hitPointsRemaining < otherEnemy.hitPointsRemaining)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.hitPointsRemaining > otherEnemy.hitPointsRemaining)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.hitPointsRemaining_descending:
                    {
                        if (this.hitPointsRemaining > otherEnemy.hitPointsRemaining)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.hitPointsRemaining < otherEnemy.hitPointsRemaining)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.distanceToTurret_ascending:
                    {
                        if (this.distanceToTurret < otherEnemy.distanceToTurret)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.distanceToTurret > otherEnemy.distanceToTurret)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.distanceToTurret_descending:
                    {
                        if (this.distanceToTurret > otherEnemy.distanceToTurret)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.distanceToTurret < otherEnemy.distanceToTurret)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.rewardOnEnemyKill_ascending:
                    {
                        if (this.actorAttr.actorRewardOnEnemyKill < otherEnemy.actorAttr.actorRewardOnEnemyKill)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.actorAttr.actorRewardOnEnemyKill > otherEnemy.actorAttr.actorRewardOnEnemyKill)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                case EnemyListSortMode.rewardOnEnemyKill_descending:
                    {
                        if (this.actorAttr.actorRewardOnEnemyKill > otherEnemy.actorAttr.actorRewardOnEnemyKill)
                        {
                            comparisonResult = -1;
                        }
                        else if (this.actorAttr.actorRewardOnEnemyKill < otherEnemy.actorAttr.actorRewardOnEnemyKill)
                        {
                            comparisonResult = 1;
                        }
                        else
                        {
                            comparisonResult = 0;
                        }
                        break;
                    }
                // Every enum member has a case above, so this is reached only if the enum gains a
                // member without a matching case, or an out-of-range value is cast to it.
                default:
                    {
                        throw new Exception("Unknown Enemy sort mode");
                    }
            }
            return comparisonResult;
        }

        /// <summary>
        /// Plays the animation from the elapsed time; nothing in this class calls it, so a caller
        /// must.
        /// </summary>
        public virtual void AnimationUpdate(float elapsedTime)
        {
            AnimationFrameRateTimer += elapsedTime;
            if (AnimationFrameRateTimer > AnimationFrameRate)
            {
                // Resetting to zero instead of subtracting drops any overshoot, so frames can run
                // slightly slower than AnimationFrameRate.
                AnimationFrameRateTimer = 0;    // reset the timer
                // The rectangle for the current frame is taken before the counter moves on. With
                // frames = 4, the frames show 0, 1, 2, 3 and then wrap back to 0.
                DrawRectangle = TextureManager.GetAnimationRectangle(childAnimationTextureID, framecount);
                framecount++;
                if (framecount >= frames)
                    framecount = 0;
            }
        }

        /// <summary>
        /// Initialise sets this to -1, and Update passes it to AdjustLives when the enemy reaches
        /// home.
        /// </summary>
        public int lifeDeducted;

        /// <summary>
        /// Order matters here. The grid cell is refreshed first, then payload timers count down,
        /// then arrival at a waypoint is checked.
        /// </summary>
        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);

            // update grid position
            actorGridPosition.X = (int)actorPositionTopLeft.X / Dashboard.baseTowerSize;
            // The cast applies to the pixel value before the integer division, which truncates.
            // For example, if baseTowerSize were 18, pixel 40 would land in cell 2.
            actorGridPosition.Y = (int)actorPositionTopLeft.Y / Dashboard.baseTowerSize;

            // update payloads
            if (payloads.Count > 0)
            {
                // A payload that runs out in this frame still counts as active, so the list is
                // cleared only on a later frame where no entry is active.
                bool anyPayloadWasActive = false;
                bool somePayloadTimingOut = false;

                foreach (Payload payload in payloads)
                {
                    if (payload.isActive == true)
                    {
                        anyPayloadWasActive = true;
                        payload.decrementTimeLeft(elapsedTime);
                        if (payload.timeLeft <= 0)
                        {
                            somePayloadTimingOut = true;
                            payload.Deactivate();
                        }
                    }
                }

                // Clearing drops the inactive entries; otherwise ReceivePayload reuses inactive
                // slots instead of growing the list.
                if (!anyPayloadWasActive)
                {
                    payloads.Clear();
                }

                // Speed is recalculated only when some payload expired this frame, since the
                // active set did not change otherwise.
                if (somePayloadTimingOut)
                {
                    RecalculatePayloadEffects();
                }
            }

            // "Close enough" is a distance within closeEnoughToWayPoint pixels. A speed high
            // enough to jump past that radius in one step would miss the check.
            if (Vector2.Distance(actorPositionTopLeft, targetPosition) <= closeEnoughToWayPoint)
            {
                // we've reached our current target
                if (currentWayPoint + 1 == wayPoints.Count)
                {
                    // we're at the enemy's end destination
                    gameLogic.bank.AdjustLives (lifeDeducted);
                    EmitterManager.CreateEmitter(
                        EmitterType.EnemyDisappear,
                        actorPositionTopLeft);
                    // The event fires before the death call.
                    eventEnemyGotHome(null, EventArgs.Empty);
                    // DieWithoutReward is used here, so reaching home pays no money or score and
                    // gives no turret experience.
                    DieWithoutReward(null);
                }
                else
                {
                    // we still have some waypoints remaining
                    CheckForTreasure();
                    // Treasure is checked at the cell just reached, before routeGrid is cleared
                    // and the next target is set.
                    SetNextWayPoint();
                }
            }

            // update the game grid with our new position
            UpdateGridWithActorLocation(GameplayScreen.gameplayGrid);
        }

        /// <summary>
        /// Only the strongest effect of each kind counts; several glues do not stack. Every path
        /// through this method sets currentLinearSpeed and AnimationFrameRate, and it kills or
        /// replaces the status emitter.
        /// </summary>
        private void RecalculatePayloadEffects()
        {
            float maxGluePercentReduction = 0;
            float maxFreezePercentReduction = 0;
            float maxSlowDownPercentReduction = 0;
            float maxSpeedUpPercentIncrease = 0;

            foreach (Payload payload in payloads)
            {
                if (payload.isActive == true)
                {
                    Logging.WriteLine("  ==> PAYLOAD {0} {1} {2} {3}",
                        payload.type.ToString(), payload.isActive.ToString(), payload.magnitude, payload.timeLeft);

                    // A cold payload always counts as full immobilisation, whatever its magnitude.
                    if (payload.type == PayloadType.glue)
                    {
                        maxGluePercentReduction = Math.Max(
                            maxGluePercentReduction, payload.magnitude);
                    }
                    else if (payload.type == PayloadType.cold)
                    {
                        // whatever it says in the payload, it will immobilise
                        maxFreezePercentReduction = Math.Max(
                            maxFreezePercentReduction, 1);
                    }
                    else if (payload.type == PayloadType.baffle)
                    {
                        // A positive baffle magnitude slows the enemy; its largest value is kept.
                        maxSlowDownPercentReduction = Math.Max(
                            maxSlowDownPercentReduction, payload.magnitude);
                        // Starting from 0 and taking the minimum, this value only drops below zero
                        // for a negative baffle magnitude, which later acts as a speed-up.
                        maxSpeedUpPercentIncrease = Math.Min(
                            maxSpeedUpPercentIncrease, payload.magnitude);
                    }
                }
            }

            // If no effect is present, the else branch restores full speed.
            if (maxGluePercentReduction > 0 ||
                maxFreezePercentReduction > 0 ||
                maxSlowDownPercentReduction > 0 ||
                maxSpeedUpPercentIncrease < 0)
            {
                // The effects below each work from this full-speed base, and later steps can only
                // override it.
                currentLinearSpeed = actorAttr.actorMaxLinearSpeed;

                // handle acceleration and deceleration
                if (maxSlowDownPercentReduction > 0 || maxSpeedUpPercentIncrease < 0)
                {
                    // factor is (100-n)/100 = 0.n (i.e. the amount you can walk on a non-normal floor)
                    // e.g. it is 0.5 for 50% reduction in speed
                    // e.g. it is 0.1 for 90% reduction in speed
                    // e.g. it is 0.9 for 10% reduction in speed
                    // e.g. it is 1   for 0%  reduction in speed
                    if (Math.Abs(maxSlowDownPercentReduction) > Math.Abs(maxSpeedUpPercentIncrease))
                    {
                        // Whichever of slowdown and speed-up has the larger absolute size wins.
                        // For example, a slowdown of 40 against a speed-up of -20 gives max speed
                        // × 0.6.
                        currentLinearSpeed = actorAttr.actorMaxLinearSpeed * ((100 - maxSlowDownPercentReduction) / 100);
                        AnimationFrameRate = 2.3999999f / currentLinearSpeed;
                    }
                    else
                    {
                        // A negative value gives a factor above 1. For example, -50 gives (100 +
                        // 50) / 100 = 1.5 times max speed.
                        currentLinearSpeed = actorAttr.actorMaxLinearSpeed * ((100 - maxSpeedUpPercentIncrease) / 100);
                        AnimationFrameRate = 2.3999999f / currentLinearSpeed;
                    }

                    // zap any existing emitter and add a new one
                    emitterHandle = EmitterManager.KillEmitter(emitterHandle);
                    // Each effect branch replaces the emitter, so the last applied branch decides
                    // which one shows.
                    emitterHandle = EmitterManager.CreateEmitter(
                        EmitterType.BaffledEnemy,
                        actorPositionTopLeft);
                }

                // change the speed it is moving
                if (maxGluePercentReduction > 0)
                {
                    // Glue of 30 gives 0.7 times max speed.
                    float factor = actorAttr.actorMaxLinearSpeed * ((100 - maxGluePercentReduction) / 100);
                    // The minimum keeps the slower of glue and baffle. For example, baffle 50
                    // (0.5) and glue 30 (0.7) leave 0.5 times max speed.
                    currentLinearSpeed = Math.Min(
                        currentLinearSpeed, factor);
                    AnimationFrameRate = 2.3999999f / currentLinearSpeed;

                    // zap any existing emitter and add a new one
                    emitterHandle = EmitterManager.KillEmitter(emitterHandle);
                    emitterHandle = EmitterManager.CreateEmitter(
                        EmitterType.BaffledEnemy,
                        actorPositionTopLeft);
                }

                if (maxFreezePercentReduction > 0)
                {
                    // Freeze is applied last, so it overrides glue and baffle and its FrozenEnemy
                    // emitter replaces theirs.
                    currentLinearSpeed = 0;
                    // Float division by zero gives positive infinity here, so AnimationUpdate's
                    // timer never exceeds it and the frame stays put.
                    AnimationFrameRate = 2.3999999f / currentLinearSpeed;

                    // zap any existing emitter and add a new one
                    emitterHandle = EmitterManager.KillEmitter(emitterHandle);
                    emitterHandle = EmitterManager.CreateEmitter(
                        EmitterType.FrozenEnemy,
                        actorPositionTopLeft);
                }
            }
            else
            {
                // all payloads are inactive
                currentLinearSpeed = actorAttr.actorMaxLinearSpeed;
                // Full speed restores the normal animation rate, and no status emitter remains.
                AnimationFrameRate = 2.3999999f / currentLinearSpeed;
                emitterHandle = EmitterManager.KillEmitter(emitterHandle);
            }
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // The body sprite is centred on DrawCenter and turned by rotation plus a fixed offset.
            spriteBatch.Draw(
                DrawTexture,
                actorPositionTopLeft,
                DrawRectangle,
                Color.White,
                rotation + 1.5707964f,
                DrawCenter,
                1,
                SpriteEffects.None,
                0);

            // The health bar frame is chosen by the HealthBar coordinate from the health bar
            // texture set and drawn without rotation.
            spriteBatch.Draw(
                TextureManager.GetSETSChildTexture(childTextureSetID),
                actorPositionTopLeft,
                TextureManager.GetSETSChildRectangle(childTextureSetID, HealthBar),
                Color.White,
                0,
                TextureManager.GetSETSChildRotationCenter(childTextureSetID),
                1,
                SpriteEffects.None,
                0);

            #region waypoints overlay
            // Each waypoint is drawn as a small grey marker when the debug overlay is on.
            if (StaticHub.showDebugOverlay)
            {
                Vector2 wayPointLocation;
                foreach (GridCoord WaypointPos in wayPoints)
                {
                    wayPointLocation = WaypointPos.ToPixels_Center_18Pixel();
                    spriteBatch.Draw(
                        TextureManager.GetChildTexture(ChildTextureID.marker5Pixels),
                        wayPointLocation,
                        TextureManager.GetChildRectangle(ChildTextureID.marker5Pixels),
                        Color.Gray);
                }
            }
            #endregion waypoints overlay
        }

        /// <summary>
        /// Resistances scale the payload first. Cold shortens duration, glue weakens magnitude,
        /// baffle reduces both, and peace scales magnitude by vulnerability. For example, a cold
        /// resistance of 25 keeps 75% of the duration, if the values divide as floats. Payload
        /// types not listed keep their values.
        /// </summary>
        public void ReceivePayload(Turret sourceTurret, PayloadType payloadType, float magnitude, float duration)
        {
            switch (payloadType)
            {
                case PayloadType.cold:
                    duration *= (100 - actorAttr.actorResistanceToCold) / 100;
                    break;
                case PayloadType.glue:
                    magnitude *= (100 - actorAttr.actorResistanceToGlue) / 100;
                    break;
                case PayloadType.baffle:
                    duration *= (100 - actorAttr.actorResistanceToBaffle) / 100;
                    magnitude *= (100 - actorAttr.actorResistanceToBaffle) / 100;
                    break;
                case PayloadType.peace:
                    magnitude *= (actorAttr.actorVulnerabilityToPeace / 100);
                    break;
            }

            // An inactive slot is overwritten before the list grows, so a long fight does not keep
            // adding entries.
            bool foundSlotForNewPayload = false;
            for (int i = 0; i < payloads.Count; i++)
            {
                if (payloads[i].isActive == false)
                {
                    payloads[i].type = payloadType;
                    payloads[i].magnitude = magnitude;
                    payloads[i].timeLeft = duration;
                    payloads[i].isActive = true;
                    foundSlotForNewPayload = true;
                    break;
                }
            }
            if (foundSlotForNewPayload == false)
            {
                payloads.Add(new Payload(payloadType, magnitude, duration, true));
            }

            // Speed and emitter change as soon as a payload lands, not on the next Update.
            RecalculatePayloadEffects();
        }

        /// <summary>
        /// Dead enemies go to the garbage list rather than vanishing at once, so turrets and
        /// projectiles that still hold this enemy as a target are cleared here.
        /// </summary>
        private void CleanUpReferences()
        {
            // iterate through turret list, changing any pointers to us as currentTargetEnemy to point to null
            foreach (Turret turret in gameLogic.turrets)
            {
                if (turret.currentTargetEnemy == this)
                {
                    turret.currentTargetEnemy = null;
                }
            }

            // iterate through projectile list, changing any pointers to us as currentTargetEnemy to point to null
            foreach (Projectile projectile in gameLogic.projectiles)
            {
                if (projectile.currentTargetEnemy == this)
                {
                    projectile.currentTargetEnemy = null;
                }
            }
        }

        /// <summary>
        /// A home sound plays about 40% of the time.
        /// </summary>
        public override void DieWithoutReward(Turret sourceActor)
        {
            if (gameLogic.random.NextDouble() < 0.4f)
            {
                SoundManager.PlaySound(SoundID.enemy_home);
            }

            // This calls Actor's Die directly and skips the override below, so no money, score,
            // experience, effects or death event follow.
            base.Die(sourceActor);
        }

        /// <summary>
        /// The Dead check means a second kill in the same frame pays nothing.
        /// </summary>
        public override void Die(Turret sourceActor)
        {
            // This path requires a non-null sourceActor, because it gives that turret experience.
            if (!Dead)
            {
                gameLogic.bank.AdjustMoney(actorAttr.actorRewardOnEnemyKill);
                gameLogic.bank.AdjustScore(isBoss, initialWayPoints, remainingWayPoints, initialWayPoints - remainingWayPoints);

                if (this is EnemyBoss)
                {
                    EmitterManager.CreateEmitter(EmitterType.BossDieLayer1, actorPositionTopLeft);
                    EmitterManager.CreateEmitter(EmitterType.BossDieLayer2, actorPositionTopLeft);
                    SoundManager.PlaySound(SoundID.explosion_01);
                }
                else
                {
                    EmitterManager.CreateEmitter(EmitterType.EnemyDie, actorPositionTopLeft);
                    SoundManager.PlaySound(SoundID.enemy_die);
                }

                EffectsManager.CreateEffect_FloatingText(actorPositionTopLeft, actorAttr.actorRewardOnEnemyKill);
                sourceActor.AddExperience(this);
                CleanUpReferences();    // must come at end, in case we get exceptions, we still want to see the "proper" error

                // The event is raised before base.Die, so listeners still see the enemy as not yet
                // dead.
                eventEnemyDies(null, EventArgs.Empty);

                base.Die(sourceActor);
            }
        }

        /// <summary>
        /// Unlike Die, this path has no Dead check, gives no turret experience and passes null to
        /// the base death.
        /// </summary>
        public override void DieTreasure()
        {
            // pay the player for killing this enemy
            gameLogic.bank.AdjustMoney(actorAttr.actorRewardOnEnemyKill);
            gameLogic.bank.AdjustScore(isBoss, initialWayPoints, remainingWayPoints, initialWayPoints - remainingWayPoints);

            if (this is EnemyBoss)
            {
                EmitterManager.CreateEmitter(EmitterType.BossDieLayer1, actorPositionTopLeft);
                EmitterManager.CreateEmitter(EmitterType.BossDieLayer2, actorPositionTopLeft);
                SoundManager.PlaySound(SoundID.explosion_01);
            }
            else
            {
                EmitterManager.CreateEmitter(EmitterType.EnemyDie, actorPositionTopLeft);
                SoundManager.PlaySound(SoundID.enemy_die);
            }

            EffectsManager.CreateEffect_FloatingText(actorPositionTopLeft, actorAttr.actorRewardOnEnemyKill);
            CleanUpReferences();    // must come at end, in case we get exceptions, we still want to see the "proper" error

            eventEnemyDies(null, EventArgs.Empty);

            base.Die(null);
        }

        /// <summary>
        /// The home fields are set before base.Spawn, and the route is searched after it from the
        /// actorGridPosition it leaves. The waypoint lists are created anew on each spawn, with
        /// capacity 128.
        /// </summary>
        public void Spawn(GameLogic gameLogic, GridCoord startPosition, GridCoord homePosition)
        {
            actorGridPositionStart = startPosition;
            actorGridPositionHome = homePosition;
            this.homePosition = actorGridPositionHome.ToPixels_ForSimpleSpriteBatch_Left();

            base.Spawn(gameLogic, startPosition);

            wayPoints = new List<GridCoord>(128);
            wayPointsHypothetical = new List<GridCoord>(128);

            // FindRoute fills routeGrid and wayPoints from the current cell to home across the
            // shared gameplay grid.
            gameLogic.pathFinder.FindRoute(
                this.actorGridPosition,
                this.actorGridPositionHome,
                GameplayScreen.gameplayGrid,
                this.routeGrid,
                this.wayPoints);

            // This must run after FindRoute, since it reads the waypoint count.
            SetInitialWayPoint();

            // This is taken after the first SetNextWayPoint, so it is one less than the waypoint
            // count. For example, 10 waypoints give 9. The scoring code later uses
            // initialWayPoints - remainingWayPoints as progress.
            initialWayPoints = remainingWayPoints;

            // quick and dirty fix for a serialisation bug
            EmitterManager.KillEmitter(emitterHandle);

            // The appear effect uses the spawn cell, not the flag-adjusted position.
            EmitterManager.CreateEmitter(
                EmitterType.EnemyAppear,
                startPosition.ToPixels_ForSimpleSpriteBatch_Left());
        }

        /// <summary>
        /// Spawning adds the enemy to the active list, and death moves it to the garbage list,
        /// where it is removed later.
        /// </summary>
        public override void SpawnActorInGameCollections()
        {
            gameLogic.enemies.Add(this);
        }

        public override void RemoveActorFromGameCollections()
        {
            gameLogic.enemies.Garbage.Add(this);
        }

        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            // enemies aren't blockers so they don't appear in the static grid (gameplayGrid)
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {
            // enemies aren't blockers so we don't delete anything
            // from the static grid (gameplayGrid)
        }

        /// <summary>
        /// Starting at -1 means the first SetNextWayPoint targets waypoint 0, while
        /// remainingWayPoints drops from the full count.
        /// </summary>
        public void SetInitialWayPoint()
        {
            currentWayPoint = -1;
            // The numbered-from-0 note below means a count of n holds waypoints 0 to n-1.
            remainingWayPoints = wayPoints.Count;
            // the wayPoints are numbered 0 to <count>
            CheckForTreasure();
            // Speed is set after targeting, because the empty-route branch in SetNextWayPoint sets
            // it to zero and this line overrides that.
            SetNextWayPoint();
            this.currentLinearSpeed = actorAttr.actorMaxLinearSpeed;
            AnimationFrameRate = 2.3999999f / currentLinearSpeed;
        }

        /// <summary>
        /// Before each new target is set, this clears only the routeGrid cell the enemy is leaving.
        /// </summary>
        private void SetNextWayPoint()
        {
            // update routeGrid now our previous waypoint is no longer valid
            // (these are valid markers for the remaining route now)

            // by the way, FillRouteGrid and FillRouteGridClearFirst were both accurate,
            // but using them we couldn't use metroidvania features; once
            // we restricted those gates to be always open, we sould speed things up
            // by only clearing the cell the enemy left
            routeGrid[this.actorGridPosition.X, this.actorGridPosition.Y] = 0;

            // update our waypoint
            currentWayPoint++;
            // Both counters move together, so currentWayPoint + remainingWayPoints stays equal to
            // the original count - 1.
            remainingWayPoints--;
            // With no waypoints, the enemy stops with zero speed and direction. The infinite frame
            // time that follows freezes its animation.
            if (wayPoints.Count == 0 || currentWayPoint > wayPoints.Count)
            {
                this.currentLinearSpeed = 0;
                currentLinearDirection = Vector2.Zero;
                AnimationFrameRate = 2.3999999f / currentLinearSpeed;
            }
            else
            {
                // The direction is a unit vector from the current top-left position to the centre
                // of the next waypoint cell, and the enemy also turns to face that point.
                targetPosition = wayPoints[currentWayPoint].ToPixels_Center_18Pixel();
                currentLinearDirection = targetPosition - this.actorPositionTopLeft;
                currentLinearDirection.Normalize();
                pointToRotateToFace = targetPosition;
            }
        }

        /// <summary>
        /// A treasure is found when the enemy's grid cell equals the treasure's location. Each
        /// treasure is removed once found, so it triggers only once.
        /// </summary>
        private void CheckForTreasure()
        {
            if(GameplayScreen.currentLevel.treasures == null)
            {
                return;
            }

            if (GameplayScreen.currentLevel.treasures.Count == 0)
            {
                return;
            }

            for (int i = 0; i < GameplayScreen.currentLevel.treasures.Count; i++)
            {
                if (this.actorGridPosition == GameplayScreen.currentLevel.treasures[i].location)
                {
                    GameplayScreen.currentLevel.treasures[i].Found();
                    GameplayScreen.currentLevel.treasures.RemoveAt(i);
                }
            }
        }



        #region graphics related

        public float AnimationFrameRateTimer;
        private int framecount;
        private int frames;
        public float AnimationFrameRate = 0.12f;

        #endregion graphics related



        #region Enemy Properties

        /// <summary>
        /// The value is in pixels, compared against the distance from the top-left position to the
        /// target.
        /// </summary>
        private float closeEnoughToWayPoint = 3;

        public int[,] routeGrid;
        public int[,] routeGridHypothetical;

        /// <summary>
        /// A single value is shared by every enemy, and CompareTo reads it.
        /// </summary>
        public static EnemyListSortMode sortMode;

        public List<GridCoord> wayPoints;
        public List<GridCoord> wayPointsHypothetical;
        private int currentWayPoint;
        public int remainingWayPoints;
        /// <summary>
        /// Together with remainingWayPoints, this value measures route progress for scoring.
        /// </summary>
        public int initialWayPoints;

        public Vector2 homePosition;
        public GridCoord actorGridPositionHome;
        public GridCoord actorGridPositionStart;
        /// <summary>
        /// CompareTo sorts by this field.
        /// </summary>
        public float distanceToTurret;

        public List<Payload> payloads;
        public bool isBoss;

        #endregion Enemy Properties
    }



    /// <summary>
    /// This base class marks the enemy as a non-boss, which sets the isBoss value passed to scoring
    /// and selects the normal death emitter and sound.
    /// </summary>
    public abstract class EnemySingle : Enemy
    {
        public EnemySingle()
            : base()
        {
            isBoss = false;
        }
    }
}
