/*
 * Defines a two-barrel projectile turret. Each Fire call spawns one bullet from the left barrel
 * and one from the right, plays a sound and starts the fire animation. Each bullet aims at the
 * current target's top-left corner, shifted by two thirds of that bullet's own barrel offset. The
 * two tab-drawing overrides show the current stats and the next upgrade's cost and stats, with
 * labels in one column and values in a second.
 */
#region System Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using System;

#endregion

namespace HornSwaggerRTS
{
    public class DoubleGun : TurretProjectile
    {

        #region construction

        public DoubleGun()
        {
            actorAttr = Dashboard.doubleGunActorAttr;
            actorTypeID = ActorTypeID.doubleGun;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.doubleGun;
            childTextureForPenID = childTextureID;
            Actor.edgeSizeStatic = 2;
            edgeSize = 2;
            actorFootingNumber = 3;
            Initialise();
        }

        #endregion


        #region "Game Methods"

        public override void Fire()
        {
            // Returns before spawning anything when StopFiring reports true, so no sound or
            // animation plays either.
            if (StopFiring())
            {
                return;
            }

            Bullet newBullet_Left = new Bullet();
            Vector2 barrelOffset_Left = GetBarrelOffset(BarrelType.Left);
            // The aim point keeps two thirds of the barrel's spread. A barrel offset of (6, -3)
            // gives a target offset of (3.96, -1.98), so the two shots converge toward the target.
            Vector2 targetOffset_Left = barrelOffset_Left * 0.66f;
            newBullet_Left.Spawn(gameLogic, actorGridPosition, barrelOffset_Left,
                currentTargetEnemy.actorPositionTopLeft + targetOffset_Left,
                MaxProjectileLinearSpeed, FireDamage, 0.0f, this, currentTargetEnemy);

            Bullet newBullet_Right = new Bullet();
            Vector2 barrelOffset_Right = GetBarrelOffset(BarrelType.Right);
            Vector2 targetOffset_Right = barrelOffset_Right * 0.66f;
            newBullet_Right.Spawn(gameLogic, actorGridPosition, barrelOffset_Right,
                currentTargetEnemy.actorPositionTopLeft + targetOffset_Right,
                MaxProjectileLinearSpeed, FireDamage, 0.0f, this, currentTargetEnemy);

            SoundManager.PlaySound(SoundID.fire_05);
            Animate(AnimationStripID.doubleGunFire);
        }

        #endregion

        #region Draw Methods

        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // The labels and values share the same newline layout, including the blank line after
            // Experience. This keeps each value in the second column level with its label.
            statusText = string.Format("Level:\nExperience:\n\nFire Power:\nFire Rate:\nFire Range:");

            statusValue = string.Format("{0}\n{1}\n\n{2}\n{3}\n{4}",
                 upgradeLevel.ToString("N0"), experienceLevel.ToString("N0"), DoubleFireDamage.ToString("N0"), FireRate.ToString("N2"), FireRange.ToString("N0"));

            spriteBatch.DrawString(spriteFont, statusText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, statusValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
        }

        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // At level 5 or above only the red max-level notice is drawn. In that case
            // nextUpgradeLevel is never used to index the per-level cost and range arrays.
            if (upgradeLevel > 4)
            {
                costText = string.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");

                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
            }
            else
            {
                costText = string.Format("Next level is:\nCost is: \n\nFire Power:\nFire Rate:\nFire Range:");
                costsValue = string.Format("{0}\n{1}\n\n{2}\n{3}\n{4}",
                    nextUpgradeLevel.ToString("N0"), actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                    DoubleNextFireDamage.ToString("N0"), NextFireRate.ToString("N2"), actorAttr.actorFireRange[nextUpgradeLevel].ToString("N0"));

                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
                spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
            }
        }



        #endregion
    }
}
