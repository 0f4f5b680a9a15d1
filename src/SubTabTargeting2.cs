/*
 * A targeting tab that, when selected, sets the currently selected turret's highlighted target
 * mode to enemy_most_health and its change text to Dashboard.strongest. The base button's own
 * select handling runs first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Target the enemy with the most health
    /// </summary>
    public class SubTabTargeting2 : SubTabTargeting
    {
        public SubTabTargeting2(ChildTextureID textureInitialState, 
            ChildTextureID textureSecondaryState, 
            ChildTextureID texturePointerIcon, 
            Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            this.ColourWhenSelected = Color.White;
            this.ThisTargeting = 1;
        }

        public override void Initialise(GameplayScreen gameplayScreen, 
            ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, 
            ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            // Assigned after base.Initialise returns, so this highlighter position is the one that
            // stays.
            this.BlueAnimationPosition = Dashboard.TabRectHighlighter2;
        }

        public override void doSelectThisButton()
        {
            base.doSelectThisButton();
            // gameplayScreen.currSelTurret must already be set when this runs.
            this.gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_most_health;
            this.gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.strongest;
        }

    }

}
