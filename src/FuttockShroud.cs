using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Baffle turret that fires baffleballs: each enemy in the blast is either frozen or has its
    /// speed changed up or down. Like the Bunnacle it keeps a fixed, random target mode.
    /// </summary>
    public class FuttockShroud : TurretProjectile
    {
        // Read by Baffleball when it bursts; copied from Dashboard.futtockShroudBaffleAttr for the
        // current upgrade level by SetBaffleForUpgradeLevel.
        public float BafflePercentFreeze;
        public float BaffleMinFreezeDuration;
        public float BaffleMaxFreezeDuration;
        public float BaffleMinSpeed;
        public float BaffleMaxSpeed;
        public float BaffleSpeedTime;

        public FuttockShroud()
        {
            actorAttr = Dashboard.futtockShroudActorAttr;
            actorTypeID = ActorTypeID.futtockShroud;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.futtockShroud;
            childTextureForPenID = childTextureID;

            edgeSize = Actor.edgeSizeStatic = 2;

            actorFootingNumber = 3; // Footing is the circle at the base

            Initialise();// Actor initialisation for all Actors
        }

        public override void Initialise() // Actor initialisation for the Turret
        {
            base.Initialise();

            // The player cannot choose this turret's target mode: it is re-randomised after every shot
            FixedTargettingMode = true;

            SetBaffleForUpgradeLevel();
        }

        public override void Fire()
        {
            if (StopFiring())
                return;

            // Get the Baffleball and shoot it
            Baffleball baffleball = new Baffleball();
            Vector2 barrelWorldCentre = GetBarrelOffset(BarrelType.Centre);
            baffleball.Spawn(gameLogic, actorGridPosition, barrelWorldCentre, currentTargetEnemy.actorPositionTopLeft, MaxProjectileLinearSpeed, FireDamage, actorAttr.actorFireAreaEffectRadius, this, currentTargetEnemy);

            SoundManager.PlaySound(SoundID.fire_03);

            Animate(AnimationStripID.futtockShroudFire);

            AssignRandomTargetMode();
        }

        public override void UpgradeTurret(int newUpgrade)
        {
            base.UpgradeTurret(newUpgrade);

            SetBaffleForUpgradeLevel();
        }

        /// <summary>
        /// BafflePercentFreeze is the share of enemies frozen (0 to 1); the rest get a speed
        /// between BaffleMinSpeed and BaffleMaxSpeed for BaffleSpeedTime seconds.
        /// </summary>
        void SetBaffleForUpgradeLevel()
        {
            BafflePercentFreeze = Dashboard.futtockShroudBaffleAttr.actorPercentageInFreezeTimeGroup[upgradeLevel];
            BaffleMinFreezeDuration = Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[upgradeLevel];
            BaffleMaxFreezeDuration = Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[upgradeLevel];
            BaffleMinSpeed = Dashboard.futtockShroudBaffleAttr.actorMinBaffleSpeed[upgradeLevel];
            BaffleMaxSpeed = Dashboard.futtockShroudBaffleAttr.actorMaxBaffleSpeed[upgradeLevel];
            BaffleSpeedTime = Dashboard.futtockShroudBaffleAttr.actorBaffleSpeedTime[upgradeLevel];
        }

        // A baffleball does no damage and earns no experience, so Fire Power and Experience are
        // left out, as the Bunnacle does; the freeze time stands in for its slow down.
        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            statusText = string.Format("Level:\n\n\nFire Rate:\nFire Range:\nFreeze Time:");
            statusValue = String.Format("{0}\n\n\n{1}\n{2}\n{3}", upgradeLevel.ToString("N0"),
                                                                  FireRate.ToString("N2"),
                                                                  FireRange.ToString("N0"),
                                                                  BaffleMinFreezeDuration.ToString("N0") + "-" + BaffleMaxFreezeDuration.ToString("N0") + "s");

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);

        }

        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Get the upgrade costs
            // Upgrade, Cost, Rate, Range, Freeze Time
            if (upgradeLevel > 4)
            {
                costText = string.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");
                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
                return;

            }

            costText = string.Format("Next level is:\nCost is: \n\nFire Rate:\nFire Range:\nFreeze Time:");

            costsValue = String.Format("{0}\n{1}\n\n{2}\n{3}\n{4}", nextUpgradeLevel.ToString("N0"),
                                                                  actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                                                                  NextFireRate.ToString("N2"),
                                                                  actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"),
                                                                  Dashboard.futtockShroudBaffleAttr.actorMinBaffleFreezeTime[nextUpgradeLevel].ToString("N0") + "-" +
                                                                  Dashboard.futtockShroudBaffleAttr.actorMaxBaffleFreezeTime[nextUpgradeLevel].ToString("N0") + "s");

            // draw the Dashboard Info Tab
            spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);

        }
    }
}
