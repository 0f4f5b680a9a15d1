/*
 * Provides the shared behaviour of every turret. Each frame, Update keeps or replaces its target
 * through gameLogic.targeting. It fires the subclass's Fire only once the target is within
 * FireRange, the barrel is close enough in rotation and the reload timer has run out. Stats come
 * from actorAttr arrays indexed by upgradeLevel and nextUpgradeLevel, and kill experience raises
 * turretPowerFactor and re-applies the current level. Jolly Rogers collected into
 * jollyRogersInRange add a cumulative effect that NonFactorJollyRogerEffects layers on after
 * RefreshUpgradeTurret_ForJollyRoger rebuilds base stats. Spawn, Die and UpgradeTurret each ask
 * gameLogic to recalculate Jolly Roger effects.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public abstract class Turret : Building
    {
        public int count = 0;
        public bool SetDelayForNewEnemyBatch = true;
        public float range = 0f;
        /// <summary>
        /// Starts true, is cleared by UpgradeTurret and is reset by AddExperience; StopFiring reads
        /// it when only experience firing is stopped.
        /// </summary>
        bool ExperienceAtMax = true;
        public bool JRInRange = false;
        /// <summary>
        /// Set when Update replaced the target this frame, which makes Update skip firing until a
        /// later frame.
        /// </summary>
        bool targetChanged = false;
        /// <summary>
        /// Background tint used by DrawBaseColour, at alpha 180 of 255.
        /// </summary>
        protected Color AplhaWhite = new Color(255, 255, 255, 180);
        public Color ScopeColour = Dashboard.ScopeRed;
        /// <summary>
        /// Static, so it is raised for every turret spawned. It starts with an empty delegate, so
        /// raising it with no subscribers does not hit a null handler.
        /// </summary>
        public static event EventHandler<EventArgs> turretDropped = delegate { };
        public ChildTextureID currentScope;

        public bool FixedTargettingMode = false;
        public TargetMode GoBackTargetMode = TargetMode.noReturnAvailable;
        public TargetMode emergencyReturnTargetMode = Dashboard.defaultTargetingMode;
        public TargetMode targetMode = Dashboard.defaultTargetingMode;
        public TargetMode targetModeHighLighted = Dashboard.defaultTargetingMode;
        public string targetModeTextOnChange = "";
        /// <summary>
        /// Angle in radians that GetBarrelOffset adds for the right barrel and subtracts for the
        /// left.
        /// </summary>
        protected float barrelSeparationAngle = 0.3f; //in rad
        /// <summary>
        /// Distance from the turret centre to the muzzle, in the same units as actorPositionCenter.
        /// </summary>
        protected float barrelLength = 14;
        public string costText = "";
        public string costsValue = "";
        public string statusValue = "";
        public string statusText = "";
        /// <summary>
        /// Multiplies damage, next fire rate and muzzle speed. Initialise resets it to 1, and each
        /// experience level replaces it from actorTurretPowerFactor.
        /// </summary>
        protected float turretPowerFactor = 1.000f;
        
        public float FirePayloadDuration;
        public float FirePayloadMagnitude;

        public List<JollyRoger> jollyRogersInRange;
        public List<JollyRoger> JollyRogersInRange
        {
            get => jollyRogersInRange;
        }
        public float JollyRogerPercentPowerFactor;

        public int actorFootingNumber;
        public bool turretIsSelected = false;
        public bool turretIsSelectedForJollyRoger = false;

        private Color AlphaSelect = new Color(100, 255, 100, 100);
        protected Color AlphaWhite = new Color(255, 255, 255, 110);

        //JollyRoger Variables
        public int JollyRogerConstant = 200;

        public Turret()
        {
            // Capacity 8 is only a starting size; the list grows if more Jolly Rogers are added.
            jollyRogersInRange = new List<JollyRoger>(8);
        }

        public abstract void Fire();

        public override void Initialise()
        {
            DrawTexture = TextureManager.GetChildTexture(childTextureID);
            DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            DrawCenter = TextureManager.GetChildRotationCenter(childTextureID);

            DrawTextureRestState = DrawTexture;
            DrawRectangleRestState = DrawRectangle;
            DrawCenterRestState = DrawCenter;

            BaseDropTimer = Dashboard.TimerForBasePickup;

            // Undoes the 0.5 that doExperienceIncrease adds per experience level, before
            // experienceLevel is zeroed, so a reset turret returns to its starting factor; for
            // example, a level-2 turret loses 1.0.
            accumulativeExperienceFactor -= 0.5f * experienceLevel;
            accumulativeExperience = 0;
            turretPowerFactor = 1.000f;
            experienceLevel = 0;
            nextExperienceLevel = 1;
            upgradeLevel = 0;
            nextUpgradeLevel = 1;
            experienceKillCounter = 0;

            // Everything below is read at levels 0 and 1 without turretPowerFactor, which was just
            // reset to 1.
            FireDamage = actorAttr.actorFireDamage[upgradeLevel];
            NextFireDamage = actorAttr.actorFireDamage[nextUpgradeLevel];
            DoubleFireDamage = FireDamage * 2;
            DoubleNextFireDamage = NextFireDamage * 2;
            FireRange = actorAttr.actorFireRange[upgradeLevel];
            currentScope = actorAttr.actorScope[upgradeLevel];

            upgradeExperience.X = 0;
            upgradeExperience.Y = 0;

            MaxProjectileLinearSpeed = actorAttr.actorFireMuzzleVelocity[upgradeLevel];
            MaxAngularSpeed = actorAttr.actorMaxAngularSpeed[upgradeLevel];
            FireRate = actorAttr.actorFireRate[upgradeLevel];
            NextFireRate = actorAttr.actorFireRate[nextUpgradeLevel];
        }

        /// <summary>
        /// Clears the list and zeroes both effects only when the list had entries. JRInRange is not
        /// changed here; JollyRoger_CalculateCumulativeEffect turns it off when it finds the list
        /// empty.
        /// </summary>
        public void JollyRoger_ClearJollyRogerList()
        {
            //empty the list
            if (jollyRogersInRange.Count > 0)
            {
                jollyRogersInRange.Clear();

                cumulativeJollyRogerEffect = 0.0f;
                cumulativeJollyRogerEffectNeg = 0.0f;
            }
        }

        public void AddToJollyRogersInRangeList(JollyRoger jr)
        {
            jollyRogersInRange.Add(jr);
        }
        /// <summary>
        /// Sums the positive factors in the list. A negative factor is assigned rather than added,
        /// so the last negative one in list order is kept, and it becomes the effect only when no
        /// positive factor is present. For example, 0.5, -0.2 and 0.25 give 0.75, while -0.2 and
        /// -0.3 give -0.3.
        /// </summary>
        public virtual void JollyRoger_CalculateCumulativeEffect()
        {
            //see if there is anything in the list
            if (jollyRogersInRange.Count == 0)
            {
                // With an empty list the effect values are left untouched; only JRInRange turns
                // off, which makes NonFactorJollyRogerEffects ignore them.
                JRInRange = false;
                return;
            }

            cumulativeJollyRogerEffect = 0.0f;
            cumulativeJollyRogerEffectNeg = 0.0f;

            foreach (JollyRoger jr in jollyRogersInRange)
            {
                if (jr.JollyRogerPercentPowerFactor < 0.0f)
                {
                    cumulativeJollyRogerEffectNeg = jr.JollyRogerPercentPowerFactor;
                }
                else
                {
                    cumulativeJollyRogerEffect += jr.JollyRogerPercentPowerFactor;
                }
            }

            if (cumulativeJollyRogerEffect == 0.0f)
            {
                cumulativeJollyRogerEffect = cumulativeJollyRogerEffectNeg;
            }
            JRInRange = true;
        }

        public override void Update(float elapsedTime)
        {

            //Update Timers etc...
            base.Update(elapsedTime);

            targetChanged = false;

            // Without a target, targeting picks one by targetMode and fills the target, its range
            // and the point to face through the ref arguments; the result can still be null.
            if (currentTargetEnemy == null) //no enemies to target
            {
                gameLogic.targeting.AcquireATarget(this, targetMode, ref currentTargetEnemy, ref currentTargetRange, ref pointToRotateToFace);
                targetChanged = true;
            }
            else
            {
                range = (float)Vector2.Distance(actorPositionCenter, currentTargetEnemy.actorPositionTopLeft);
                bool time4surprise;

                // Once timeToNextAttentionShift has run down, the timer is reset to 1.7 s and even
                // a valid target is dropped, so targetMode chooses afresh.
                if (timeToNextAttentionShift <= 0)
                {
                    timeToNextAttentionShift = 1.7f;
                    time4surprise = true;
                }
                else
                {
                    time4surprise = false;
                }

                // The current target is kept only while it is within FireRange, alive and no
                // attention shift is due; its range and facing point are refreshed to its new
                // position.
                if (range <= FireRange && time4surprise == false && currentTargetEnemy.Dead == false)
                {
                    currentTargetRange = range;
                    pointToRotateToFace = currentTargetEnemy.actorPositionTopLeft;
                }
                else
                {
                    // Releases this turret's count on the old target before another is chosen.
                    currentTargetEnemy.isTargetedCount--;
                    gameLogic.targeting.AcquireATarget(this, targetMode, ref currentTargetEnemy, ref currentTargetRange, ref pointToRotateToFace);
                    targetChanged = true;
                }


            }

            if (currentTargetEnemy == null) { return; }

            //new enemy in range might have caused rotation so check that rotation complete will this firing cycle
            if (targetChanged) { return; }

            // is close enough in rotation
            if (currentTargetRange > FireRange) { return; }

            if (isCloseEnoughInRotation == false) { return; }
            if (timeToNextFire > 0) { return; }
            //this line makes sure we are not trying to fire more quickly than the framerate
            // otherwise its like we are able to fire twice in a frame
            

            if (FireRate > 0f) timeToNextFire = 1.0f / FireRate;
            else
            {
                // A zero or negative FireRate gives no usable reload time, so it throws instead of
                // firing.
                throw new ArgumentOutOfRangeException("In Turret.Update: actorAttr.actorFireRate is zero");
            }


            // The timer is set before Fire, so a shot that Fire skips through StopFiring still
            // uses up the reload; for example, FireRate 2 waits 0.5 s.
            Fire();

        }

        public override void DrawBaseColour(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {

            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackground),
                        actorPositionRectangle,
                        TextureManager.GetChildRectangle(ChildTextureID.turretbackground), AplhaWhite);
        }
        /// <summary>
        /// Draws, back to front: the range scope centred on the turret and tinted ScopeColour, the
        /// highlighted background, the base sprite chosen by upgradeExperience, and the barrel
        /// turned a quarter turn past rotation.
        /// </summary>
        public virtual void DrawTurretSelected(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {


            spriteBatch.Draw(TextureManager.GetChildTexture(currentScope),
                actorPositionCenter, TextureManager.GetChildRectangle(currentScope), ScopeColour,
                0, TextureManager.GetChildRotationCenter(currentScope), 1, SpriteEffects.None, 0);

            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackgroundHL),
                actorPositionRectangle,
                TextureManager.GetChildRectangle(ChildTextureID.turretbackgroundHL), Color.LightBlue);

            spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase),
          actorPositionRectangle,
            TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, upgradeExperience), Color.White);

            spriteBatch.Draw(TextureManager.GetChildTexture(childTextureID),
                actorPositionCenter,
                TextureManager.GetChildRectangle(childTextureID),
                DrawColour, rotation + MathHelper.PiOver2, TextureManager.GetChildRotationCenter(childTextureID), 1, SpriteEffects.None, 0);
        }

        public virtual void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Labels and values are drawn as two columns whose lines pair up by newline position;
            // the blank line in each keeps Fire Power aligned.
            statusText = String.Format("Level:\nExperience:\n\nFire Power:\nFire Rate:\nFire Range:");
            statusValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}"
                , upgradeLevel.ToString("N0"), experienceLevel.ToString("N0"),
                FireDamage.ToString("N0"), FireRate.ToString("N2"), FireRange.ToString("N0"));

            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
        }

        public virtual void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Above level 4 no cost is shown; below it, nextUpgradeLevel is upgradeLevel + 1 as
            // set by UpgradeTurret.
            if (upgradeLevel > 4)
            {
                costText = String.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");
                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
            }
            else
            {
                costText = String.Format("Next level is:\nCost is: \n\nFire Power:\nFire Rate:\nFire Range:");
                // Next damage and next rate include turretPowerFactor and any Jolly Roger bonus
                // from the last refresh, while the next range is read raw from actorAttr.
                costsValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}"
                    , nextUpgradeLevel.ToString("N0"), actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"), NextFireDamage.ToString("N0"), NextFireRate.ToString("N2"), actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"));

                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
                spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
            }

        }
        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            
            // The Jolly Roger selection highlight is drawn before base.Draw, so the turret appears
            // on top of it.
            if (turretIsSelectedForJollyRoger)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackgroundHL),
                        actorPositionRectangle,
                        TextureManager.GetChildRectangle(ChildTextureID.turretbackgroundHL), Color.LightBlue);
            }
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }

        /// <summary>
        /// Converts barrelLength along the barrel's angle into an x/y offset from the centre. For
        /// example, rotation 0 with the right barrel gives dir 0.3 and an offset of about (13.37,
        /// 4.14). Any other BarrelType throws.
        /// </summary>
        protected Vector2 GetBarrelOffset(BarrelType barrelType)
        {
            float dir = 0;

            if (barrelType == BarrelType.Right)
            {
                dir = rotation + barrelSeparationAngle;
            }
            else if (barrelType == BarrelType.Left)
            {
                dir = rotation - barrelSeparationAngle;
            }
            else if (barrelType == BarrelType.Centre)
            {
                dir = rotation;
            }
            else
            {
                throw new Exception("Barrel type is wrong");
            }
           

            float v = (float)Math.Cos(dir) * barrelLength;
            float u = (float)Math.Sin(dir) * barrelLength;

            
            return new Vector2(v, u);
        }

        protected void AssignRandomTargetMode()
        {
            // Emergency mode always forces nearest-home targeting.
            if(gameLogic.gameplayScreen.isEmergencyModeOn == true)
            {
                targetMode = TargetMode.enemy_nearest_home;
                return;
            }
            // Random.Next(1, 6) yields 1 to 5, and 5 falls to the default, so nearest-home is
            // picked two times in five and each other mode one time in five.
            int RandomNumber = gameLogic.random.Next(1, 6);

            switch (RandomNumber)
            {
                case 1:
                    targetMode = TargetMode.enemy_nearest_home;
                    break;
                case 2:
                    targetMode = TargetMode.enemy_furthest_home;
                    break;
                case 3:
                    targetMode = TargetMode.enemy_most_health;
                    break;
                case 4:
                    targetMode = TargetMode.enemy_least_health;
                    break;
                default:
                    targetMode = TargetMode.enemy_nearest_home;
                    break;
            }
            
        }

        public bool StopFiring()
        {
            // isAllFiringStop stops every turret. With only isAllExperienceFiringStop set, only
            // turrets whose experience has caught up with their upgrade level stop.
            if (gameLogic.gameplayScreen.isAllFiringStop)
            {
                return true;
            }

            if (gameLogic.gameplayScreen.isAllExperienceFiringStop)
            {

                if (ExperienceAtMax == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            //ELSE
            return false;
        }

        public virtual void Select(bool isTurretSelected)
        {
            turretIsSelected = isTurretSelected;
        }

        public override void Die(Turret sourceActor)
        {
            base.Die(sourceActor);

            // A death changes which turrets the Jolly Rogers reach, so all effects are
            // recalculated with this turret passed in.
            gameLogic.JollyRoger_RecalculateAll(this);
        }

        public override void Spawn(GameLogic gameLogic, GridCoord startPosition)
        {
            // The centre is computed from the grid cell before base.Spawn, so it is in place for
            // the base setup and the Jolly Roger recalculation that follow.
            actorPositionCenter = startPosition.ToPixels_Center_36Pixel();

            base.Spawn(gameLogic, startPosition);

            gameLogic.JollyRoger_RecalculateAll(this);

            // Raises the static turretDropped event with no sender after the recalculation;
            // subclasses may override OnSpawned.
            OnSpawned();
        }

        protected virtual void OnSpawned()
        {
            turretDropped(null, EventArgs.Empty);
        }

        public override void SpawnActorInGameCollections()
        {
            // The footprint rectangle starts at the top-left corner and spans two baseTowerSize
            // units each way.
            actorPositionRectangle = new Rectangle((int)(actorPositionTopLeft.X),
               (int)(actorPositionTopLeft.Y), Dashboard.baseTowerSize * 2,
               Dashboard.baseTowerSize * 2);
            gameLogic.turrets.Add(this);
        }

        public override void RemoveActorFromGameCollections()
        {
            // Queued in the Garbage list instead of being removed directly, so removal waits for
            // whatever processes that list.
            gameLogic.turrets.Garbage.Add(this);
        }

        /// <summary>
        /// This is meant to asign some new variables to the turret to enhance its Power etc...
        /// To upgrade to the next level 
        /// </summary>
        /// <param name="newUpgrade">The new upgrade level</param>
        /// 
        public virtual void UpgradeTurret(int newUpgrade)
        {

            // newUpgrade indexes actorAttr arrays directly, so it must lie within their range.
            upgradeLevel = newUpgrade;

            // Any upgrade, including the re-apply from doExperienceIncrease, clears this flag, so
            // an experience-only stop lets the turret fire again until AddExperience sets it back.
            ExperienceAtMax = false;


            // At level 5, nextUpgradeLevel keeps its old value, which stays at 5 when levels are
            // reached one at a time.
            if (upgradeLevel < 5)
            {
                nextUpgradeLevel = upgradeLevel + 1; //chnge otherwise will cause an IndexOutOfBounds errorCoord
            }

            // FireDamage, FireRate and FireRange are not assigned in this method;
            // RefreshUpgradeTurret_ForJollyRoger is what rebuilds them from upgradeLevel.
            gameLogic.JollyRoger_RecalculateAll(this);

            upgradeExperience.X = upgradeLevel;

            MaxAngularSpeed = actorAttr.actorMaxAngularSpeed[upgradeLevel];

            // Muzzle speed is scaled by turretPowerFactor, while angular speed is taken unscaled.
            MaxProjectileLinearSpeed = actorAttr.actorFireMuzzleVelocity[upgradeLevel] * turretPowerFactor;

        }

        /// <summary>
        /// Rebuilds stats from actorAttr at the current and next level. It scales damage and next
        /// fire rate by turretPowerFactor, but not the current FireRate or FireRange, then adds the
        /// Jolly Roger bonuses. Resetting currentScope here is what lets NonFactorJollyRogerEffects
        /// apply its scope bonus once per refresh.
        /// </summary>
        public virtual void RefreshUpgradeTurret_ForJollyRoger()
        {

            NextFireDamage = actorAttr.actorFireDamage[nextUpgradeLevel] * turretPowerFactor;
            FireDamage = actorAttr.actorFireDamage[upgradeLevel] * turretPowerFactor;
            DoubleFireDamage = FireDamage * 2;
            DoubleNextFireDamage = NextFireDamage * 2;
            FireRange = actorAttr.actorFireRange[upgradeLevel];
            currentScope = actorAttr.actorScope[upgradeLevel];
            FireRate = actorAttr.actorFireRate[upgradeLevel];
            NextFireRate = actorAttr.actorFireRate[nextUpgradeLevel] * turretPowerFactor;

            NonFactorJollyRogerEffects();
        }

        public virtual void NonFactorJollyRogerEffects()
        {
            if(JRInRange == true)
            {
                // Each unit of cumulative effect adds 3/16 of the damage; for example, FireDamage
                // 16 with effect 2.0 becomes 16 + 16 × 0.1875 × 2 = 22. A negative effect lowers
                // damage the same way.
                FireDamage = FireDamage + FireDamage * (3.0f / 16.0f) * cumulativeJollyRogerEffect;

                NextFireDamage = NextFireDamage + NextFireDamage * (3.0f / 16.0f) * cumulativeJollyRogerEffect;
                DoubleFireDamage = FireDamage * 2;
                DoubleNextFireDamage = NextFireDamage * 2;

                // CrowsNest turrets get only the damage bonus, never the scope, range or rate
                // change.
                if (this is CrowsNest)
                {

                }
                else
                {
                    // A base scope is swapped for its JR variant with a fixed range and +0.1 fire
                    // rate. A scope that is already JR, or any other scope, is left as it is, so
                    // the bonus is not stacked.
                    switch (currentScope)
                    {
                        case ChildTextureID.scopeSmall:
                            currentScope = ChildTextureID.scopeSmallJR;

                            FireRange = 82f;
                            FireRate = FireRate + 0.1f;
                            NextFireRate = NextFireRate + 0.1f;
                            break;
                        case ChildTextureID.scopeSmallJR:
                            break;

                        case ChildTextureID.scopeMedium:
                            currentScope = ChildTextureID.scopeMediumJR;

                            FireRange = 118f;
                            FireRate = FireRate + 0.1f;
                            NextFireRate = NextFireRate + 0.1f;
                            break;
                        case ChildTextureID.scopeMediumJR:
                            break;

                        case ChildTextureID.scopeMediumLarge:
                            currentScope = ChildTextureID.scopeMediumLargeJR;

                            FireRange = 137f;
                            FireRate = FireRate + 0.1f;
                            NextFireRate = NextFireRate + 0.1f;
                            break;
                        case ChildTextureID.scopeMediumLargeJR:
                            break;
                        default:
                            break;
                    }
                }
            }

           
        }

        internal void AddExperience(Enemy enemy)
        {
            // Each kill adds w + w / accumulativeExperienceFactor, where w is the wave's
            // waveMaximumAddedExperienceOnKill; for example, w 10 and factor 2 give 15. The factor
            // rises 0.5 per experience level, shrinking the second part.
            accumulativeExperience += 
                GameplayScreen.currentLevel.waveAttrs[enemy.actorAttr.actorWave].waveMaximumAddedExperienceOnKill +
                GameplayScreen.currentLevel.waveAttrs[enemy.actorAttr.actorWave].waveMaximumAddedExperienceOnKill / accumulativeExperienceFactor;

            // Experience still accumulates once experienceLevel has reached upgradeLevel, but
            // kills are not counted and no level is gained until the turret is upgraded.
            if (experienceLevel >= upgradeLevel)
            {
                ExperienceAtMax = true;
                return;
            }
            else
            {
                ExperienceAtMax = false;
            }

            experienceKillCounter++;

            // Both the kill count and the accumulated experience must pass the next level's
            // thresholds; the kill test uses >=, but the experience test needs strictly more.
            if (experienceKillCounter >= actorAttr.actorKillCount[nextExperienceLevel])
            {
                

                if(accumulativeExperience > actorAttr.actorMoneyEarnedForLevel[nextExperienceLevel])
                {
                    // Leftover experience is halved after subtracting the threshold; for example,
                    // 130 against 100 leaves 15.
                    accumulativeExperience = (accumulativeExperience - actorAttr.actorMoneyEarnedForLevel[nextExperienceLevel]) / 2;

                    doExperienceIncrease();
                }
               
            }

        }

        /// <summary>
        /// turretPowerFactor is set before UpgradeTurret, so the re-applied current level picks up
        /// the new factor for muzzle speed. The level passed in is unchanged; only the factor and
        /// experience state advance.
        /// </summary>
        public void doExperienceIncrease()
        {
                experienceKillCounter = 0;

                upgradeExperience.Y = nextExperienceLevel;

                turretPowerFactor = actorAttr.actorTurretPowerFactor[nextExperienceLevel];

                UpgradeTurret(upgradeLevel);
                experienceLevel = nextExperienceLevel;
                accumulativeExperienceFactor += 0.5f;
            nextExperienceLevel++;
        }

    public override void GiveBackCost()
        {
            // Besides the base refund, returns every upgrade cost from level 1 through
            // upgradeLevel; for example, level 3 refunds costs 1, 2 and 3. Level 0, or any level
            // outside 0 to 5, adds nothing more.
            base.GiveBackCost();

            switch (upgradeLevel)
            {
                case 0:
                    break;

                case 1:
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[1]);
                    break;

                case 2:
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[1]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[2]);
                    break;

                case 3:
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[1]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[2]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[3]);

                    break;
                case 4:
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[1]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[2]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[3]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[4]);
                    break;

                case 5:
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[1]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[2]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[3]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[4]);
                    gameLogic.bank.AdjustMoney(actorAttr.actorUpgradeCostToLevel[5]);
                    break;

                default:
                    break;

            }//end switch level
        }

        public void TurretsReturnToPoolReset(Turret turret)
        {
            // Resets the turret passed in, not this one, by rerunning Initialise, which returns
            // stats and experience to level 0 while keeping actorAttr and textures.
            turret.Initialise();
        }

    }
}
