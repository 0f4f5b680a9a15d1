/*
 * Gives floating actors their shared behaviour. Each one marks its maze square with 'F', is added
 * to the game logic's floater collection when it spawns, and is queued into that collection's
 * Garbage list when it is removed. Death only goes through before the game has started and while
 * the grouped square holds no turret.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public abstract class Floater : Actor
    {
        public Floater()
        {
            mazeSquareChar = 'F';
        }
        
        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);
        }
    
        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            // Draw fails fast on a null sprite batch before any base drawing is attempted.
            if (spriteBatch == null)
            {
                throw new System.ArgumentNullException("spriteBatch");
            }
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }
        
        public override void Die(Turret sourceActor)
        {
            // Once GameStarted is true, or while groupedSquareAttribute reports a turret, the call
            // does nothing. Otherwise base.Die runs with null rather than sourceActor, so the
            // turret that caused the death is not passed on.
            if (!GameplayScreen.GameStarted && !GameplayScreen.groupedSquareAttribute.containsATurret)
            {
                base.Die(null);
            }
        }
        public override void Spawn(GameLogic gameLogic, GridCoord startPosition)
        {
            base.Spawn(gameLogic, startPosition);
        }
        
        public override void SpawnActorInGameCollections()
        {
            gameLogic.floaters.Add(this);
        }
        public override void RemoveActorFromGameCollections()
        {
            // Removal adds to the collection's Garbage list instead of taking the actor out of
            // floaters directly.
            gameLogic.floaters.Garbage.Add(this);
        }
    }
}
