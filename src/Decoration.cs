using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    /// <summary>
    /// An actor that, at each check, performs its effect with probabilityOfPerformingAtEachCheck.
    /// Decorations never block the grid.
    /// </summary>
    public abstract class Decoration : Actor
    {
        private int tickCountTillNextCheck;
        protected int secondsBetweenEachCheck = 2;
        protected float probabilityOfPerformingAtEachCheck = 0.8f;

        public abstract void PerformDecorationEffect();


        public Decoration()
            : base()
        {
        }

        public override void Spawn(GameLogic gameLogic, GridCoord startPosition)
        {
            // The flag offset from the level is applied to the centre position on every Spawn,
            // before the null check.
            actorPositionCenter = startPosition.ToPixels_ForSimpleSpriteBatch_Left();

            // change the possible flag offset disaster!
            actorPositionCenter.X += GameplayScreen.currentLevel.flagCorrectionX;
            actorPositionCenter.Y += GameplayScreen.currentLevel.flagCorrectionY;

            if (gameLogic == null)
            {
                throw new ArgumentNullException("gameLogic is null");
            }
            this.gameLogic = gameLogic;

            // if the decoration is part of the inactive set we assume the
            // caller wants to use a new decoration from there
            if (this.Dead == true)
            {
                this.Dead = false;

                // passed parameters
                actorGridPosition = startPosition;

                actorPositionTopLeft = actorGridPosition.ToPixels_ForSimpleSpriteBatch_Left();

                // add to the active actor lists
                SpawnActorInGameCollections();

                UpdateGridWithActorLocation(GameplayScreen.gameplayGrid);
            }

            // fairly arbitrary number... but we need SOME kind of start point
            tickCountTillNextCheck = secondsBetweenEachCheck * 60;
        }


        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);

            tickCountTillNextCheck--;
            if (tickCountTillNextCheck < 0)
            {
                // check to see if we perform our "game action"
                float rand = (float)gameLogic.random.NextDouble();
                // With the default 0.8, about four checks in five perform the effect.
                if (rand < probabilityOfPerformingAtEachCheck)
                {
                    PerformDecorationEffect();
                }

                // reset tick counter
                tickCountTillNextCheck = secondsBetweenEachCheck * 60;
            }
        }


        public override void SpawnActorInGameCollections()
        {
            gameLogic.decorations.Add(this);
        }

        public override void RemoveActorFromGameCollections()
        {
            gameLogic.decorations.Garbage.Add(this);
        }

        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            // decorations are never a blocking item, so nothing to do
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }
    }
}
