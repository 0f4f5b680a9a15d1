/*
 * Abstract base for placed buildings. It runs the shared actor update, then counts the drop timer
 * down and derives a Fade value from it. It can also refund the building's cost to the bank.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public abstract class Building : Actor
    {
        #region Fields - more specific, to do with drawing and automation

        public float Fade = 0.0f;
        public bool sentToPen = false;

        public int BaseDropTimerDuration;

        #endregion

        
        #region Initialisation + Automation

        public Building()
        {
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the actor and fades the building while it is dropped onto the level.
        /// </summary>
        public override void Update(float elapsedTime)
        {
            // Turning, movement, fire timers and animation advance first. The drop countdown runs
            // after them each frame.
            base.Update(elapsedTime);

            //Buildings are dropped over the island level before the level starts.
            if (BaseDropTimer >= 0)
            {
                BaseDropTimer -= elapsedTime;
                // At zero or below, Fade is set to 0. A timer that has gone negative fails the
                // outer check, so the countdown stops.
                if (BaseDropTimer <= 0)
                {
                    this.Fade = 0.0f;
                }
                else
                {
                    // Fade shrinks with the time left, above a 0.2 floor. For example, 1.5 left of
                    // a duration of 3 gives 0.2 + 0.5 = 0.7.
                    this.Fade = (0.2f + ((float)BaseDropTimer / BaseDropTimerDuration));
                }
            }
            
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
           
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }

        #endregion

        #region Cycle Actions in or out



        public override void Die(Turret sourceActor)
        {
            base.Die(sourceActor);
            
        }

        public virtual void GiveBackCost()
        {
            // Adds this building's configured actorCost back through the bank.
            gameLogic.bank.AdjustMoney(this.actorAttr.actorCost);
        }

        #endregion

    }

   
}
