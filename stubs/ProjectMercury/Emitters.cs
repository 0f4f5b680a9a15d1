// Stand-in for the ProjectMercury particle engine (XNA 3.1 era), namespace ProjectMercury.Emitters:
// Emitter (a point) and its shapes CircleEmitter, ConeEmitter, RectEmitter; LineEmitter and
// PolygonEmitter exist only for the type checks in ExtensionMethods.CloneEmitter.
// Only the members EmitterManager.cs and ExtensionMethods.cs use, doing the real work:
// Trigger releases particles, Update ages, moves, modifies and retires them.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    /// <summary>Releases particles from a single point, each heading in a random direction.</summary>
    public class Emitter
    {
        private Particle[] buffer;
        private int count;

        /// <summary>Most particles alive at once; Initialize() sizes the buffer to it.</summary>
        public int Budget { get; set; }
        /// <summary>Particles released per Trigger (fewer when the Budget is spent).</summary>
        public int ReleaseQuantity { get; set; }
        /// <summary>Particle lifetime in seconds.</summary>
        public float Term { get; set; }
        public Vector3 ReleaseColour { get; set; }
        public VariableFloat ReleaseOpacity { get; set; }
        /// <summary>Size in pixels.</summary>
        public VariableFloat ReleaseScale { get; set; }
        /// <summary>Pixels per second; negative heads the other way.</summary>
        public VariableFloat ReleaseSpeed { get; set; }
        /// <summary>Radians.</summary>
        public VariableFloat ReleaseRotation { get; set; }
        public ModifierCollection Modifiers { get; set; }
        public string ParticleTextureAssetName { get; set; }
        public Texture2D ParticleTexture { get; set; }
        public bool Initialised { get; set; }
        /// <summary>Not used by the stand-in; kept so that it can be copied.</summary>
        public object TagBinder { get; set; }

        /// <summary>
        /// The particle buffer. An emitter given another's buffer shares it until Initialize()
        /// gives it its own, which the game always calls after cloning.
        /// </summary>
        public object Particles
        {
            get { return buffer; }
            set { buffer = value as Particle[]; count = 0; }
        }

        /// <summary>The number of particles alive now.</summary>
        public int ActiveParticlesCount
        {
            get { return count; }
        }

        public void LoadContent(ContentManager content)
        {
            if (!string.IsNullOrEmpty(ParticleTextureAssetName))
                ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        /// <summary>Gives this emitter its own empty buffer of Budget particles.</summary>
        public void Initialize()
        {
            buffer = new Particle[Math.Max(0, Budget)];
            count = 0;
            Initialised = true;
        }

        /// <summary>Releases up to ReleaseQuantity particles at position, within the Budget.</summary>
        public void Trigger(Vector2 position)
        {
            if (buffer == null)
                Initialize();

            int release = Math.Min(ReleaseQuantity, buffer.Length - count);
            for (int i = 0; i < release; i++)
            {
                Vector2 offset;
                float heading;
                NextRelease(out offset, out heading);

                Particle particle = new Particle();
                particle.Position = position + offset;
                particle.Velocity = new Vector2((float)Math.Cos(heading), (float)Math.Sin(heading))
                    * ReleaseSpeed.Sample();
                particle.Colour = ReleaseColour;
                particle.Opacity = ReleaseOpacity.Sample();
                particle.Scale = Math.Max(0f, ReleaseScale.Sample());
                particle.Rotation = ReleaseRotation.Sample();
                particle.Lifetime = Term;

                if (Modifiers != null)
                    foreach (Modifier modifier in Modifiers)
                        modifier.Release(ref particle);

                buffer[count++] = particle;
            }
        }

        /// <summary>
        /// Ages every particle by elapsedSeconds, retires those past their Term, moves the rest and
        /// applies the Modifiers. totalSeconds is not needed.
        /// </summary>
        public void Update(float totalSeconds, float elapsedSeconds)
        {
            int i = 0;
            while (i < count)
            {
                buffer[i].Age += elapsedSeconds;
                if (buffer[i].Age >= buffer[i].Lifetime)
                {
                    buffer[i] = buffer[--count];
                    continue;
                }

                buffer[i].Position += buffer[i].Velocity * elapsedSeconds;
                if (Modifiers != null)
                    foreach (Modifier modifier in Modifiers)
                        modifier.Process(ref buffer[i], elapsedSeconds);
                i++;
            }
        }

        /// <summary>Where a new particle starts, relative to the trigger, and where it heads.</summary>
        internal virtual void NextRelease(out Vector2 offset, out float heading)
        {
            offset = Vector2.Zero;
            heading = Randoms.Angle();
        }

        /// <summary>The live particles, for the renderer: the first ActiveParticlesCount entries.</summary>
        internal Particle[] Buffer
        {
            get { return buffer; }
        }
    }

    /// <summary>
    /// Releases particles on a circle of Radius (Ring) or anywhere inside it, heading away from
    /// the centre (Radiate) or in a random direction.
    /// </summary>
    public class CircleEmitter : Emitter
    {
        public float Radius { get; set; }
        public bool Ring { get; set; }
        public bool Radiate { get; set; }

        internal override void NextRelease(out Vector2 offset, out float heading)
        {
            float angle = Randoms.Angle();
            float distance = Ring ? Radius : Radius * (float)Math.Sqrt(Randoms.Between(0f, 1f));
            offset = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * distance;
            heading = Radiate ? angle : Randoms.Angle();
        }
    }

    /// <summary>Releases particles from a point, heading within ConeAngle (radians) around Direction.</summary>
    public class ConeEmitter : Emitter
    {
        public float Direction { get; set; }
        public float ConeAngle { get; set; }

        internal override void NextRelease(out Vector2 offset, out float heading)
        {
            offset = Vector2.Zero;
            heading = Direction + Randoms.Between(-0.5f, 0.5f) * ConeAngle;
        }
    }

    /// <summary>
    /// Releases particles in a Width by Height rectangle centred on the trigger (on its edge only
    /// when Frame), each heading in a random direction.
    /// </summary>
    public class RectEmitter : Emitter
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Frame { get; set; }

        internal override void NextRelease(out Vector2 offset, out float heading)
        {
            float halfWidth = Width / 2f, halfHeight = Height / 2f;
            if (!Frame)
            {
                offset = new Vector2(Randoms.Between(-halfWidth, halfWidth),
                    Randoms.Between(-halfHeight, halfHeight));
            }
            else
            {
                // A point along the perimeter: top, bottom, left, right edges in turn.
                float along = Randoms.Between(0f, 2f * (Width + Height));
                if (along < Width)
                    offset = new Vector2(along - halfWidth, -halfHeight);
                else if ((along -= Width) < Width)
                    offset = new Vector2(along - halfWidth, halfHeight);
                else if ((along -= Width) < Height)
                    offset = new Vector2(-halfWidth, along - halfHeight);
                else
                    offset = new Vector2(halfWidth, along - Height - halfHeight);
            }
            heading = Randoms.Angle();
        }
    }

    /// <summary>Only for the type check in CloneEmitter; releases like a point.</summary>
    public class LineEmitter : Emitter
    {
    }

    /// <summary>Only for the type check in CloneEmitter; releases like a point.</summary>
    public class PolygonEmitter : Emitter
    {
    }
}
