/*
 * Implements an aura tower that boosts nearby turrets instead of shooting. Fire links it both ways
 * with each live, supportable turret within its area-effect radius. Select, the overlay count and
 * TurretsBoostedByJR all read the resulting list. Upgrading looks up a new power factor and asks
 * the game logic to recalculate every boost. The tab text shows the power factor in place of fire
 * stats.
 */
#region System Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using System.Collections.Generic;
using System.Linq;

#endregion System Using Statements

namespace HornSwaggerRTS
{
    public class JollyRoger : TurretAreaEffect
    {

        #region private variable declarations

        /// <summary>
        /// Add does no duplicate check, so each Fire call appends matching turrets again unless
        /// JollyRoger_ClearTurretList runs in between. The capacity of 8 is only the starting size.
        /// </summary>
        private List<Turret> turretsBoostedByJR;

        #endregion

        #region public variable declarations

        public List<Turret> TurretsBoostedByJR
        {
            get { return turretsBoostedByJR; }
        }

        #endregion

        #region Construction

        public JollyRoger()
        {
            actorAttr = Dashboard.jollyRogerActorAttr;
            actorTypeID = ActorTypeID.jollyRoger;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.jollyRoger;
            childTextureForPenID = ChildTextureID.jollyRogerClearBk;
            Actor.edgeSizeStatic = 2;
            edgeSize = 2;
            actorFootingNumber = 4;
            turretsBoostedByJR = new List<Turret>(8);
            Initialise();
            // Read after Initialise, so the lookup uses upgradeLevel as initialisation leaves it.
            JollyRogerPercentPowerFactor = actorAttr.actorJollyRogerEffect[upgradeLevel];
        }

        #endregion Construction

        #region Game Methods

        public override void Initialise()
        {
            base.Initialise();
            // Assigned after base.Initialise, so these values are the ones left in place.
            targetMode = TargetMode.none;
            emergencyReturnTargetMode = TargetMode.none;
            FixedTargettingMode = true;
        }

        public void JollyRoger_ClearTurretList()
        {
            if (turretsBoostedByJR.Count > 0)
            {
                turretsBoostedByJR.Clear();
            }
        }

        /// <summary>
        /// Only counts down the quick-sell window, so the base turret update logic does not run for this tower.
        /// </summary>
        public override void Update(float elapsedTime)
        {
            BaseDropTimer -= elapsedTime;
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.Draw(elapsedTime, spriteBatch, spriteFont);
            if (StaticHub.ShowJollyRogerOverlay)
            {
                // The boosted-turret count is drawn twice: white one pixel down and right, then
                // red on top. This gives a shadowed number 5 pixels right of and 3 up from the
                // centre.
                string displayString = turretsBoostedByJR.Count.ToString();
                Vector2 displayPosition_0 = actorPositionCenter;
                displayPosition_0.X += 5f;
                displayPosition_0.Y -= 3f;
                Vector2 displayPosition_1 = displayPosition_0;
                displayPosition_1.X += 1f;
                displayPosition_1.Y += 1f;

                spriteBatch.DrawString(spriteFont, displayString, displayPosition_1, Color.White);
                spriteBatch.DrawString(spriteFont, displayString, displayPosition_0, Color.Red);
            }
        }


        public void AddToTurretsBoostedByJollyRogerList(Turret turret)
        {
            // A JollyRoger is never recorded in another JollyRoger's list.
            if (turret is JollyRoger)
            {
                return;
            }
            turretsBoostedByJR.Add(turret);
        }

        public override void Fire()
        {
            // Walks every turret in the game; dead turrets and those whose attributes refuse
            // support are skipped before the distance test.
            foreach (Turret turret in gameLogic.turrets)
            {
                if (!turret.Dead && turret.actorAttr.actorCanBeSupportedByAJollyRoger)
                {
                    // range is an inherited field reused as scratch. Centres (100,100) and
                    // (130,140) are 50 apart, which still qualifies for a radius of 50 because the
                    // test is inclusive.
                    range = Vector2.Distance(actorPositionCenter, turret.actorPositionCenter);
                    if (range <= actorAttr.actorFireAreaEffectRadius)
                    {
                        // The turret learns of this tower, and this tower lists the turret for
                        // Select and the overlay.
                        turret.AddToJollyRogersInRangeList(this);
                        AddToTurretsBoostedByJollyRogerList(turret);
                    }
                }
            }
        }

        public override void UpgradeTurret(int newUpgrade)
        {
            upgradeLevel = newUpgrade;

            // nextUpgradeLevel stops advancing at 5. From level 5 on, DrawCostsText shows the
            // max-level notice instead of using it.
            if (upgradeLevel < 5)
            {
                nextUpgradeLevel = upgradeLevel + 1;
            }
            // upgradeExperience selects the ProjTurretBase rectangle in both draw methods, so the
            // base sprite follows the new level.
            upgradeExperience.X = upgradeLevel;
            // Assigned before the recalculation, which receives this tower and can read the new
            // factor.
            JollyRogerPercentPowerFactor = actorAttr.actorJollyRogerEffect[upgradeLevel];
            gameLogic.JollyRoger_RecalculateAll(this);
        }

        /// <summary>
        /// Empty override: no refresh runs for this tower itself.
        /// </summary>
        public override void RefreshUpgradeTurret_ForJollyRoger()
        {
        }

        public override void Select(bool isTurretSelected)
        {
            base.Select(isTurretSelected);

            // Each boosted turret gets the selection flag. Cutlass turrets also swap to a
            // clear-background texture while selected. Each swap reloads DrawTexture and
            // DrawRectangle so the change is drawn.
            foreach (Turret turret in TurretsBoostedByJR)
            {
                turret.turretIsSelectedForJollyRoger = isTurretSelected;
                if (turret is Cutlass)
                {
                    if (isTurretSelected)
                    {
                        turret.childTextureID = ChildTextureID.cutlassClearBk;
                        turret.DrawTexture = TextureManager.GetChildTexture((turret.childTextureID));
                        turret.DrawRectangle = TextureManager.GetChildRectangle(turret.childTextureID);
                    }
                    else
                    {
                        turret.childTextureID = ChildTextureID.cutlass;
                        turret.DrawTexture = TextureManager.GetChildTexture((turret.childTextureID));
                        turret.DrawRectangle = TextureManager.GetChildRectangle(turret.childTextureID);
                    }
                }
            }

            // This tower swaps the same way between its clear-background and normal textures.
            if (isTurretSelected)
            {
                childTextureID = ChildTextureID.jollyRogerClearBk;
                DrawTexture = TextureManager.GetChildTexture((childTextureID));
                DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            }
            else
            {
                childTextureID = ChildTextureID.jollyRoger;
                DrawTexture = TextureManager.GetChildTexture((childTextureID));
                DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            }
        }

        #endregion

        #region Conditional Drawing Methods

        public override void DrawTurretSelected(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Layers from back to front: translucent background, light-blue highlight, the rotated
            // tower, then the level base.
            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackground),
                 actorPositionRectangle,
                 TextureManager.GetChildRectangle(ChildTextureID.turretbackground),
                 AplhaWhite);

            spriteBatch.Draw(TextureManager.GetChildTexture(ChildTextureID.turretbackgroundHL),
                 actorPositionRectangle,
                 TextureManager.GetChildRectangle(ChildTextureID.turretbackgroundHL),
                 Color.LightBlue);

            // Adds a quarter turn (pi/2 radians) to rotation, pivoting on the texture's rotation
            // centre placed at the actor centre.
            spriteBatch.Draw(TextureManager.GetChildTexture((childTextureID)), actorPositionCenter,
                             TextureManager.GetChildRectangle((childTextureID)), DrawColour, rotation + 1.5707964f, TextureManager.GetChildRotationCenter((childTextureID)), 1.0f, SpriteEffects.None, 0.0f);

            spriteBatch.Draw(TextureManager.GetSETSChildTexture(ChildTextureSetID.ProjTurretBase),
                 actorPositionRectangle,
                 TextureManager.GetSETSChildRectangle(ChildTextureSetID.ProjTurretBase, upgradeExperience),
                 Color.White);
        }

        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            string strValues1 = string.Format("Level:\n\n\nPower Factor:");

            // The blank lines put Power Factor on the fourth row, where DoubleGun shows Fire
            // Power.
            string strValues2 = string.Format("{0}\n\n\n{1}",
                 upgradeLevel.ToString("N0"), actorAttr.actorJollyRogerEffect[upgradeLevel].ToString("N2"));

            spriteBatch.DrawString(spriteFont, strValues1, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
            spriteBatch.DrawString(spriteFont, strValues2, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
        }

        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            if (upgradeLevel > 4)
            {
                costText = string.Format("This Turret has  \nreached its maximum  \nupgrade level\n\n\nNo further upgrades");

                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabsRed);
            }
            else
            {
                costText = string.Format("Next level is:\nCost is: \n\nPower Factor:");
                string costsValue = string.Format("{0}\n{1}\n\n{2}",
                    nextUpgradeLevel.ToString("N0"), actorAttr.actorUpgradeCostToLevel[nextUpgradeLevel].ToString("N0"),
                    actorAttr.actorJollyRogerEffect[nextUpgradeLevel].ToString("N2"));

                spriteBatch.DrawString(spriteFont, costText, Dashboard.TabTextPositionL, Dashboard.ColorTabs);
                spriteBatch.DrawString(spriteFont, costsValue, Dashboard.TabTextPositionCol2L, Dashboard.ColorTabs);
            }
        }

        #endregion
    }
}
