/*
 * Moves an animated sprite along a straight line from start to finish, one animation frame per
 * Update call, then hands control back to the gameplay screen. morph holds one interpolation
 * weight per frame. RedLineLerping sets the texture, endpoints and frame index and opens the
 * shared gate. Update then stores each frame's position and rectangle, and Draw paints the last
 * ones stored.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace HornSwaggerRTS
{
    public class LerpManager
    {
        #region Properties

        private Vector2 start { get; set; }
        private Vector2 finish { get; set; }
        private Vector2 drawPosition { get; set; }
        private Texture2D textureRedBox { get; set; }
        private Rectangle drawRectangle { get; set; }
        /// <summary>
        /// Weights are k / (counter - 1), so the first frame sits on start and the last on finish.
        /// </summary>
        private float[] morph { get; set; }
        private int counter { get; set; }
        private int i { get; set; }
        /// <summary>
        /// Static, so all instances share one flag, and constructing any LerpManager clears it.
        /// </summary>
        private static bool lerpGate { get; set; }
        private ChildAnimationTextureID animationSet { get; set; }
        private GameplayScreen gameplayScreen { get; set; }

        #endregion
        #region Constructor

        public LerpManager(GameplayScreen gameplayScreen)
        {
            lerpGate = false;
            this.gameplayScreen = gameplayScreen;

            counter = TextureManager
                .GetTotalNumberOfFrames(ChildAnimationTextureID.Sq42_to_Sq42);

            float max = counter - 1;

            morph = new float[counter];
            
            for (int i = 0; i < counter; i++)
            {
                // max is a float, so this divides in floating point: with 5 frames max is 4 and
                // the weights are 0, 0.25, 0.5, 0.75, 1.
                morph[i] = i / max;
            }
        }
        #endregion

        public void RedLineLerping(
            Vector2 start, Vector2 finish, ChildAnimationTextureID animationSet)
        {
            if (animationSet == ChildAnimationTextureID.blank)
            {
                throw new Exception("missing animation");
            }

            if(counter != TextureManager.GetTotalNumberOfFrames(animationSet))
            {
                counter = TextureManager
                .GetTotalNumberOfFrames(animationSet);

                float max = counter - 1;

                morph = new float[counter];

                for (int i = 0; i < counter; i++)
                {
                    morph[i] = i / max;
                }

                i = counter;
            }

                textureRedBox = TextureManager
                    .GetAnimationTexture(animationSet);

                this.animationSet = animationSet;

                this.start = start;
                this.finish = finish;

                // Restarting at frame 0 makes a call during a running animation begin again from
                // start.
                this.i = 0;

                lerpGate = true;

        }
        internal void Update(float elapsedTime)
        {
            /* lerping apporach */

            if (lerpGate)
            {
                // Progress is counted in calls, not in elapsed time, so the move takes counter
                // Update calls.
                if (i < counter)
                {
                    drawPosition = Vector2.Lerp(start, finish, morph[i]);

                    drawRectangle = TextureManager.GetAnimationRectangle(
                        animationSet, i);

                    i += 1;

                } else
                {
                    // Runs on the call after the last frame; closing the gate right after makes it
                    // fire once.
                    gameplayScreen.GoToScreenButton();
                    lerpGate = false;
                }
            }
        }

        /// <summary>
        /// Draws without checking the gate, so after the move ends the last frame stays shown at
        /// finish.
        /// </summary>
        internal void Draw(
            float elapsedTime, 
            SpriteBatch spriteBatch, 
            SpriteFont spriteFont)
        {
           
            /*
                 *  Animation Draw
               */

            spriteBatch.Draw(
                textureRedBox,
                drawPosition,
                drawRectangle,
                Color.White);
        }


    }
}
