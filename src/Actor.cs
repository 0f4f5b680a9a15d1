using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Base for every game piece: it holds position, facing, targeting timers, animation state and
    /// map-square ownership, and derived classes add collection membership.
    /// </summary>
    public abstract class Actor
    {
        #region Definitions

        public static int edgeSizeStatic = 2;

        #endregion

        //Miscellaneous References
        protected GameLogic gameLogic;

        #region Fields

        
        //Used to drop buildings onto the level
        public float BaseDropTimer;


        //Can dereference the attr (attributes)
        public ActorAttributes actorAttr;
        public ActorAttributes actorAttrBase;
        public ActorTypeID actorTypeID;

        //Drawing
        public Color DrawColour = Color.White;

        public Texture2D DrawTexture;
        public Texture2D DrawTextureRestState;

        public Rectangle DrawRectangle;
        public Rectangle DrawRectangleRestState;

        public Vector2 DrawCenter;
        public Vector2 DrawCenterRestState;

        public int upgradeLevel;
        public int nextUpgradeLevel;
        public int experienceKillCounter;
        public int lastExperienceKillCounter;
        public int experienceLevel;
        public int nextExperienceLevel;
        public GridCoord upgradeExperience;
        public float accumulativeExperience;
        public float lastAccumulativeExperience;
        public float accumulativeExperienceFactor = 1.0f;
        public float cumulativeJollyRogerEffect = 0.0f;
        public float cumulativeJollyRogerEffectNeg = 0.0f;

        public float FireDamage = 0.0f;
        public float NextFireDamage = 0.0f;
        public float DoubleFireDamage = 0.0f;
        public float DoubleNextFireDamage = 0.0f;
        public float thisTurretFP = 0.0f;
        public float FireRange = 0.0f;
        public float MaxProjectileLinearSpeed = 0.0f;
        public float MaxAngularSpeed = 0.0f;
        public float FireRate = 0.0f;
        public float NextFireRate = 0.0f;
        public GridCoord HealthBar;
        public int[] HealthBarThreshholds;
        public int damageReceived = 0;
        public int hitPointsRemaining = 0;

        public GridCoord actorGridPosition;

        public Rectangle actorPositionRectangle = new Rectangle();

        

        #endregion

        //Movement

        protected float currentLinearSpeed;
        protected float desiredRotation;

        //TargetApplicable Variables
        public Enemy currentTargetEnemy;
        protected Turret currentTargetTurret;
        public float currentTargetRange;
        protected bool isCloseEnoughInRotation;

        public int isTargetedCount = 0;
        
        #region Fields
        //Movement

        protected Vector2 targetPosition = Vector2.Zero;

        protected Vector2 currentLinearDirection = Vector2.Zero;

        /// <summary>
        /// Facing starts at minus a quarter turn, which Draw offsets by PiOver2, so a fresh actor
        /// draws unrotated.
        /// </summary>
        protected float rotation = -MathHelper.PiOver2;

        protected Vector2 pointToRotateToFace = Vector2.Zero;

        protected float closeEnoughInRotationRadians = 0.2f;
        
        //TargetingApplicable Variables
        protected float timeToNextFire;
        protected float timeToNextAttentionShift;
        #endregion
        
        #region Fields - Collision

        protected bool collidedThisFrame;

        protected bool collidable = true;

        /// <summary>
        /// Store this actors textures
        /// </summary>
        public TextureID TextureID;
        public Texture2D drawTexture;
        public Rectangle drawRectangle;
        public ChildTextureID childTextureID;
        public ChildTextureID childTextureForPenID;
        public ChildTextureSetID childTextureSetID;
        public ChildAnimationTextureID childAnimationTextureID;

        /// <summary>
        /// This actors animation strip
        /// </summary>
        public AnimationStripID? animationStripID = null;

        /// <summary>
        /// The progress of this actors current animation
        /// </summary>
        public float animationProgress;

        /// <summary>
        /// This bool value indicates that the actor is dead, so we can do
        /// any logic to remove the actor from its position in the game
        /// </summary>
        public bool Dead = true;

        /// <summary>
        /// Location of actor at its top left...
        /// </summary>
        public Vector2 actorPositionTopLeft = Vector2.Zero;
        public Vector2 actorPositionOffset = Vector2.Zero;
        public Vector2 actorPositionCenter = Vector2.Zero;

        /// <summary>
        /// The number of grid squares along each side of the actor.
        /// This is 2 by default and may be changed by any extending class.
        /// </summary>
        protected int edgeSize = 2;

        public char mazeSquareChar = ' ';

        protected Color color = Color.White;

        protected int emitterHandle = -1;

        #endregion
        #region Initialisation

        public Actor()
        {
        }

        /// <summary>
        /// Overrideable initialiser to make the actor pop up some resources needed
        /// </summary>
        public virtual void Initialise()
        {
            DrawTexture = TextureManager.GetChildTexture(childTextureID);
            DrawRectangle = TextureManager.GetChildRectangle(childTextureID);
            DrawCenter = TextureManager.GetChildRotationCenter(childTextureID);
            // The rest-state copies are what an actor returns to once an animation strip finishes.
            DrawTextureRestState = DrawTexture;
            DrawRectangleRestState = DrawRectangle;
            DrawCenterRestState = DrawCenter;
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Virtual update on the actor that turns it, moves it over the
        /// elapsed time, counts down its timers and advances its animation.
        /// </summary>
        public virtual void Update(float elapsedTime)
        {
            Vector2 velocity = Vector2.Zero;
            //This confirms the right angular alignment
            if (pointToRotateToFace != Vector2.Zero)
            {
                rotation = TurnToFace(actorPositionCenter,
                                pointToRotateToFace,
                                rotation, MaxAngularSpeed, elapsedTime
                                , ref desiredRotation);
                // Within 0.2 radians of the wanted heading the actor counts as facing its target.
                if (MathHelper.Distance(rotation, desiredRotation) < closeEnoughInRotationRadians)
                {
                    isCloseEnoughInRotation = true;
                }
                else
                {
                    isCloseEnoughInRotation = false;
                }
            }

            //Update Current Position according to Linear Speed
            if (currentLinearSpeed != 0)
            {
                //Update current position and positional attributes in this class
                velocity = (currentLinearSpeed * currentLinearDirection);
                // Velocity is in pixels per second, so the step scales with elapsedTime; at speed
                // 100 and 0.016 s the actor moves 1.6 pixels.
                actorPositionTopLeft = actorPositionTopLeft + velocity * elapsedTime;
                // The centre is recomputed from the top left each frame, so actorPositionOffset
                // must already hold the half-size before movement starts.
                actorPositionCenter = actorPositionTopLeft + actorPositionOffset;
                if (emitterHandle != -1)
                {
                    EmitterManager.MoveEmitter(emitterHandle, actorPositionTopLeft);
                }

            }

            //Count down the time until the next shot
            if (timeToNextFire > 0)
                timeToNextFire = MathHelper.Max(timeToNextFire - elapsedTime, 0);

            //Count down the time until the next attention shift
            if (timeToNextAttentionShift > 0)
                timeToNextAttentionShift = MathHelper.Max(timeToNextAttentionShift - elapsedTime, 0);

            //Animation
            if (animationStripID != null)
            {
                // Progress only grows here; Animate resets it, and a finished strip clears it back
                // to zero.
                animationProgress += elapsedTime;

                // The GetAnimationData function updates the texture, provides info on finished animations
                bool finished = TextureManager.GetAnimationData((AnimationStripID)animationStripID, animationProgress, out DrawTexture, out DrawRectangle, out DrawCenter);

                // If the animation has finished, remove reference to it
                if (finished)
                {
                    // Clearing the strip id stops animation updates and restores the rest-state
                    // texture, rectangle and centre.
                    animationStripID = null;
                    animationProgress = 0;
                    DrawTexture = DrawTextureRestState;
                    DrawRectangle = DrawRectangleRestState;
                    DrawCenter = DrawCenterRestState;
                }

            }
        }

        /// <summary>
        /// Blindly draws it on the screen. This method may need overriding
        /// if a 'deeper' actor needs to additionally draw things to the screen.
        /// </summary>
        public virtual void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
                spriteBatch.Draw(DrawTexture,
                actorPositionCenter,
                DrawRectangle,
                DrawColour,
                //Rotation
                this.rotation + MathHelper.PiOver2,
                DrawCenter,
                1.0f,
                SpriteEffects.None,
                0f);

        }

        /// <summary>
        /// Used by possible extended classes to draw stuff beneath everything else.
        /// </summary>
        /// <param name="elapsedTime"></param>
        /// <param name="spriteBatch"></param>
        /// <param name="spriteFont"></param>
        public virtual void DrawBaseColour(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
        }

        #endregion

        #region Cycle Actions in or out
        public virtual bool Touch(Actor target)
        {
            return true;
        }

        public virtual bool ReceiveDamage(Turret sourceActor, float damageAmount)
        {
            // Fractional damage is truncated per hit, so repeated hits below 1 never add up.
            this.damageReceived += (int)damageAmount;
            this.hitPointsRemaining = this.actorAttr.actorStartHealth - this.damageReceived;

            // HealthBarThreshholds needs at least seven ascending entries; only reaching the
            // highest one allows death, and only once damage also reaches start health.
            if (damageReceived >= HealthBarThreshholds[6])
            {
                HealthBar.X = 6;
                if (damageReceived >= this.actorAttr.actorStartHealth)
                {
                    Die(sourceActor);
                    return true;
                }   
            }
            else if (damageReceived > HealthBarThreshholds[5])
            {
                HealthBar.X = 5;
                return true;
            }
            else if (damageReceived > HealthBarThreshholds[4])
            {
                HealthBar.X = 4;
                return true;
            }
            else if (damageReceived > HealthBarThreshholds[3])
            {
                HealthBar.X = 3;
                return true;
            }
            else if (damageReceived > HealthBarThreshholds[2])
            {
                HealthBar.X = 2;
                return true;
            }
            else if (damageReceived > HealthBarThreshholds[1])
            {
                HealthBar.X = 1;
                return true;
            }
            else if (damageReceived > HealthBarThreshholds[0])
            {
                HealthBar.X = 0;
                return true;
            }

            return true;
        }

        public virtual void DieWithoutReward(Turret sourceActor)
        {
        }

        public virtual void DieTreasure()
        {
        }

        public virtual void Die(Turret sourceActor)
        {
            // Guards against dying twice, which would clear grid squares and remove the actor from
            // its collections a second time.
            if (Dead == false)
            {
                Dead = true;

                if (emitterHandle != -1)
                {
                    // KillEmitter's return value is stored back, leaving the handle in whatever
                    // state the emitter manager reports.
                    emitterHandle = EmitterManager.KillEmitter(emitterHandle);
                }

                RemoveActorFromGameCollections();
                UpdateGridDeleteActorLocation(GameplayScreen.gameplayGrid);
                
            }
        }

        public virtual void Spawn(GameLogic gameLogic, GridCoord startPosition)
        {
            if (gameLogic == null)
            {
                throw new ArgumentNullException("gameLogic is null");
            }

            this.gameLogic = gameLogic;


            // Only a dead actor is placed; spawning a live one just rebinds gameLogic and leaves
            // position and grid untouched.
            if (Dead == true)
            {
                Dead = false;
                
                this.actorGridPosition = startPosition;
                // Grid position is fixed first so the pixel position and the grid marking both use
                // the new square.
                this.actorPositionTopLeft = actorGridPosition.ToPixels_ForSimpleSpriteBatch_Left();

                SpawnActorInGameCollections();
                UpdateGridWithActorLocation(GameplayScreen.gameplayGrid);
                
            }
        }

        private void SpawnActorInGhostCollections()
        {
            gameLogic.baseTowers.Add((BaseTower)this);
        }

        /// <summary>
        /// Used by many additional methods that extend Actor since it describes
        /// which collection is appropriate for an actor to live.
        /// </summary>
        public virtual void SpawnActorInGameCollections()
        { }

        /// <summary>
        /// Used by extended class such as enemy to delete themselves from their relevent list.
        /// This is distinct from the general rule that grid squares have anonymous occupants.
        /// If they have their own list, maintaining within the parent gameplay game logic is fine
        /// if the list is managed from within this respective method.
        /// </summary>
        public virtual void RemoveActorFromGameCollections()
        { }

        /// <summary>
        /// Starts the actor on an animation strip
        /// </summary>
        public void Animate(AnimationStripID animationStripID)
        {
            this.animationStripID = animationStripID;

            // Restarting progress lets a strip replay from its first frame even if the same strip
            // is already running.
            animationProgress = 0;
        }

        /// <summary>
        /// This void/function updates the 2D char array in the Level Grid Position,
        /// marking the squares the actor occupies with its symbol.
        /// </summary>
        /// <param name="gridToUpdate"></param>
        public virtual void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
            // The actor's grid position is its top-left square; larger edge sizes extend toward +X
            // and +Y.
            int x = actorGridPosition.X;
            int y = actorGridPosition.Y;

            if (edgeSize == 1)
            {
                gridToUpdate[x, y] = mazeSquareChar;
            }
          
            else if (edgeSize == 2)
            {
                // Walks the 2x2 block in a loop: (x,y), (x,y+1), (x+1,y+1), (x+1,y).
                gridToUpdate[x, y] = mazeSquareChar;
                ++y;
                gridToUpdate[x, y] = mazeSquareChar;
                ++x;
                gridToUpdate[x, y] = mazeSquareChar;
                --y;
                gridToUpdate[x, y] = mazeSquareChar;
            }
            
            else if (edgeSize == 3)
            {
                // Walks all nine squares of the 3x3 block in a snake path starting from the
                // top-left square.
                gridToUpdate[x, y] = mazeSquareChar;
                ++y;
                gridToUpdate[x, y] = mazeSquareChar;
                ++x;
                gridToUpdate[x, y] = mazeSquareChar;
                --y;
                gridToUpdate[x, y] = mazeSquareChar;
                ++x;
                gridToUpdate[x, y] = mazeSquareChar;
                ++y;
                gridToUpdate[x, y] = mazeSquareChar;
                ++y;
                gridToUpdate[x, y] = mazeSquareChar;
                --x;
                gridToUpdate[x, y] = mazeSquareChar;
                --x;
                gridToUpdate[x, y] = mazeSquareChar;
            }

            else
            {
                throw new ArgumentOutOfRangeException("Actor size is not right");
            }

        }

        public virtual void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {
            //See - UpdateGridWithActorLocation... 
            int x = actorGridPosition.X;
            int y = actorGridPosition.Y;

            // What is written back depends on the shared grouped square attribute, not on this
            // actor: base towers leave blank squares, turrets leave 'B', and anything else leaves
            // the grid unchanged.
            if (GameplayScreen.groupedSquareAttribute.containsABaseTower)
            {

                if (edgeSize == 1)
                {
                    gridToUpdate[x, y] = ' ';
                }
                else if (edgeSize == 2)
                {
                    gridToUpdate[x, y] = ' ';
                    ++y;
                    gridToUpdate[x, y] = ' ';
                    ++x;
                    gridToUpdate[x, y] = ' ';
                    --y;
                    gridToUpdate[x, y] = ' ';
                }
                else if (edgeSize == 3)
                {
                    gridToUpdate[x, y] = ' ';
                    ++y;
                    gridToUpdate[x, y] = ' ';
                    ++x;
                    gridToUpdate[x, y] = ' ';
                    --y;
                    gridToUpdate[x, y] = ' ';
                    ++x;
                    gridToUpdate[x, y] = ' ';
                    ++y;
                    gridToUpdate[x, y] = ' ';
                    ++y;
                    gridToUpdate[x, y] = ' ';
                    --x;
                    gridToUpdate[x, y] = ' ';
                    --x;
                    gridToUpdate[x, y] = ' ';

                }
                else
                {
                    throw new ArgumentOutOfRangeException("Actor size is not right");
                }
            }
            else if (GameplayScreen.groupedSquareAttribute.containsATurret)
            {

                if (edgeSize == 1)
                {
                    gridToUpdate[x, y] = 'B';
                }
              
           
                else if (edgeSize == 2)
                {
                    gridToUpdate[x, y] = 'B';
                    ++y;
                    gridToUpdate[x, y] = 'B';
                    ++x;
                    gridToUpdate[x, y] = 'B';
                    --y;
                    gridToUpdate[x, y] = 'B';
                }
      
            
                else if (edgeSize == 3)
                {
                    gridToUpdate[x, y] = 'B';
                    ++y;
                    gridToUpdate[x, y] = 'B';
                    ++x;
                    gridToUpdate[x, y] = 'B';
                    --y;
                    gridToUpdate[x, y] = 'B';
                    ++x;
                    gridToUpdate[x, y] = 'B';
                    ++y;
                    gridToUpdate[x, y] = 'B';
                    ++y;
                    gridToUpdate[x, y] = 'B';
                    --x;
                    gridToUpdate[x, y] = 'B';
                    --x;
                    gridToUpdate[x, y] = 'B';

                }

                else
                {
                    throw new ArgumentOutOfRangeException("Actor size is not right");
                }
            }


        }

        /// <summary>
        /// Turns from the current angle toward the point to face, by at most
        /// turnSpeed * elapsedTime. Static so other classes can use it to
        /// turn in the right direction.
        /// </summary>
        public static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed, float elapsedTime, ref float desiredAngle)
        {
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            desiredAngle = (float)Math.Atan2(y, x);

            // Wrapping first makes the actor turn the short way; turning from 3 to -3 radians is a
            // 0.28 radian step, not 6.
            float difference = WrapAngle(desiredAngle - currentAngle);

            //max amount can turn this rotation and keep updating that as well
            float maxTotalTurn = turnSpeed * elapsedTime;
            // Limits one frame's turn to turnSpeed times elapsedTime, so a MaxAngularSpeed of zero
            // never turns the actor.
            difference = MathHelper.Clamp(difference, -maxTotalTurn, maxTotalTurn);
            return WrapAngle(currentAngle + difference);
        }

        public static float WrapAngle(float radians)
        {
            // Loops rather than one step so angles several turns out of range still land in [-Pi,
            // Pi].
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }

        #endregion

      


    }


}
