/*
 * Sets up a tower that marks 'G' in the maze grid, shares the base tower actor attributes and is
 * drawn with a cursor icon texture tinted with the gameplay screen's ghost colour. On spawn it
 * joins the game logic's ghostTowers collection. On removal it is added to that collection's
 * Garbage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    class BaseTowerGhost : BaseTower
    {

        public BaseTowerGhost()
        {
            mazeSquareChar = 'G';

            actorTypeID = ActorTypeID.baseTowerGhost;
            actorAttr = Dashboard.baseTowerActorAttr;
            childTextureID = ChildTextureID.cursorIconOne;

            // edgeSizeStatic is static on Actor, so building one of these resets it to 1 for every
            // actor; the instance edgeSize is set separately.
            Actor.edgeSizeStatic = 1;
            edgeSize = 1;

            drawRectangle = TextureManager.GetChildRectangle(childTextureID);
            drawTexture = TextureManager.GetChildTexture(childTextureID);

            Initialise();
        }

        /*add ourselves, where neccessary into the gamelogic class lists and collections*/
        public override void SpawnActorInGameCollections()
        {
            gameLogic.ghostTowers.Add(this);
        }

        /*remove ourselves, where neccessary into the gamelogic class lists and collections*/
        public override void RemoveActorFromGameCollections()
        {
            gameLogic.ghostTowers.Garbage.Add(this);
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            spriteBatch.Draw(drawTexture, actorPositionCenter, new Rectangle?(drawRectangle), GameplayScreen.GhostColour, rotation, TextureManager.GetChildRotationCenter(childTextureID), 1, SpriteEffects.None, 0);
        }
    }
}
