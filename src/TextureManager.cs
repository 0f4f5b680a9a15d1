/*
 * Keeps static tables of loaded textures and of rectangles and rotation centres for regions inside
 * them. It covers three kinds of region: single child textures, grid sets, and animation frames.
 * Each region kind maps its own enum ID to the TextureID of the sheet holding it. The constructor
 * allocates fixed-size arrays, so an instance must exist before any load calls; SetArraySizeForSet
 * and SetArraySizeForAnimation must precede the set and animation LoadTexture overloads. The
 * static getters then index these arrays, and GetAnimationData combines animationStrips with the
 * frame lookups to choose what to draw for a given progress.
 */
namespace HornSwaggerRTS
{
    #region using statements

    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;


    #endregion

    class TextureManager
    {
        #region Fields

        /// <summary>
        /// Indexed by (int)TextureID; an entry stays null until LoadTexture fills it.
        /// </summary>
        private static Texture2D[] TextureList;
        private static Vector2[] TextureRotationOriginList;
        private static Rectangle[] childTextureRectangle;
        /// <summary>
        /// One 2D grid of cell rectangles per set; each grid is null until SetArraySizeForSet
        /// allocates it.
        /// </summary>
        private static Rectangle[][,] childTextureSetRectangle;
        private static Rectangle[][] animationTextureRectangle;
        /// <summary>
        /// These three arrays map a child, set or animation ID to the TextureID of the sheet it is
        /// cut from; the Get...Texture methods follow them into TextureList.
        /// </summary>
        private static TextureID[] skinCardWithparentTextureID;
        private static TextureID[] skinCardWithSetsTextureID;
        private static TextureID[] skinCardContainingAnimationTexturesID;
        public static Vector2[] RotationCenters;
        public static Vector2[] RotationCentersSets;
        public static Vector2[][] animationCenters;
        /// <summary>
        /// Scratch value shared by the three region overloads of LoadTexture.
        /// </summary>
        private static Vector2 Rotation_Center;
        private ContentManager content;
        private Game game;
        /// <summary>
        /// Indexed by (int)AnimationStripID in GetAnimationData, so strips must be added in enum
        /// order. The 8 is only the starting capacity.
        /// </summary>
        public static List<AnimationStrip> animationStrips = new List<AnimationStrip>(8);

        #endregion

        #region Initialise

        /// <summary>
        /// The frame is progress × frameCount / duration, truncated. For example, 4 frames over a
        /// duration of 2 at progress 1.2 give speed 2 and frame 2. A progress of exactly 2 gives
        /// frame 4, which equals frameCount, so it is clamped to frame 3 and reported as a
        /// completed loop.
        /// </summary>
        public static bool GetAnimationData(AnimationStripID animationStripID, float progress, out Texture2D drawTexture, out Rectangle drawRectangle, out Vector2 drawCenter)
        {
            bool loopCompleted = false;
            
            AnimationStrip animationStrip = animationStrips[(int)animationStripID];
            int frameCount = animationStrip.frames.Count;
            float speed = frameCount / (float)animationStrip.duration;
            int frame = (int)(progress * speed);
            if (frame == frameCount)
            {
                frame = frameCount - 1;
                loopCompleted = true;
            }
            // Strip frames hold key-frame indices into the animation's rectangles and centres, so
            // a strip can repeat or reorder images.
            int keyFrameIndex = animationStrip.frames[frame];
            drawTexture = TextureManager.GetAnimationTexture(animationStrip.childAnimationTextureID);
            drawRectangle = TextureManager.GetAnimationRectangle(animationStrip.childAnimationTextureID, keyFrameIndex);
            drawCenter = TextureManager.GetAnimationCenter(animationStrip.childAnimationTextureID, keyFrameIndex);
            if (drawTexture == null)
            {
                throw new System.Exception("Error during animation calculation, texture not found, check GetAnimationTexture()");
            }
            return loopCompleted;
        }

        #endregion

        #region Constructor Method

        /// <summary>
        /// These counts fix every array size below; casting an ID at or beyond its count throws
        /// IndexOutOfRangeException in the loaders and getters.
        /// </summary>
        public TextureManager(ContentManager content, Game game)
        {
            this.content = content;
            int skin = 28; // Number of different skins
            int child_Texture = 112; // Number of different textures in each of the skins
            int sets_Texture = 4; // Number of different sets in each of the skins
            int animation_Texture = 49; // Number of different animations in each of the skins

            
            #region Initialiser for TEXTURE

            TextureList = new Texture2D[skin];
            TextureRotationOriginList = new Vector2[skin];

            #endregion

            #region Intialisers for SUBTEXTURES

            childTextureRectangle = new Rectangle[child_Texture];
            skinCardWithparentTextureID = new TextureID[child_Texture];
            RotationCenters = new Vector2[child_Texture];

            #endregion

            #region Intiailisers for SETS

            RotationCentersSets = new Vector2[sets_Texture];
            skinCardWithSetsTextureID = new TextureID[animation_Texture];
            // Only the outer array exists here; each set's grid is allocated later by
            // SetArraySizeForSet.
            childTextureSetRectangle = new Rectangle[sets_Texture][,];

            #endregion

            #region Initialisers for ANIMATIONS

            skinCardContainingAnimationTexturesID = new TextureID[animation_Texture];
            // Inner arrays stay null until SetArraySizeForAnimation gives each animation its frame
            // count.
            animationTextureRectangle = new Rectangle[animation_Texture][];
            animationCenters = new Vector2[animation_Texture][];

            #endregion

            this.game = game;
        }

        #endregion

        #region Loaders

        /// <summary>
        /// The rotation origin defaults to the texture centre with integer division, e.g. a 65×33
        /// texture gives (32, 16).
        /// </summary>
        public void LoadTexture(TextureID textureID, string filename)
        {
            Texture2D Texture = content.Load<Texture2D>(filename);
            TextureList[(int)textureID] = Texture;
            TextureRotationOriginList[(int)textureID].X = Texture.Width / 2;
            TextureRotationOriginList[(int)textureID].Y = Texture.Height / 2;
        }

        #region SETS

        /// <summary>
        /// Must run before the set overload of LoadTexture writes cells into this grid.
        /// </summary>
        public void SetArraySizeForSet(ChildTextureSetID set, int sizeX, int sizeY)
        {
            childTextureSetRectangle[(int)set] = new Rectangle[sizeX, sizeY];
        }

        /// <summary>
        /// Allocates matching rectangle and centre arrays; GetTotalNumberOfFrames reports this
        /// length.
        /// </summary>
        public void SetArraySizeForAnimation(ChildAnimationTextureID set, int sizeX)
        {
            animationTextureRectangle[(int)set] = new Rectangle[sizeX];
            animationCenters[(int)set] = new Vector2[sizeX];
        }

        /// <summary>
        /// All cells of a set share one rotation centre, and each call overwrites it, so the last
        /// cell loaded decides it. A zero vector means the rectangle centre, e.g. (32, 24) for a
        /// 64×48 cell, so an explicit centre of (0, 0) cannot be stored.
        /// </summary>
        public void LoadTexture(TextureID textureID, ChildTextureSetID set, GridCoord gridRef, Rectangle rectSubTexture, Vector2 RotationCenter)
        {
            skinCardWithSetsTextureID[(int)set] = textureID;
            childTextureSetRectangle[(int)set][gridRef.X, gridRef.Y] = rectSubTexture;
            Rotation_Center = RotationCenter;
            if (Rotation_Center.X == 0 && Rotation_Center.Y == 0)
            {
                Rotation_Center.X = rectSubTexture.Width / 2;
                Rotation_Center.Y = rectSubTexture.Height / 2;
            }
            RotationCentersSets[(int)set] = Rotation_Center;
        }

        #endregion

        #region ANIMATIONS

        /// <summary>
        /// Each frame keeps its own centre. imageNumber must be below the size given to
        /// SetArraySizeForAnimation.
        /// </summary>
        public void LoadTexture(TextureID SkinCardID, ChildAnimationTextureID setName, int imageNumber, Rectangle imagePosition, Vector2 RotationCenter)
        {
            skinCardContainingAnimationTexturesID[(int)setName] = SkinCardID;
            animationTextureRectangle[(int)setName][imageNumber] = imagePosition;
            Rotation_Center = RotationCenter;
            if (Rotation_Center.X == 0 && Rotation_Center.Y == 0)
            {
                Rotation_Center.X = imagePosition.Width / 2;
                Rotation_Center.Y = imagePosition.Height / 2;
            }
            animationCenters[(int)setName][imageNumber] = Rotation_Center;
        }

        #endregion

        #region SUBTEXTURES

        /// <summary>
        /// Uses the same zero-means-rectangle-centre rule as the other overloads.
        /// </summary>
        public void LoadTexture(TextureID textureID, ChildTextureID subTextureID, Rectangle rectSubTexture, Vector2 RotationCenter)
        {
            skinCardWithparentTextureID[(int)subTextureID] = textureID;
            childTextureRectangle[(int)subTextureID] = rectSubTexture;
            Rotation_Center = RotationCenter;
            if (Rotation_Center.X == 0 && Rotation_Center.Y == 0)
            {
                Rotation_Center.X = rectSubTexture.Width / 2;
                Rotation_Center.Y = rectSubTexture.Height / 2;
            }
            RotationCenters[(int)subTextureID] = Rotation_Center;
        }

        #endregion

        #endregion

        #region Getters for TEXTURES

        public static Texture2D GetTexture(TextureID textureID)
        {
            return TextureList[(int)textureID];
        }

        public static Vector2 GetTextureRotationOrigin(TextureID textureID)
        {
            return TextureRotationOriginList[(int)textureID];
        }
        #endregion

        #region Centers

        #region Getters for SUBTEXTURES

        public static Vector2 GetChildRotationCenter(ChildTextureID childTextureID)
        {
            return RotationCenters[(int)childTextureID];
        }

        #endregion

        #region Getters for SETS

        public static Vector2 GetSETSChildRotationCenter(ChildTextureSetID childTextureSetID)
        {
            return RotationCentersSets[(int)childTextureSetID];
        }

        #endregion

        #endregion

        #region Textures

        #region Getters for SUBTEXTURES

        public static Texture2D GetChildTexture(ChildTextureID childTextureID)
        {
            // A two-step lookup: child ID, then sheet TextureID, then Texture2D. A child that was
            // never registered maps to the enum's zero value.
            return TextureList[(int)skinCardWithparentTextureID[(int)childTextureID]];
        }

        #endregion

        #region Getters for ANIMATIONS

        public static Texture2D GetAnimationTexture(ChildAnimationTextureID animationTextureID)
        {
            return TextureList[(int)skinCardContainingAnimationTexturesID[(int)animationTextureID]];
        }

        #endregion

        #region Getters for SETS

        public static Texture2D GetSETSChildTexture(ChildTextureSetID childTextureSetID)
        {
            return TextureList[(int)skinCardWithSetsTextureID[(int)childTextureSetID]];
        }

        #endregion

        #endregion

        #region Rectangles

        #region Getters for SUBTEXTURES

        public static Rectangle GetChildRectangle(ChildTextureID childTextureID)
        {
            return childTextureRectangle[(int)childTextureID];
        }

        #endregion

        #region Getters for ANIMATIONS

        public static Rectangle GetAnimationRectangle(ChildAnimationTextureID AnimationTextureID, int imageNumber)
        {
            return animationTextureRectangle[(int)AnimationTextureID][imageNumber];
        }

        public static int GetTotalNumberOfFrames(ChildAnimationTextureID AnimationTextureID)
        {
            // Returns the allocated length, not how many frames have actually been loaded.
            return animationTextureRectangle[(int)AnimationTextureID].GetLength(0);
        }

        public static Vector2 GetAnimationCenter(ChildAnimationTextureID AnimationTextureID, int imageNumber)
        {
            return animationCenters[(int)AnimationTextureID][imageNumber];
        }

        #endregion

        #region Getters for SETS

        public static Rectangle GetSETSChildRectangle(ChildTextureSetID childTextureSetID, GridCoord position)
        {
            return childTextureSetRectangle[(int)childTextureSetID][position.X, position.Y];
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Describes one playable animation: key-frame indices into an animation's images and a
    /// duration in the same units as the progress passed to GetAnimationData.
    /// </summary>
    public class AnimationStrip
    {
        public ChildAnimationTextureID childAnimationTextureID;
        public List<int> frames;
        public float duration;
    }
}
