/*
 * Configures a turret that fires a newly created Glueball at its current target, draws its
 * dashboard status and upgrade-cost tabs, and re-derives its stats on upgrade. Every stat comes
 * from per-level arrays in the shared actorAttr table, indexed by upgradeLevel or
 * nextUpgradeLevel. RefreshUpgradeTurret_ForJollyRoger reloads range, scope, rates and payload
 * from that table and then hands off to NonFactorJollyRogerEffects, which layers the Jolly Roger
 * bonus on top.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace HornSwaggerRTS
{
    public class Bunnacle : TurretProjectile
    {

        public Bunnacle()
        {
            // All stats below are read from this table, so it is assigned first.
            actorAttr = Dashboard.bunnicleActorAttr;
            actorTypeID = ActorTypeID.bunnacle;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.futtockShroud;
            childTextureForPenID = childTextureID;

            // Chained assignment: the static Actor.edgeSizeStatic is also set to 2, and each
            // constructor that assigns it overwrites it.
            edgeSize = Actor.edgeSizeStatic = 2;

            actorFootingNumber = 3; // Footing is the circle at the base
            FirePayloadDuration = actorAttr.actorFirePayloadDuration[0];
            FirePayloadMagnitude = actorAttr.actorFirePayloadMagnitude[0];

            Initialise();// Actor initialisation for all Actors
        }

        public override void Initialise() // Actor initialisation for the Turret
        {
            base.Initialise();

            // This turret continues targetting an enemy whilst its in range- does not switch to nearest enemy
            FixedTargettingMode = true;

        }

        /// <summary>
        /// Returns early when StopFiring is true. Otherwise a fresh Glueball, not a pooled object
        /// as in Gun, leaves from the barrel centre toward the target's top-left, carrying the
        /// area-effect radius.
        /// </summary>
        public override void Fire()
        {
            if (StopFiring())
                return;

            // Get the Glueball and shoot it
            Glueball iceGlue = new Glueball();
            Vector2 barrelWorldCentre = GetBarrelOffset(BarrelType.Centre);
            iceGlue.Spawn(gameLogic, actorGridPosition, barrelWorldCentre,  currentTargetEnemy.actorPositionTopLeft, MaxProjectileLinearSpeed, FireDamage, actorAttr.actorFireAreaEffectRadius, this, currentTargetEnemy);

            SoundManager.PlaySound(SoundID.fire_02);

            Animate(AnimationStripID.futtockShroudFire);
            AssignRandomTargetMode();

        }

        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Label and value strings are drawn side by side, so their newline counts must match;
            // the three newlines after Level leave two empty rows in both columns.
            statusText = string.Format("Level:\n\n\nFire Rate:\nFire Range:\nSlow Down:");
            // N2 shows FireRate with two decimals, so 1.5 appears as 1.50, and the payload
            // magnitude gets a percent sign.
            statusValue = String.Format("{0}\n\n\n{1}\n{2}\n{3}", upgradeLevel.ToString("N0"),
                                                                  FireRate.ToString("N2"),
                                                                  FireRange.ToString("N0"),
                                                                  FirePayloadMagnitude.ToString("N0") + "%");

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);

        }

        /// <summary>
        /// Levels above 4 draw a red maximum-level notice and return before nextUpgradeLevel
        /// indexes any array. Otherwise the next level's cost, range and slow-down come from
        /// actorAttr and the rate comes from the cached NextFireRate.
        /// </summary>
        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Get the upgrade costs
            // Upgrade, Cost, Power, Payload, Range
            if (upgradeLevel > 4)
            {
                costText = string.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");
                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
                return;

            }

            costText = string.Format("Next level is:\nCost is: \n\nFire Rate:\nFire Range:\nSlow Down:");

            costsValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}", nextUpgradeLevel.ToString("N0"),
                                                                  actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                                                                  NextFireRate.ToString("N2"),
                                                                  actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"),
                                                                  actorAttr.actorFirePayloadMagnitude[nextUpgradeLevel].ToString("N0") + "%");

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);

        }

        // Can override the base version if it needed more or different behaviour
        public override void UpgradeTurret(int newUpgrade)
        {
            upgradeLevel = newUpgrade;
            // At level 5 nextUpgradeLevel is not advanced and keeps its previous value, e.g. 5
            // after upgrading from 4.
            if (upgradeLevel < 5)
                nextUpgradeLevel = upgradeLevel + 1;

            // Both level indices are already set here, and angular speed and muzzle velocity are
            // read from the table afterwards.
            gameLogic.JollyRoger_RecalculateAll(this);
            upgradeExperience.X = upgradeLevel;
            MaxAngularSpeed = actorAttr.actorMaxAngularSpeed[upgradeLevel];
            MaxProjectileLinearSpeed = actorAttr.actorFireMuzzleVelocity[upgradeLevel];

        }

        public override void RefreshUpgradeTurret_ForJollyRoger()
        {
            // Reloading every stat before the bonus means the Jolly Roger increase never
            // compounds: a table FireRate of 1.0 becomes 1.1 after any number of refreshes.
            FireRange = actorAttr.actorFireRange[upgradeLevel];
            currentScope = actorAttr.actorScope[upgradeLevel];
            FireRate = actorAttr.actorFireRate[upgradeLevel];
            NextFireRate = actorAttr.actorFireRate[nextUpgradeLevel];
            FirePayloadDuration = actorAttr.actorFirePayloadDuration[upgradeLevel];
            FirePayloadMagnitude = actorAttr.actorFirePayloadMagnitude[upgradeLevel];
            NonFactorJollyRogerEffects();
        }

        public override void NonFactorJollyRogerEffects()
        {
            // Only the three base scopes change; a JR scope or any other value falls through.
            // Range is replaced outright while rate gains 0.1, e.g. scopeMedium becomes
            // scopeMediumJR with range 118.
            if (JRInRange) // all bonuses are internally calculable
            {
                switch (currentScope)
                {
                    case ChildTextureID.scopeSmall:
                        currentScope = ChildTextureID.scopeSmallJR;
                        FireRange = 82;
                        FireRate += 0.1f;
                        break;
                    case ChildTextureID.scopeMedium:
                        currentScope = ChildTextureID.scopeMediumJR;
                        FireRange = 118;
                        FireRate += 0.1f;
                        break;
                    case ChildTextureID.scopeMediumLarge:
                        currentScope = ChildTextureID.scopeMediumLargeJR;
                        FireRange = 137;
                        FireRate += 0.1f;
                        break;
                }
            }
        }
    }
}
