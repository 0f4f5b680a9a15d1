/*
 * Groups extension helpers used across the game: vector and rectangle geometry, a camera zoom
 * step, int array sums, random picks from lists, and property-by-property copies of particle
 * emitters. A single Random, seeded once from the tick count in the static constructor, is shared
 * by both random-pick helpers. Because of that, repeated calls continue one sequence instead of
 * reseeding.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace HornSwaggerRTS
{
    static class ExtensionMethods
    {
        private static Random random;

        static ExtensionMethods()
        {
            random = new Random(System.Environment.TickCount);
        }

        /// <summary>
        /// X is passed as the first Atan2 argument and Y as the second, so (0, 1) gives 0 and (1,
        /// 0) gives π/2. The angle is measured from the positive Y axis toward positive X and lies
        /// between -π and π.
        /// </summary>
        public static float ToRadians(this Vector2 vector)
        {
            return (float)Math.Atan2(vector.X, vector.Y);
        }

        /// <summary>
        /// Gets a vector offset between a play area and subRectange
        /// </summary>
        public static Rectangle GetOffsetVectorBetweenInterections(this Rectangle playarea, Rectangle subRectangle)
        {
            // Despite its name, this returns subRectangle moved back inside playarea rather than
            // an offset. hGap is the overhang, positive on the right and negative on the left, and
            // it is subtracted from X. With playarea 0..800 and a 100-wide rectangle at X 750,
            // Right is 850, hGap is 50 and X becomes 700. The right edge is tested first, so a
            // rectangle wider than playarea that overhangs both sides is aligned to the right
            // only.
            int hGap = 0;

            if (subRectangle.Right > playarea.Right)
            {
                hGap = Math.Abs(subRectangle.Right - playarea.Right);
            }
            else if (subRectangle.Left < playarea.Left)
            {
                hGap = -Math.Abs(playarea.Left - subRectangle.Left);
            }

            // Vertical placement works the same way but tests Top before Bottom, so a rectangle
            // taller than playarea is aligned to the top edge.
            int vGap = 0;

            if (subRectangle.Top < playarea.Top)
            {
                vGap = -Math.Abs(playarea.Top - subRectangle.Top);
            }
            else if (subRectangle.Bottom > playarea.Bottom)
            {
                vGap = Math.Abs(subRectangle.Bottom - playarea.Bottom);
            }

            // Width and Height are kept unchanged. A rectangle already inside playarea has both
            // gaps at zero and comes back at the same position.
            Rectangle offsetRectangle = new Rectangle(subRectangle.X - hGap, subRectangle.Y - vGap, subRectangle.Width, subRectangle.Height);
            return offsetRectangle;
        }

        public static Vector2 CenterZoomAnimation(this Vector2 lastPosition, Vector2 targetPosition, float zoomLevel)
        {
            // Moves 1/zoomLevel of the way from lastPosition toward targetPosition. From (0,0)
            // toward (100,0) with zoomLevel 4 this gives (25,0), and zoomLevel 1 jumps straight to
            // the target. A zoomLevel of 0 gives infinite or NaN components.
            Vector2 center = lastPosition + (targetPosition - lastPosition) / zoomLevel;
            return center;
        }

        public static int SumAllEntries(this int[] sourceArray)
        {
            // An empty array sums to 0. Unless the project enables overflow checking, a total past
            // int.MaxValue wraps around to a negative number.
            int sum = 0;

            foreach (int value in sourceArray)
            {
                sum += value;
            }

            return sum;
        }

        public static void WriteToFile(this int[] sourceArray, string targetFullPath)
        {
            string[] textArray = new string[sourceArray.GetLength(0)];

            for (int counter = 0; counter < sourceArray.GetLength(0); counter++)
            {
                textArray[counter] = ((int)(sourceArray[counter])).ToString();
            }
        }

        public static int[] ReadFromFile(this int[] targetArray, string sourceFullPath)
        {
            string[] textArray = null;

            targetArray = new int[textArray.GetLength(0)];

            for (int counter = 0; counter < targetArray.GetLength(0); counter++)
            {
                targetArray[counter] = Convert.ToInt32(textArray[counter]);
            }

            return targetArray;
        }

        public static T GetRandomEntry<T>(this List<T> someListOfTypeT)
        {

                // An empty list returns default(T) instead of throwing, which is null for
                // reference types, so callers must handle that case.
                int count = someListOfTypeT.Count;

                if (count > 0)
                {
                    // The upper bound of Random.Next is exclusive, so value lies in 0..count-1.
                    int value = random.Next(0, count);
                    return someListOfTypeT[value];
                }

                return default(T);
           
        }

        public static int GetRandomIndex<T>(this List<T> someListOfTypeT)
        {
            
            int count = someListOfTypeT.Count;

            if (count > 0)
            {
                int value = random.Next(0, count);
                return value;
            }

            // An empty list also yields 0, the same result as picking the first element, so check
            // Count before using the index.
            return 0;
        }

        public static Emitter CloneEmitter(this Emitter sourceEmitter)
        {
            // Each branch builds a new emitter of the same concrete type and copies the common
            // Emitter properties plus that type's shape properties. LineEmitter and PolygonEmitter
            // sources throw instead.
            if (sourceEmitter is CircleEmitter)
            {
                CircleEmitter emitter = (CircleEmitter)sourceEmitter;
                CircleEmitter newEmitter = new CircleEmitter();

                newEmitter.Budget = emitter.Budget;
                newEmitter.Term = emitter.Term;
                newEmitter.Initialised = emitter.Initialised;
                newEmitter.ReleaseQuantity = emitter.ReleaseQuantity;
                newEmitter.ReleaseSpeed = emitter.ReleaseSpeed;
                newEmitter.ReleaseColour = emitter.ReleaseColour;
                newEmitter.ReleaseOpacity = emitter.ReleaseOpacity;
                newEmitter.ReleaseScale = emitter.ReleaseScale;
                newEmitter.ReleaseRotation = emitter.ReleaseRotation;
                newEmitter.Modifiers = emitter.Modifiers;
                newEmitter.Particles = emitter.Particles;
                newEmitter.ParticleTexture = emitter.ParticleTexture;
                newEmitter.ParticleTextureAssetName = emitter.ParticleTextureAssetName;
                newEmitter.TagBinder = emitter.TagBinder;

                // CircleEmitter adds Radius, Radiate and Ring to the common set.
                newEmitter.Radius = emitter.Radius;
                newEmitter.Radiate = emitter.Radiate;
                newEmitter.Ring = emitter.Ring;

                return newEmitter;
            }

            else if (sourceEmitter is LineEmitter)
            {
                throw new Exception("Emitter copy not implemented");
            }

            

            else if (sourceEmitter is ConeEmitter)
            {
                ConeEmitter emitter = (ConeEmitter)sourceEmitter;
                ConeEmitter newEmitter = new ConeEmitter();

                newEmitter.Budget = emitter.Budget;
                newEmitter.Term = emitter.Term;
                newEmitter.Initialised = emitter.Initialised;
                newEmitter.ReleaseQuantity = emitter.ReleaseQuantity;
                newEmitter.ReleaseSpeed = emitter.ReleaseSpeed;
                newEmitter.ReleaseColour = emitter.ReleaseColour;
                newEmitter.ReleaseOpacity = emitter.ReleaseOpacity;
                newEmitter.ReleaseScale = emitter.ReleaseScale;
                newEmitter.ReleaseRotation = emitter.ReleaseRotation;
                newEmitter.Modifiers = emitter.Modifiers;
                newEmitter.Particles = emitter.Particles;
                newEmitter.ParticleTexture = emitter.ParticleTexture;
                newEmitter.ParticleTextureAssetName = emitter.ParticleTextureAssetName;

                // ConeEmitter adds ConeAngle and Direction to the common set.
                newEmitter.ConeAngle = emitter.ConeAngle;
                newEmitter.TagBinder = emitter.TagBinder;
                newEmitter.Direction = emitter.Direction;

                return newEmitter;
            }

            else if (sourceEmitter is RectEmitter)
            {
                RectEmitter emitter = (RectEmitter)sourceEmitter;
                RectEmitter newEmitter = new RectEmitter();

                newEmitter.Budget = emitter.Budget;
                newEmitter.Term = emitter.Term;
                newEmitter.Initialised = emitter.Initialised;
                newEmitter.ReleaseQuantity = emitter.ReleaseQuantity;
                newEmitter.ReleaseSpeed = emitter.ReleaseSpeed;
                newEmitter.ReleaseColour = emitter.ReleaseColour;
                newEmitter.ReleaseOpacity = emitter.ReleaseOpacity;
                newEmitter.ReleaseScale = emitter.ReleaseScale;
                newEmitter.ReleaseRotation = emitter.ReleaseRotation;
                newEmitter.Modifiers = emitter.Modifiers;
                newEmitter.Particles = emitter.Particles;
                newEmitter.ParticleTexture = emitter.ParticleTexture;
                newEmitter.ParticleTextureAssetName = emitter.ParticleTextureAssetName;
                newEmitter.TagBinder = emitter.TagBinder;

                // RectEmitter adds Frame, Height and Width to the common set.
                newEmitter.Frame = emitter.Frame;
                newEmitter.Height = emitter.Height;
                newEmitter.Width = emitter.Width;

                return newEmitter;
            }

            else if (sourceEmitter is PolygonEmitter)
            {
                throw new Exception("Emitter copy not implemented");
            }

            else
            {
                // Any other type, including a plain Emitter, comes back as a base Emitter holding
                // only the common properties, so any subclass-specific setting is dropped.
                Emitter newEmitter = new Emitter();

                newEmitter.Budget = sourceEmitter.Budget;
                newEmitter.Term = sourceEmitter.Term;
                newEmitter.Initialised = sourceEmitter.Initialised;
                newEmitter.ReleaseQuantity = sourceEmitter.ReleaseQuantity;
                newEmitter.ReleaseSpeed = sourceEmitter.ReleaseSpeed;
                newEmitter.ReleaseColour = sourceEmitter.ReleaseColour;
                newEmitter.ReleaseOpacity = sourceEmitter.ReleaseOpacity;
                newEmitter.ReleaseScale = sourceEmitter.ReleaseScale;
                newEmitter.ReleaseRotation = sourceEmitter.ReleaseRotation;
                newEmitter.Modifiers = sourceEmitter.Modifiers;
                newEmitter.Particles = sourceEmitter.Particles;
                newEmitter.ParticleTexture = sourceEmitter.ParticleTexture;
                newEmitter.ParticleTextureAssetName = sourceEmitter.ParticleTextureAssetName;
                newEmitter.TagBinder = sourceEmitter.TagBinder;

                return newEmitter;
            }
        }
    } 
}
