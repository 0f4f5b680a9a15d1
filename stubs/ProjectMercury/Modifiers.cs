// Stand-in for the ProjectMercury particle engine (XNA 3.1 era), namespace ProjectMercury.Modifiers:
// ModifierCollection and the six modifiers EmitterManager.cs builds. Each one changes a live
// particle as it ages; "over the life" means from release (0) to the end of its Term (1).
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace ProjectMercury.Modifiers
{
    /// <summary>Changes particles as they live. Only the modifiers below derive from it.</summary>
    public abstract class Modifier
    {
        /// <summary>Applied once to a particle as it is released, before it is first drawn.</summary>
        internal virtual void Release(ref Particle particle)
        {
            Process(ref particle, 0f);
        }

        /// <summary>Applied to every live particle on every Update.</summary>
        internal abstract void Process(ref Particle particle, float elapsedSeconds);
    }

    /// <summary>The modifiers of an emitter, applied in the order added (collection initialiser).</summary>
    public class ModifierCollection : IEnumerable<Modifier>
    {
        private readonly List<Modifier> modifiers = new List<Modifier>();

        public void Add(Modifier modifier)
        {
            modifiers.Add(modifier);
        }

        public List<Modifier>.Enumerator GetEnumerator()
        {
            return modifiers.GetEnumerator();
        }

        IEnumerator<Modifier> IEnumerable<Modifier>.GetEnumerator()
        {
            return modifiers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return modifiers.GetEnumerator();
        }
    }

    /// <summary>Opacity goes from Initial to Ultimate over the life.</summary>
    public class OpacityModifier : Modifier
    {
        public float Initial { get; set; }
        public float Ultimate { get; set; }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
            particle.Opacity = MathHelper.Lerp(Initial, Ultimate, particle.Progress);
        }
    }

    /// <summary>Colour goes from InitialColour to UltimateColour over the life.</summary>
    public class ColorModifier : Modifier
    {
        public Vector3 InitialColour { get; set; }
        public Vector3 UltimateColour { get; set; }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
            particle.Colour = Vector3.Lerp(InitialColour, UltimateColour, particle.Progress);
        }
    }

    /// <summary>
    /// Gives each particle, once at release, a colour of Colour with each channel varied by up to
    /// Variation either way (channels are 0..1).
    /// </summary>
    public class RandomColourModifier : Modifier
    {
        public Vector3 Colour { get; set; }
        public float Variation { get; set; }

        internal override void Release(ref Particle particle)
        {
            particle.Colour = Vector3.Clamp(Colour + new Vector3(
                    Randoms.Between(-Variation, Variation),
                    Randoms.Between(-Variation, Variation),
                    Randoms.Between(-Variation, Variation)),
                Vector3.Zero, Vector3.One);
        }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
        }
    }

    /// <summary>
    /// Particles within Radius of Position accelerate towards it by Strength pixels per second per
    /// second.
    /// </summary>
    public class RadialGravityModifier : Modifier
    {
        public Vector2 Position { get; set; }
        public float Radius { get; set; }
        public float Strength { get; set; }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
            Vector2 towards = Position - particle.Position;
            float distance = towards.Length();
            if (distance > 0f && distance <= Radius)
                particle.Velocity += towards / distance * Strength * elapsedSeconds;
        }
    }

    /// <summary>Size goes from InitialScale to UltimateScale (pixels) over the life.</summary>
    public class ScaleModifier : Modifier
    {
        public float InitialScale { get; set; }
        public float UltimateScale { get; set; }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
            particle.Scale = MathHelper.Lerp(InitialScale, UltimateScale, particle.Progress);
        }
    }

    /// <summary>Particles turn at RotationRate radians per second.</summary>
    public class RotationModifier : Modifier
    {
        public float RotationRate { get; set; }

        internal override void Process(ref Particle particle, float elapsedSeconds)
        {
            particle.Rotation += RotationRate * elapsedSeconds;
        }
    }
}
