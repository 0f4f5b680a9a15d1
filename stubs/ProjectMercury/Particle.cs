// Stand-in for the ProjectMercury particle engine (XNA 3.1 era), namespace ProjectMercury:
// VariableFloat and the particle record that the emitters, modifiers and renderer share.
// Written from the game's two callers (EmitterManager.cs, ExtensionMethods.cs), not from Mercury.
using System;
using Microsoft.Xna.Framework;

namespace ProjectMercury
{
    /// <summary>
    /// A release setting drawn anew for every particle: Anchor, varied by up to Variation as a
    /// fraction of Anchor either way (the game's values, such as speed 20 with Variation 0.1 or
    /// scale 24 with 1.2, are fractions, not absolute amounts).
    /// </summary>
    public struct VariableFloat
    {
        public float Anchor;
        public float Variation;

        internal float Sample()
        {
            return Anchor + Anchor * Variation * Randoms.Between(-1f, 1f);
        }
    }

    /// <summary>One live particle. Positions are in screen pixels, Scale is a size in pixels.</summary>
    internal struct Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;   // pixels per second
        public Vector3 Colour;     // 0..1 per channel
        public float Opacity;      // 0..1
        public float Scale;        // pixels
        public float Rotation;     // radians
        public float Age;          // seconds since release
        public float Lifetime;     // seconds (the emitter's Term at release)

        /// <summary>How far through its life the particle is, 0 at release to 1 at death.</summary>
        public float Progress
        {
            get { return Lifetime > 0f ? MathHelper.Clamp(Age / Lifetime, 0f, 1f) : 1f; }
        }
    }

    internal static class Randoms
    {
        private static readonly Random random = new Random();

        public static float Between(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static float Angle()
        {
            return Between(0f, MathHelper.TwoPi);
        }
    }
}
