/*
 * Status sub-tab of the select menu. Selecting it also lets the screen select an actor when the
 * position changes. While it is the drawn tab, it shows the selected turret, the red box and the
 * turret's status text. Moves to targets below selectSubTab go through the Select tab, and the X
 * button upgrades the selected turret by one level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    /// <summary>
    /// When the "Status" tab is clicked on, this menu is activated.
    /// </summary>
    public class SubTabStatus : SelectButtons
    {
        public SubTabStatus(
            ChildTextureID textureInitialState,
                ChildTextureID textureSecondaryState,
                ChildTextureID texturePointerIcon,
                Vector2 drawPosition,
                int footprint)
            : base(
                textureInitialState,
                textureSecondaryState,
                texturePointerIcon,
                drawPosition,
                footprint)
        {
            ColourWhenSelected = Color.White;
        }

        #region ToggleButton extension.
        /// <summary>
        /// Define RedBox position, in this case, Sub-Tab with default Tab openings.
        /// </summary>
        public override void Initialise(
            GameplayScreen gameplayScreen, 
            ScreenButtonsID buttonID, 
            ScreenButtonsID left, 
            ScreenButtonsID right,
            ScreenButtonsID up, 
            ScreenButtonsID down, 
            RedBoxID redbox)
        {
            // The offset is added after base initialisation, so it shifts whatever
            // AnimationPosition that leaves by (112, 37).
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            /*
             *  Switching to a different texture requires that we recalculate this
             */
            AnimationPosition += new Vector2(112, 37);
        }
        /// <summary>
        /// Supertype in ToggleButton tells the button how to state itself.
        /// </summary>
        public override void doSelectThisButton()
        {
            gameplayScreen.allowSelectActorOnPositionChange = true;
            
            base.doSelectThisButton();
        }
        public override void DrawTabInGameLoop(
            float elapsedTime, 
            SpriteBatch spriteBatch, 
            SpriteFont spriteFont)
        {
            if (gameplayScreen.turretIsSelected)
            {
                gameplayScreen.currSelTurret.DrawTurretSelected(
                    elapsedTime, 
                    spriteBatch, 
                    spriteFont);
            }
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont); // red box
            // Drawn whether or not turretIsSelected, so the text belongs to the most recently
            // selected turret.
            gameplayScreen.currSelTurret.DrawStatusText(elapsedTime, spriteBatch, spriteFont);
        }
        #endregion

        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            // A blank target leaves the current tab in place.
            if (gotoButton == ScreenButtonsID.blank)
            {
                return;
            }
            // Values below selectSubTab are treated as top-level tabs, drawn through the Select
            // tab; higher values are sub-tabs drawn themselves.
            if (gotoButton < ScreenButtonsID.selectSubTab)
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)ScreenButtonsID.Select];
                gameplayScreen.GoToScreenButton(gotoButton);
                return;
            }
            gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];
            gameplayScreen.GoToScreenButton(gotoButton);
        }
        public override void XButton(Turret currentSelectedTurret)
        {
            // The passed turret is not used; the upgrade applies to the turret the screen holds as
            // selected.
            gameplayScreen.UpgradeCurrentlySelectedTurretByOneLevel();
        }
    }
}
