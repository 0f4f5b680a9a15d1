/*
 * A four-sided blade turret that does not aim: it damages enemies that stand on eight fixed grid
 * cells, two on each side of its two-cell-wide footprint. Spawn records those cells. Update runs a
 * fire-rate timer that both paces the damage and drives an extend and retract blade animation.
 * Each time the timer runs out, Update checks a radius for live enemies and calls Fire. A side is
 * switched off while one of its cells has map cost -1, and Draw shifts the spike sprites out by
 * the current animation fraction. Jolly Roger boosts add a flat damage bonus, scaled down when
 * many cutlasses share the same boost.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class Cutlass : TurretAreaEffect
    {
        /// <summary>
        /// Full extension of each spike from the turret's top-left corner. Draw scales these by
        /// transitionToNextInOut, so at 0.5 the south spike sits 18 pixels down.
        /// </summary>
        static readonly Vector2 offsetN = new Vector2(0, -18);
        static readonly Vector2 offsetS = new Vector2(0, 36);
        static readonly Vector2 offsetE = new Vector2(36, 0);
        static readonly Vector2 offsetW = new Vector2(-18, 0);
        static readonly Color spikeColor = new Color((byte)50, (byte)55, (byte)55, (byte)255);


        /// <summary>
        /// transitionToNextFire is a 0..1 value that falls and then rises over each fire period.
        /// transitionToNextInOut is the extension fraction that Draw actually uses.
        /// </summary>
        float transitionToNextFire, transitionToNextInOut, halfFireTime, fullFireTime;
        /// <summary>
        /// enemiesInRange is refreshed only when the fire timer expires. isSwitchedOn means the
        /// blades are out; isSwitchingOff marks the final retraction after enemies have left.
        /// </summary>
        bool enemiesInRange, isSwitchedOn, isSwitchingOff;

        /// <summary>
        /// Per-side flags read by both Fire and Draw. SetAllFaces sets all four at once, and a
        /// blocked map cell clears a single side.
        /// </summary>
        bool activeN, activeS, activeE, activeW;

        /// <summary>
        /// Scratch counter, reset for each Jolly Roger inside JollyRoger_CalculateCumulativeEffect.
        /// </summary>
        int cutlassCount;

        GridCoord northL, northR, southL, southR, eastT, eastB, westT, westB; // gridposition on the map which the cutlass damages

        public Cutlass()
        {
            // basic data
            actorAttr = Dashboard.cutlassActorAttr;
            actorTypeID = ActorTypeID.cutlass;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.cutlass;
            childTextureForPenID = ChildTextureID.cutlassClearBk;
            // size
            Actor.edgeSizeStatic = 2;  edgeSize = 2; actorFootingNumber = 1 * 4; JollyRogerConstant = 42;
            // Runs after the IDs and sizes above are set, so Initialise sees them.
            Initialise();
        }

        public override void Initialise()
        {
            base.Initialise();
            // no target seek
            targetMode = TargetMode.none;
            emergencyReturnTargetMode = TargetMode.none;
            FixedTargettingMode = true;
        }

        // find current enemies within cutlass radar logic
        public override void Update(float elapsedTime)
        {
            BaseDropTimer -= elapsedTime; // the quick-sell window, which Building.Update would count down
            // Clamped at zero, so the timer stays within 0..fullFireTime once it has been set.
            timeToNextFire = MathHelper.Max(timeToNextFire - elapsedTime, 0.0f);
            // animation control parameters
            transitionToNextFire = 0.0f;
            // Guards the division. When FireRate is 0, the earlier times are kept and the throw
            // further down is reached once the timer hits zero.
            if (FireRate > 0.0f)
            {
                fullFireTime = 1 / FireRate;
                halfFireTime = fullFireTime / 2;
            }
            // Example with FireRate 2: full 0.5 and half 0.25. A timer of 0.5 gives
            // (0.5-0.25)/0.25 = 1, 0.25 gives 0, and 0 gives (0.25-0)/0.25 = 1. So the value falls
            // from 1 to 0 over the first half of the period and climbs back over the second half.
            if (timeToNextFire <= fullFireTime && timeToNextFire >= halfFireTime)
                transitionToNextFire = (timeToNextFire - halfFireTime) / halfFireTime;
            else
                transitionToNextFire = (halfFireTime - timeToNextFire) / halfFireTime;
            MathHelper.Clamp(transitionToNextFire, 0.0f, 1.0f);
            // Max lets the extension only grow while switched on, so blades that are fully out
            // stay out. Min lets it only shrink while switching off. In any other state the value
            // is left as it was.
            if (isSwitchedOn)
                transitionToNextInOut = MathHelper.Max(transitionToNextInOut, transitionToNextFire);
            else if (isSwitchingOff)
                transitionToNextInOut = MathHelper.Min(transitionToNextInOut, transitionToNextFire);
            // switch bladed faces on or off as necessary
            if (transitionToNextFire <= 0.01f)  // must have reached the part of the animation when the blades are fully retracted
            {
                // Uses the result from the last time the timer expired, so switching on can lag
                // behind enemy movement by up to one period.
                if (enemiesInRange)
                {
                    if (!isSwitchedOn)  // as only transition on once
                        SoundManager.PlaySound(SoundID.blade_01);
                    isSwitchedOn = true;
                    SetAllFaces(true);
                    isSwitchingOff = false;
                }
                else
                {
                    // When no enemies are in range at the retracted point, both flags clear, so
                    // Draw shows no spikes and Fire hits nothing.
                    isSwitchedOn = false;
                    SetAllFaces(false);
                    isSwitchingOff = false;
                }
            }
            else if (transitionToNextFire >= 0.9f && isSwitchedOn && !enemiesInRange)
            {
                // The switch-off starts near the top of the cycle. The faces stay active, and the
                // Min branch above then draws the blades back in.
                if (!isSwitchingOff)
                    SoundManager.PlaySound(SoundID.blade_01);
                isSwitchedOn = false; SetAllFaces(true);
                isSwitchingOff = true;
            }
            // This runs after any SetAllFaces call above, so a side whose cell has cost -1 is
            // turned off again on every frame where the blades show.
            if (isSwitchedOn || isSwitchingOff)
            {
                if (PathFinder.GetMapCost(northL) == -1 || PathFinder.GetMapCost(northR) == -1)
                    activeN = false;
                if (PathFinder.GetMapCost(southL) == -1 || PathFinder.GetMapCost(southR) == -1)
                    activeS = false;
                if (PathFinder.GetMapCost(eastT) == -1 || PathFinder.GetMapCost(eastB) == -1)
                    activeE = false;
                if (PathFinder.GetMapCost(westT) == -1 || PathFinder.GetMapCost(westB) == -1)
                    activeW = false;
            }
            // firing enemies
            if (timeToNextFire > 0.0f)
            {
                // if within a fire rate period do nothing else (ie constantly firing thus sword always spinning)
                return;
            }
            // Restarts the period; until the timer falls back to zero, later frames return early
            // at the check above.
            if (FireRate > 0.0f)
                timeToNextFire = 1.0f / FireRate; // ie 2.0f still takes 0.5 seconds to reload etc
            else
                throw new ArgumentOutOfRangeException("In Cutlass.Update: actorAttr.actorFireRate is zero");
            // The radius is tested once per period, and that result drives the switching decisions
            // until the next expiry.
            enemiesInRange = AreThereEnemiesInRange();
            // Fire is called every period even when nothing is in range; with all faces off it
            // damages nobody.
            Fire();
        }

        bool AreThereEnemiesInRange()
        {
            // Writes the field directly as well as returning it, so the caller's assignment
            // repeats the same value.
            enemiesInRange = false;
            // A cutlass with no positive radius throws here instead of silently never switching
            // on.
            float range = actorAttr.actorFireAreaEffectRadius;
            if (range <= 0.0f)
                throw new Exception("There is no radius for this cutlass's radar");
            foreach (Enemy enemy in gameLogic.enemies)
            {
                if (!enemy.Dead)
                {
                    // Measures from the turret centre to the enemy's top-left corner, and the
                    // first live enemy within the radius ends the search.
                    float dist = Vector2.Distance(actorPositionCenter, enemy.actorPositionTopLeft);
                    if (dist <= range)
                    {
                        enemiesInRange = true;
                        break;
                    }
                }
            }
            return enemiesInRange;
        }
        
        void SetAllFaces(bool b)
        {
            activeN = b; activeS = b; activeE = b; activeW = b;
        }

        public override void Spawn(GameLogic gameLogic, GridCoord startPosition)
        {
            // The base Spawn sets actorGridPosition, which all the cell offsets below start from.
            base.Spawn(gameLogic, startPosition);

            // Offsets from the top-left grid cell are: north row Y-1, south row Y+2, east column
            // X+2, west column X-1. Each pair covers the two cells along that side, and each cell
            // goes through ClampToWithinGrid before it is stored.
            northL = actorGridPosition;
            northL.Y--; northL.ClampToWithinGrid();

            northR = actorGridPosition;
            northR.X++; northR.Y--; northR.ClampToWithinGrid();

            southL = actorGridPosition;
            southL.Y += 2; southL.ClampToWithinGrid();

            southR = actorGridPosition;
            southR.X++; southR.Y += 2; southR.ClampToWithinGrid();

            eastT = actorGridPosition;
            eastT.X += 2; eastT.ClampToWithinGrid();

            eastB = actorGridPosition;
            eastB.X += 2; eastB.Y += 1; eastB.ClampToWithinGrid();

            westT = actorGridPosition;
            westT.X--; westT.ClampToWithinGrid();

            westB = actorGridPosition;
            westB.X--; westB.Y += 1; westB.ClampToWithinGrid();
        }

        public override void Fire()
        {
            // When StopFiring returns true, this period deals no damage, although the animation
            // still runs.
            if (StopFiring())  // can't fire if disable
            {
                return;
            }
            // Each live enemy takes at most one hit per call. The continue skips the remaining
            // sides after the first match, in the order N, S, E, W, and no continue follows the
            // west check because it is the last.
            foreach (Enemy enemy in gameLogic.enemies)
            {
                if (!enemy.Dead)
                {
                    if (activeN)
                        if (enemy.actorGridPosition == northL || enemy.actorGridPosition == northR)
                        {
                            enemy.ReceiveDamage(this, FireDamage);
                            continue;
                        }
                    if (activeS)
                        if (enemy.actorGridPosition == southL || enemy.actorGridPosition == southR)
                        {
                            enemy.ReceiveDamage(this, FireDamage);
                            continue;
                        }
                    if (activeE)
                        if (enemy.actorGridPosition == eastT || enemy.actorGridPosition == eastB)
                        {
                            enemy.ReceiveDamage(this, FireDamage);
                            continue;
                        }
                    if (activeW)
                        if (enemy.actorGridPosition == westT || enemy.actorGridPosition == westB)
                            enemy.ReceiveDamage(this, FireDamage);
                }
            }
        }

        public override void Select(bool isTurretSelected)
        {
            // Only the texture swaps here: the clear-background version when selected, the normal
            // one otherwise.
            base.Select(isTurretSelected);
            if (isTurretSelected)
            {
                childTextureID = ChildTextureID.cutlassClearBk;
                DrawTexture = TextureManager.GetChildTexture(childTextureID);
                DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            }
            else
            {
                childTextureID = ChildTextureID.cutlass;
                DrawTexture = TextureManager.GetChildTexture(childTextureID);
                DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            }
        }

        // -- draw --

        // draw while selected (or in JollyRoger influence but not selected)
        public override void DrawTurretSelected(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // draw scope
            spriteBatch.Draw(TextureManager.GetChildTexture(currentScope),
                actorPositionCenter, TextureManager.GetChildRectangle(currentScope),
                ScopeColour, 0f, TextureManager.GetChildRotationCenter(currentScope), 1.0f, SpriteEffects.None, 0);
            // draw transparent background texture
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackground),
                actorPositionRectangle, TextureManager.GetChildRectangle(ChildTextureID.turretbackground),
                AplhaWhite);
            // draw highlighting over background
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackgroundHL),
                actorPositionRectangle, TextureManager.GetChildRectangle(ChildTextureID.turretbackgroundHL), Color.LightBlue);
            // draw turret
            spriteBatch.Draw(TextureManager.GetChildTexture(childTextureID),
                actorPositionCenter, TextureManager.GetChildRectangle(childTextureID), DrawColour, rotation + (float)(Math.PI / 2), TextureManager.GetChildRotationCenter(childTextureID), 1.0f, SpriteEffects.None, 0);
            // -- draw element for crushing blades turret:  turret's base
            spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase),
               actorPositionRectangle, TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, upgradeExperience),
               Color.White);     
        }

        // draw blades if spinning
        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // At a fraction of 0 every spike sits exactly at the top-left corner; at 1 it reaches
            // the full offset.
            Vector2 offsetN_cur = offsetN * transitionToNextInOut;
            Vector2 offsetS_cur = offsetS * transitionToNextInOut;
            Vector2 offsetE_cur = offsetE * transitionToNextInOut;
            Vector2 offsetW_cur = offsetW * transitionToNextInOut;
            // A spike is drawn only while the blades are on or retracting, and only for a side
            // still active after the map-cost check.
            if (isSwitchedOn || isSwitchingOff)
            {
                if (activeN)
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cutlassSpikeN),
                        actorPositionTopLeft + offsetN_cur, TextureManager.GetChildRectangle(ChildTextureID.cutlassSpikeN), spikeColor);
            }
            if (isSwitchedOn || isSwitchingOff)
            {
                if (activeS)
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cutlassSpikeS),
                        actorPositionTopLeft + offsetS_cur, TextureManager.GetChildRectangle(ChildTextureID.cutlassSpikeS), spikeColor);
            }
            if (isSwitchedOn || isSwitchingOff)
            {
                if (activeE)
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cutlassSpikeE),
                        actorPositionTopLeft + offsetE_cur, TextureManager.GetChildRectangle(ChildTextureID.cutlassSpikeE), spikeColor);
            }
            if (isSwitchedOn || isSwitchingOff)
            {
                if (activeW)
                    spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.cutlassSpikeW),
                        actorPositionTopLeft + offsetW_cur, TextureManager.GetChildRectangle(ChildTextureID.cutlassSpikeW), spikeColor);
            }
            // Adds the translucent background while the turret is picked out for a Jolly Roger
            // without being selected.
            if (turretIsSelectedForJollyRoger)
            {
                spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackground),
                    actorPositionRectangle, TextureManager.GetChildRectangle(ChildTextureID.turretbackground),
                    AplhaWhite);
            }
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }

        // on dashboard when turret is selected (TabLMiddle)
        // note position offsets combined with size of font "2.0" used to acccommodate spacing required
        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // draw status stats
            string statusText = string.Format("Level:\nExperience:\n\nFire Power:\nFire Rate:\nFire Range:");
            // The values line up line by line with the labels above: N0 gives whole numbers and N2
            // gives two decimals for the fire rate.
            string statusTextData = string.Format("{0}\n{1}\n\n{2}\n{3}\n{4}",
                upgradeLevel.ToString("N0"), experienceLevel.ToString("N0"),
                FireDamage.ToString("N0"), FireRate.ToString("N2"),
                FireRange.ToString("N0"));
            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusTextData, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
        }

        // on dashboard when turret is selected (TabRMiddle)
        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Above level 4 there is no next level, since UpgradeTurret stops raising
            // nextUpgradeLevel once the level reaches 5.
            if (upgradeLevel > 4)
            {
                // max level already reached
                costText = string.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");
                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
            }
            else
            {
                // draw available upgrades
                costText = string.Format("Next level is:\nCost is: \n\nFire Power:\nFire Rate:\nFire Range:");
                string costTextData = string.Format("{0}\n{1}\n\n{2}\n{3}\n{4}",
                    nextUpgradeLevel.ToString("N0"),
                    actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                    NextFireDamage.ToString("N0"),
                    NextFireRate.ToString("N2"),
                    actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"));
                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
                spriteBatch.DrawString(spriteFont, costTextData, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
            }
        }

        public override void UpgradeTurret(int newUpgrade)
        {
            // Going from 4 to 5 sets the next level to 5. At 5 it is not changed, so the Next
            // values are then read at index 5.
            upgradeLevel = newUpgrade;
            if (upgradeLevel < 5)
                nextUpgradeLevel = upgradeLevel + 1;
            // Base damage is reloaded from the table after this call, and the flat Jolly Roger
            // bonus is added last. A repeated upgrade therefore does not stack the bonus.
            gameLogic.JollyRoger_RecalculateAll(this);
            // upgradeExperience.X selects the frame of the turret base sprite drawn in
            // DrawTurretSelected.
            upgradeExperience.X = upgradeLevel;
            FireDamage = actorAttr.actorFireDamage[upgradeLevel] * turretPowerFactor;
            NextFireDamage = actorAttr.actorFireDamage[nextUpgradeLevel] * turretPowerFactor;
            currentScope = actorAttr.actorScope[upgradeLevel];
            NonFactorJollyRogerEffects(); // a function unique to each turret for an effect that CANNOT be dealt with by a factor
        }

        // -- jolly roger logic --

        public override void NonFactorJollyRogerEffects()
        {
            if (JRInRange)
            {
                // Example: a cumulative effect of 0.5 adds 42 * 0.5 = 21 to both the current and
                // the next damage.
                FireDamage += (JollyRogerConstant * cumulativeJollyRogerEffect);
                NextFireDamage += (JollyRogerConstant * cumulativeJollyRogerEffect);
            }
        }

        public override void JollyRoger_CalculateCumulativeEffect()
        {
            // With no Jolly Rogers in range, only the flag is cleared. The old cumulative values
            // stay in place but NonFactorJollyRogerEffects ignores them.
            if (jollyRogersInRange.Count == 0)
            {
                JRInRange = false;
                return;
            }
            cumulativeJollyRogerEffect = 0.0f;
            cumulativeJollyRogerEffectNeg = 0.0f;
            // For each Jolly Roger, the cutlasses it boosts are counted, and that count sets how
            // much of its power factor this turret receives.
            foreach (JollyRoger jr in jollyRogersInRange)
            {
                cutlassCount = 0;
                foreach (Turret turret in jr.TurretsBoostedByJR)
                {
                    if (turret is Cutlass)  // turret is of this type!
                        cutlassCount++;
                }
                // The weight is 1 for one to three cutlasses, 3/4 for four, 3/5 for five, and 1/2
                // for six or more or a count of 0. Multiplying the factor by its own sign gives
                // its magnitude, so a factor of -0.2 with four cutlasses adds 0.2 * 0.75 = 0.15.
                switch (cutlassCount)
                {
                    case (1):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 1.0f);
                        break;

                    case (2):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 1.0f);
                        break;

                    case (3):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 1.0f);
                        break;

                    case (4):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 3.0f / 4.0f);
                        break;

                    case (5):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 3.0f / 5.0f);
                        break;

                    case (6):
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 1.0f / 2.0f);
                        break;

                    default:
                        cumulativeJollyRogerEffect += (jr.JollyRogerPercentPowerFactor * Math.Sign(jr.JollyRogerPercentPowerFactor) * 1.0f / 2.0f);
                        break;
                }
            }
            JRInRange = true;
        }

    }

}
