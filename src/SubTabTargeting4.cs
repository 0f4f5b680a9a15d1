/*
 * A sub-tab that, when selected, marks the least-targeted mode as highlighted on the selected
 * turret and sets the text shown for that change; its initialisation places its blue highlight at
 * Dashboard.TabRectHighlighter4.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    /// <summary>
    /// The sub-tab for the least-targeted mode.
    /// </summary>
    public class SubTabTargeting4 : SubTabTargeting
    {
        public SubTabTargeting4(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            this.ColourWhenSelected = Color.White;

            ThisTargeting = 1;
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID, ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down, RedBoxID redbox)
        {
            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);
            // This is assigned after base.Initialise, so this position is the one kept.
            BlueAnimationPosition = Dashboard.TabRectHighlighter4;
        }

        public override void doSelectThisButton()
        {
            // Base selection runs first. The lines after it read gameplayScreen.currSelTurret, so
            // a turret must be selected by then or they throw.
            base.doSelectThisButton();

            // Only highlights the mode; X applies it (Targeting sorts by isTargetedCount, fewest
            // first).
            gameplayScreen.currSelTurret.targetModeHighLighted = TargetMode.enemy_least_targeted;
            gameplayScreen.currSelTurret.targetModeTextOnChange = Dashboard.leastTargeted;
        }

    }
}
