/*
 * Drives the costs sub-tab button. When selected it enables actor selection on cursor moves, and
 * it draws the selected turret together with its cost text. It routes navigation between screen
 * buttons and turns the X button into a one-level upgrade of the current turret.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public class SubTabCosts : SelectButtons
    {
        public SubTabCosts(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            ColourWhenSelected = Color.White;
        }
        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up,down ,redbox);
            
            // The offset is added after base.Initialise, so it shifts whatever position the base
            // set by 192 pixels right and 37 down.
            AnimationPosition += new Vector2(192, 37);
        }

        #region doSelectThisButton()
        public override void doSelectThisButton()
        {
            // The flag is set before the base selection logic runs.
            gameplayScreen.allowSelectActorOnPositionChange = true;

            base.doSelectThisButton();
        }
        #endregion

        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            if (gameplayScreen.turretIsSelected)
            {
               // The selected-turret overlay is drawn only when turretIsSelected is true, but the
               // cost text below is drawn regardless. currSelTurret must therefore be non-null
               // whenever this tab draws.
               gameplayScreen.currSelTurret.DrawTurretSelected(elapsedTime, spriteBatch, spriteFont);
            }
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
            // The cost text is drawn after the base tab, so it appears over the tab image.
            gameplayScreen.currSelTurret.DrawCostsText(elapsedTime, spriteBatch, spriteFont);
        }
        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            // A blank target ends the call with no change to the tab or the current button.
            if (gotoButton == ScreenButtonsID.blank)
                return;

            // Targets ordered before badChoice put the Upgrade tab into the draw loop while moving
            // to the target. Any other target shows its own tab.
            if (gotoButton < ScreenButtonsID.badChoice)
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[((int)ScreenButtonsID.Upgrade)];
                gameplayScreen.GoToScreenButton(gotoButton);
            }
            else
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[((int)gotoButton)];
                gameplayScreen.GoToScreenButton(gotoButton);
            }

        }
        public override void XButton(Turret currentSelectedTurret)
        {
           // The parameter is not used; the upgrade acts on whatever turret gameplayScreen holds
           // as selected.
           gameplayScreen.UpgradeCurrentlySelectedTurretByOneLevel();
        }

    }
}
