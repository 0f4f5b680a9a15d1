// Stand-in for the ProjectMercury particle engine (XNA 3.1 era), namespace ProjectMercury.Renderers:
// Renderer and PointSpriteRenderer. Point sprites do not exist in MonoGame, so PointSpriteRenderer
// draws each particle as a sprite with a SpriteBatch; BlendMode is a BlendState (XNA 3.1 used a
// SpriteBlendMode there).
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    /// <summary>Draws the particles of an emitter.</summary>
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public abstract void LoadContent(ContentManager content);

        public abstract void RenderEmitter(Emitter emitter);
    }

    /// <summary>
    /// Draws each live particle as its emitter's ParticleTexture, centred on the particle, sized
    /// to its Scale in pixels, turned by its Rotation and tinted by its colour and opacity. Opens
    /// and closes its own SpriteBatch per emitter, so no other batch may be open.
    /// </summary>
    public class PointSpriteRenderer : Renderer
    {
        private SpriteBatch spriteBatch;

        public BlendState BlendMode { get; set; } = BlendState.Additive;

        /// <summary>Creates the SpriteBatch; the device exists by now, unlike at construction.</summary>
        public override void LoadContent(ContentManager content)
        {
            if (spriteBatch == null)
                spriteBatch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        public override void RenderEmitter(Emitter emitter)
        {
            Texture2D texture = emitter.ParticleTexture;
            int count = emitter.ActiveParticlesCount;
            if (count == 0 || texture == null)
                return;
            if (spriteBatch == null)
                LoadContent(null);

            Particle[] particles = emitter.Buffer;
            Vector2 origin = new Vector2(texture.Width / 2f, texture.Height / 2f);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendMode);
            for (int i = 0; i < count; i++)
            {
                // The colour is not premultiplied: BlendState.Additive weighs it by its alpha.
                Vector3 colour = particles[i].Colour;
                Color tint = new Color(colour.X, colour.Y, colour.Z, MathHelper.Clamp(particles[i].Opacity, 0f, 1f));
                spriteBatch.Draw(texture, particles[i].Position, null, tint, particles[i].Rotation,
                    origin, particles[i].Scale / texture.Width, SpriteEffects.None, 0f);
            }
            spriteBatch.End();
        }
    }
}
