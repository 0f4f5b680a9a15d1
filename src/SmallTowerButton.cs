#region File Description
//-----------------------------------------------------------------------------
// SmallTowerButton.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Small tower button definition
    /// </summary>
    class SmallTowerButton : TowerButton
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textureInitialState">Texture enum name in not selected state</param>
        /// <param name="textureSecondaryState">Texture enum name in selected state</param>
        /// <param name="texturePointerIcon">Texture enum name for pointer icon (for t-bone variants sections)</param>
        /// <param name="drawPosition">Top left drawn position of button</param>
        /// <param name="buttonActorTypeID">Actor type placed by this button</param>
        public SmallTowerButton(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon,
            Vector2 drawPosition, ActorTypeID buttonActorTypeID, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, buttonActorTypeID, drawPosition)
        {
            // The footprint is only stored here; the cursor size comes from the edge size set when
            // the button is selected.
            ActorFootprint = footprint;
        }
        #endregion

        #region Abstract method overrides
        /// <summary>
        /// Activate the button as selected
        /// </summary>
        public override void doSelectThisButton()
        {
            // Setting the edge size to 1 before the base call makes DrawCursor use the
            // single-square branch for this button.
            gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits = 1;
            base.doSelectThisButton();
        }
        #endregion
    }
}
