/*
 * Configures a two-barrelled turret that, when StopFiring allows, spawns one new Ball from each of
 * its left and right barrels at the current target. It also draws dashboard tabs showing its
 * level, experience and doubled damage figures. Stats come from doubleCannonActorAttr, and the
 * cost tab reads next-level entries from it until the level passes 4.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace HornSwaggerRTS
{
    public class DoubleCannon : TurretProjectile
    {
        public DoubleCannon()
        {
            // All per-level stats are read from this table, so it is set before Initialise runs.
            actorAttr = Dashboard.doubleCannonActorAttr;
            actorTypeID = ActorTypeID.doubleCannon;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.doubleCannon;
            childTextureForPenID = childTextureID;

            // Chained assignment also overwrites the static Actor.edgeSizeStatic with 2.
            edgeSize = Actor.edgeSizeStatic = 2;
            JollyRogerConstant = 400;
            actorFootingNumber = 3; // Footing is the circle at the base
            Initialise();// Actor initialisation for all Actors
        }

        /// <summary>
        /// Each Ball aims at the enemy's top-left position plus that barrel's own offset. With
        /// offsets of (-6,0) and (6,0), for example, the two aim points sit 12 units apart instead
        /// of meeting at one spot. One sound and one animation cover both shots.
        /// </summary>
        public override void Fire()
        {
            if (StopFiring())
                return;

            Ball firstBall = new Ball();
            Vector2 brl = GetBarrelOffset(BarrelType.Left);
            firstBall.Spawn(gameLogic, actorGridPosition, brl, currentTargetEnemy.actorPositionTopLeft + brl, MaxProjectileLinearSpeed, FireDamage, actorAttr.actorFireAreaEffectRadius, this, currentTargetEnemy);

            Ball secondBall = new Ball();
            Vector2 bbrl = GetBarrelOffset(BarrelType.Right);
            secondBall.Spawn(gameLogic, actorGridPosition, bbrl, currentTargetEnemy.actorPositionTopLeft + bbrl, MaxProjectileLinearSpeed, FireDamage, actorAttr.actorFireAreaEffectRadius, this, currentTargetEnemy);

            SoundManager.PlaySound(SoundID.cannon_01);

            Animate(AnimationStripID.doubleCannonFire);
        }

        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            statusText = string.Format("Level:\nExperience:\n\nFire Power:\nFire Rate:\nFire Range:");

            // Shows DoubleFireDamage rather than the FireDamage each Ball carries; the label
            // string above must keep the same newline layout as these values.
            statusValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}", upgradeLevel.ToString("N0"),
                                                                     experienceLevel.ToString(("N0")),
                                                                     DoubleFireDamage.ToString("N0"),
                                                                     FireRate.ToString("N2"),
                                                                     FireRange.ToString("N0"));

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
        }


        /// <summary>
        /// Levels above 4 draw the red maximum notice and return before nextUpgradeLevel indexes
        /// the tables. Otherwise next-level cost and range come from actorAttr, and damage and rate
        /// come from the cached DoubleNextFireDamage and NextFireRate.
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

            costText = string.Format("Next level is:\nCost is: \n\nFire Power:\nFire Rate:\nFire Range:");

            costsValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}", nextUpgradeLevel.ToString("N0"),
                                                                    actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                                                                    DoubleNextFireDamage.ToString("N0"),
                                                                    NextFireRate.ToString("N2"),
                                                                    actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"));

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);

        }

    }
}
