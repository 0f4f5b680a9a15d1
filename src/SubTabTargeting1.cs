/*
 * A targeting sub-tab button which, when selected, sets the selected turret's highlighted target
 * mode to enemy_furthest_home and gives it the matching Dashboard text. The constructor fixes it
 * as targeting 1 with a white selected colour. Initialise places its blue highlight at
 * TabRectHighlighter1 after the base setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using ProjectMercury.Renderers;

namespace HornSwaggerRTS
{
    public class SubTabTargeting1 : SubTabTargeting
    {
        public SubTabTargeting1(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            this.ColourWhenSelected = Color.White;
            this.ThisTargeting = 1;

        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            BlueAnimationPosition = Dashboard.TabRectHighlighter1;
        }

        public override void doSelectThisButton()
        {
            base.doSelectThisButton();
            // Base selection runs first; currSelTurret is dereferenced, so a turret must be
            // selected when this runs.
            gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_furthest_home;
            gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.furthest;
        }

    }

}
