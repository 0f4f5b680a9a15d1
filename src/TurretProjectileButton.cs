/*
 * A turret button that paints its backdrop image before the base class draws the rest of the tab.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    class TurretProjectileButton : TurretButton
    {
        public override void DrawTabInGameLoop(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Drawn first so that everything the base draw adds sits over the backdrop.
            spriteBatch.Draw(TextureBackDrawnImage, DrawnPosition, RectangleBackDrawnImage, ButtonBackDrawnColour);
            base.DrawTabInGameLoop(elapsedTime, spriteBatch, spriteFont);
        }
        /// <summary>
        /// Passes buttonActorTypeID ahead of drawPosition to match the base constructor's parameter
        /// order.
        /// </summary>
        public TurretProjectileButton(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, ActorTypeID buttonActorTypeID, int footprint)
            : base(textureInitialState, textureSecondaryState, texturePointerIcon, buttonActorTypeID, drawPosition, footprint)
        {
        }
    }

}
