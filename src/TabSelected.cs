#region File Description
//-----------------------------------------------------------------------------
// TabSelected.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// A select button used as a toolbox tab. It is brighter when selected and grey otherwise, and
    /// selecting it clears the current turret choice.
    /// </summary>
    public class TabSelected : SelectButtons
    {

        public TabSelected(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon,
            Vector2 drawPosition, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, drawPosition, footprint)
        {
            ColourWhenSelected = Color.White;
            ColourWhenUnselected = Color.DarkGray;

            ButtonColour = ColourWhenUnselected;
        }

        public override void Initialise(GameplayScreen gameplayScreen, ScreenButtonsID buttonID,
            ScreenButtonsID left, ScreenButtonsID right, ScreenButtonsID up, ScreenButtonsID down,
            RedBoxID redbox)
        {
            // Initialise switches the tab to the selected colour, so after setup it starts out
            // looking selected instead of the grey set in the constructor.
            ButtonColour = ColourWhenSelected;

            base.Initialise(gameplayScreen, buttonID, left, right, up, down, redbox);

            // Applied after base.Initialise, so the (21, 5) shift is added to whatever position
            // the base call leaves.
            AnimationPosition += new Vector2(21, 5);
        }

        public override void doSelectThisButton()
        {
            base.doSelectThisButton();
            // Resets actor button behaviour and swaps the current turret for blankTurret, so no
            // turret stays chosen after switching tabs.
            gameplayScreen.ResetSelectActorButtonBehaviour();
            gameplayScreen.currSelTurret = gameplayScreen.blankTurret;
        }

        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
        }

        public override void ScreenButtonsMovementEvent(ScreenButtonsID gotoButton)
        {
            if (gotoButton == ScreenButtonsID.blank) return;
            // A blank target is ignored. IDs ordered below PanelChoice are plain moves. From
            // PanelChoice upward, the target is also looked up in ScreenButtons by its enum value
            // and made the tab drawn in the loop.
            if ((int)gotoButton < (int)ScreenButtonsID.PanelChoice)
            {
                gameplayScreen.GoToScreenButton(gotoButton);
            }
            else
            {
                gameplayScreen.TabInDrawLoop = gameplayScreen.ScreenButtons[(int)gotoButton];
                gameplayScreen.GoToScreenButton(gotoButton);
            }
        }

    }
}
