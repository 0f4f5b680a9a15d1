/*
 * A dashboard targeting button that, when chosen, sets the selected turret's highlighted target
 * mode to the enemy nearest home. It also sets the text shown on that change to
 * Dashboard.neartest. The constructor fixes its selected colour and a ThisTargeting value of 1.
 * Initialise places the blue highlight at Dashboard.TabRectHighlighter0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public class SubTabTargeting0 : SubTabTargeting
    {
        public SubTabTargeting0(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            // user selection 0 functions
            ColourWhenSelected = Color.White;
            ThisTargeting = 1;
        }

        // user selection 0 functions
        public override void Initialise(GameplayScreen gameplayScreen, 
            ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            // Set after the base Initialise, so this position is the one left in place.
            BlueAnimationPosition = Dashboard.TabRectHighlighter0;
        }


        // user selection 0 functions
        // 0 to closest home
        public override void doSelectThisButton()
        {
            // The base selection runs first. gameplayScreen.currSelTurret must be set, since both
            // lines below write to it.
            base.doSelectThisButton();
            // logic
            gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_nearest_home;
            gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.neartest;
        }
    }
}
