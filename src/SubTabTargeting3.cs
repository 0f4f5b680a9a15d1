/*
 * Drives the third targeting sub-tab. It places its blue highlight at the third tab rectangle.
 * When selected, it first runs the base selection logic, then sets the current turret's
 * highlighted target mode to least-health enemy and its change text to the weakest label.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public class SubTabTargeting3 : SubTabTargeting
    {
        public SubTabTargeting3(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            ColourWhenSelected = Color.White;
            ThisTargeting = 1;
        }
        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            // The highlight position is set after base.Initialise, so it overrides any value the
            // base assigned.
            BlueAnimationPosition = Dashboard.TabRectHighlighter3;
        }
        public override void doSelectThisButton()
        {
            base.doSelectThisButton();

            // These assignments come after the base call, so they win over anything the base sets.
            // They also require currSelTurret to be non-null.
            gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_least_health;
            gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.weakest;
        }
    }
}
