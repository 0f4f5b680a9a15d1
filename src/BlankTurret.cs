/*
 * Defines a turret type that takes no action: it has no target mode, its per-frame update, firing
 * and selection handlers are empty, and its dashboard panels print a fixed "No turret is currently
 * selected" message. Its only live behaviour is the Jolly Roger factor. The factor is read from
 * the shared Jolly Roger attribute table at the current upgrade level, once at construction and
 * again on each upgrade, and after an upgrade game logic recalculates every Jolly Roger effect.
 * PointerButton keeps the current selection only when that selection is a BlankTurret.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion
namespace HornSwaggerRTS
{
    class BlankTurret : TurretAreaEffect
    {
        // constructors
        public BlankTurret()
        {
            // Assigned before the factor read at the end of the constructor, which indexes this
            // table by upgradeLevel.
            actorAttr = Dashboard.jollyRogerActorAttr;
          
            actorTypeID = ActorTypeID.blankTurret;
            TextureID = TextureID.blank;
            childTextureID = ChildTextureID.empty;
            childTextureForPenID = this.childTextureID;
            // Static, so every construction overwrites the edge size shared by all actors, as well
            // as setting this instance's own edgeSize below.
            Actor.edgeSizeStatic = 2;
            this.edgeSize = 2;
            this.actorFootingNumber = 4;
            Initialise();
            JollyRogerPercentPowerFactor = actorAttr.actorJollyRogerEffect[upgradeLevel];
        }

        //Properties:
        //    Inherits all Actor properties:

        //Methods:
        // virtual
        public override void Initialise()
        {
            base.Initialise();
            targetMode = TargetMode.none;
            emergencyReturnTargetMode = TargetMode.none;
            FixedTargettingMode = true;
        }

        public override void Update(float elapsedTime)
        { }
   
        public override void Fire() 
        { }
        public override void UpgradeTurret(int newUpgrade)
        {
            upgradeLevel = newUpgrade;
            upgradeExperience.X = upgradeLevel;

            // upgradeLevel must be a valid index into actorJollyRogerEffect. The factor is stored
            // before JollyRoger_RecalculateAll runs, so the recalculation sees the new value.
            JollyRogerPercentPowerFactor = actorAttr.actorJollyRogerEffect[upgradeLevel];
            gameLogic.JollyRoger_RecalculateAll(this);
        }
        public override void RefreshUpgradeTurret_ForJollyRoger()
        {
        }
        
        public override void Select(bool isTurretSelected)
        {}   
        
        /////////Draws

        public override void DrawTurretSelected(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
        }
        
        public override void DrawStatusText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            string textString = string.Format("No turret is currently \nselected");
            spriteBatch.DrawString(spriteFont, textString,
                        Dashboard.TabTextPositionL, Dashboard.ColorNoTargetModes);
        }

        public override void DrawCostsText(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            string textString = string.Format("No turret is currently \nselected");
            spriteBatch.DrawString(spriteFont, textString,
                        Dashboard.TabTextPositionL, Dashboard.ColorNoTargetModes);
        }
   
    } //BlankTurret
}//namespace
