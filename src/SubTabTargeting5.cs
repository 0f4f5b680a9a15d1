/*
 * Targeting row that, when selected, marks Most Targeted as the selected turret's highlighted mode
 * and sets the matching change text, which XButton and XButtonDoublePress then use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public class SubTabTargeting5 : SubTabTargeting
    {
        public SubTabTargeting5(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            this.ColourWhenSelected = Color.White;

            ThisTargeting = 1;
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            // This row's emergency highlighter frame is drawn at TabRectHighlighter5.
            BlueAnimationPosition = Dashboard.TabRectHighlighter5;
        }

        public override void doSelectThisButton()// called when descent is reached
        {
            // The base runs first, so the list it shows comes from the turret's current or
            // emergency mode, not from the mode highlighted below.
            base.doSelectThisButton();

            gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_most_targeted;
            gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.mostTargeted;
        }

    }
}
