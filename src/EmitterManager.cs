/*
 * Keeps a fixed pool of particle emitters, one group per effect type, and hands them out on
 * request. LoadContent builds one template emitter for each EmitterType, then clones each template
 * a set number of times into the static emitterList, with every slot inactive. Callers reserve a
 * slot with the static CreateEmitter, which returns the slot index as a handle or -1 when no slot
 * of that type is free, and can then pass that handle to MoveEmitter or KillEmitter. Each unpaused
 * Update runs UpdateEmitters, which fires active slots on a countdown until their trigger count is
 * spent and frees a slot once its particles are gone. Draw renders only active slots. Because the
 * pool is static, handles and the static methods work without an instance, but they only find
 * slots after LoadContent has run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using System.Diagnostics;

namespace HornSwaggerRTS
{
  /// <summary>
  /// The host game calls LoadContent, Update and Draw on this component, and the static members
  /// share the one pool whichever instance filled it.
  /// </summary>
  public class EmitterManager : DrawableGameComponent
  {
    /// <summary>
    /// Pool slots are a struct, so reading emitterList[i] yields a copy: every change is made on a
    /// local and then written back with emitterList[i] = data, or it is lost. The emitter field is
    /// a reference, so calls on it reach the pooled emitter even without a write-back.
    /// </summary>
    private struct EmitterData
    {
      /// <summary>
      /// CreateEmitter matches on this field to pick a slot; it is set once in LoadContent and
      /// never changes afterwards.
      /// </summary>
      public EmitterType emitterType; // Type of the emitter.
      public bool isActive; // Is this emitter being currently used?
      public Emitter emitter; // Actual emitter
      public Vector2 triggerPosition; // Position where the emitter fires
      public bool flipDirection; // If true, cone emitter keeps the given direction instead of turning it 180 degree
      /// <summary>
      /// CreateEmitter copies this into triggerCountRemaining every time it reuses the slot, so
      /// each use gets the full run.
      /// </summary>
      public int triggerCount; // Starting value only! Number of fire events to happen per creation call
      /// <summary>
      /// UpdateEmitters fires only while this is above zero; KillEmitter sets it to -1 to stop
      /// further firing.
      /// </summary>
      public int triggerCountRemaining; // Fire this many times more then stop
      /// <summary>
      /// Seconds. UpdateEmitters resets the countdown to this value after each fire; for example,
      /// BulletTrail's 40 fires at 0.05 s span roughly 2 seconds.
      /// </summary>
      public float triggerDelay; // Time between each fire event start only!
      /// <summary>
      /// Starts at 0, so the first UpdateEmitters pass after activation pushes it below zero and
      /// fires at once.
      /// </summary>
      public float triggerDelayRemaining; // Counts down time until next trigger
    }

    /// <summary>
    /// When true, CreateEmitter logs each request and the handle it returns through
    /// Logging.WriteLine.
    /// </summary>
    static bool emitterDebug = false;

    /// <summary>
    /// Each slot's index is the handle returned by CreateEmitter. LoadContent appends 101 slots
    /// across all types, so the list grows past its initial capacity of 64. Nothing in this class
    /// removes or reorders entries, which keeps handles pointing at the same slot, but a second
    /// LoadContent would append a second set.
    /// </summary>
    static List<EmitterData> emitterList = new List<EmitterData>(64);

    /// <summary>
    /// One template per effect. These are only cloned in LoadContent and are never updated or
    /// rendered themselves.
    /// </summary>
    Emitter emitterTemplate_ScoreChange;
    Emitter emitterTemplate_LivesChange;
    Emitter emitterTemplate_MoneyChange;
    Emitter emitterTemplate_EnemyAppear;
    Emitter emitterTemplate_EnemyDisappear;
    Emitter emitterTemplate_FreezeExplosion;
    Emitter emitterTemplate_BaffleExplosion;
    Emitter emitterTemplate_CannonTrail;
    Emitter emitterTemplate_BulletTrail;
    Emitter emitterTemplate_BulletExplosion;
    Emitter emitterTemplate_FrozenEnemy;
    Emitter emitterTemplate_BaffledEnemy;
    Emitter emitterTemplate_BallSparkles;
    Emitter emitterTemplate_BossDieLayer1;
    Emitter emitterTemplate_BossDieLayer2;
    Emitter emitterTemplate_EnemyDie;
    Emitter emitterTemplate_Treasure;
    Emitter emitterTemplate_Nightmare;
    /// <summary>
    /// Created in the constructor with root "Content". Clone textures and the renderer load through
    /// it, and UnloadContent releases everything it loaded.
    /// </summary>
    ContentManager contentManager;
    /// <summary>
    /// Draws every active slot's emitter; its content is loaded at the end of LoadContent.
    /// </summary>
    Renderer renderer;
    /// <summary>
    /// Fetched from the game's services in the constructor and handed to the renderer.
    /// </summary>
    GraphicsDeviceManager graphicsDeviceManager;
    /// <summary>
    /// Restarted and stopped around UpdateEmitters in Update, so it measures only that call.
    /// </summary>
    Stopwatch stopWatch;

    /// <summary>
    /// Frame time and total game time in seconds, refreshed at the top of each unpaused Update and
    /// passed to UpdateEmitters.
    /// </summary>
    float elapsedTime;
    float totalTime;

    /// <summary>
    /// Seeded from Environment.TickCount, so its sequence differs from run to run.
    /// </summary>
    static Random random = new Random(Environment.TickCount);

    /// <summary>
    /// The templates must exist before any cloning, so LoadContentXbox runs first. Every block then
    /// repeats one pattern for its type: fill in a slot, clone the template, set the texture asset
    /// name, load content and initialize, then append. Each loop count is the most effects of that
    /// type that can run at once; beyond it, CreateEmitter returns -1.
    /// </summary>
    protected override void LoadContent()
    {
      // Without this call every template field stays null and the first CloneEmitter would throw
      // NullReferenceException.
      LoadContentXbox();

      // Create a bunch of instance emitters
      for (int i = 0; i < 1; i++)
      {
        // One ScoreChange slot only, so a second request made while it is still active gets -1.
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.ScoreChange;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        // Cloning gives each slot its own emitter and particles, so slots of one type run
        // independently.
        newEmitterData.emitter = emitterTemplate_ScoreChange.CloneEmitter();
        // Overrides whatever texture name the template carries, so template values such as "" or
        // @"Content\smoke" never reach a pooled clone.
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        // Loads the texture named on the line above through this component's ContentManager, so
        // the name must be set first; Initialize then readies the clone for use.
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Two LivesChange slots, each firing once with no flip.
      for (int i = 0; i < 2; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.LivesChange;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_LivesChange.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Four MoneyChange slots, each firing once.
      for (int i = 0; i < 4; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.MoneyChange;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_MoneyChange.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Six EnemyAppear slots; this is the only type given the smoke texture instead of
      // FlowerBurst.
      for (int i = 0; i < 6; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.EnemyAppear;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_EnemyAppear.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//smoke";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Three EnemyDisappear slots, each a single burst.
      for (int i = 0; i < 3; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.EnemyDisappear;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_EnemyDisappear.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Three FreezeExplosion slots; the template is a plain Emitter, so the direction logic in
      // CreateEmitter never applies to them.
      for (int i = 0; i < 3; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.FreezeExplosion;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_FreezeExplosion.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Three BaffleExplosion slots, each a single burst.
      for (int i = 0; i < 3; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BaffleExplosion;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BaffleExplosion.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }

      // flipDirection is left at its default false here, so CreateEmitter turns the cone 180
      // degrees from the direction given. Twenty fires with a 0.03 s delay give a short, dense
      // stream.
      for (int i = 0; i < 4; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.CannonTrail;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.triggerCount = 20;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.03f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_CannonTrail.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Twenty-four slots, the largest group. Forty single-particle fires at 0.05 s keep a trail
      // going for about 2 seconds unless KillEmitter stops it sooner.
      for (int i = 0; i < 24; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BulletTrail;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.triggerCount = 40;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.05f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BulletTrail.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // flipDirection true means the cone keeps the direction passed to CreateEmitter instead of
      // turning it 180 degrees.
      for (int i = 0; i < 10; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BulletExplosion;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BulletExplosion.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Twenty fires every 0.5 s keep a slot busy for about 10 seconds, plus the 2-second particle
      // lifetime, unless KillEmitter ends it.
      for (int i = 0; i < 10; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.FrozenEnemy;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 20;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_FrozenEnemy.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Same timing as FrozenEnemy: about 10 seconds of firing unless killed early.
      for (int i = 0; i < 10; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BaffledEnemy;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = false;
        newEmitterData.triggerCount = 20;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BaffledEnemy.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // flipDirection is read only for ConeEmitter slots, so setting it on this CircleEmitter
      // type, as on the later circle types, changes nothing.
      for (int i = 0; i < 3; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BallSparkles;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BallSparkles.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // BossDieLayer1 and BossDieLayer2 are separate types with their own pools, so each layer
      // needs its own CreateEmitter call.
      for (int i = 0; i < 2; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BossDieLayer1;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BossDieLayer1.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Two slots for the second boss layer, each a single burst.
      for (int i = 0; i < 2; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.BossDieLayer2;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_BossDieLayer2.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Ten EnemyDie slots, each a single burst.
      for (int i = 0; i < 10; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.EnemyDie;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_EnemyDie.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }
      // Three Treasure slots, each a single burst.
      for (int i = 0; i < 3; i++) 
      {
        EmitterData newEmitterData = new EmitterData(); 
        newEmitterData.emitterType = EmitterType.Treasure;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        newEmitterData.triggerCount = 1;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.5f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_Treasure.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }

      // A single slot: while it runs, every further Nightmare request returns -1.
      for (int i = 0; i < 1; i++)
      {
        EmitterData newEmitterData = new EmitterData();
        newEmitterData.emitterType = EmitterType.Nightmare;
        newEmitterData.isActive = false;
        newEmitterData.triggerPosition = Vector2.Zero;
        newEmitterData.flipDirection = true;
        // 6000 fires at 0.1 s apart last at least 600 seconds, so in practice this slot is freed
        // only after KillEmitter or DeactivateAllEmitters.
        newEmitterData.triggerCount = 6000;
        newEmitterData.triggerCountRemaining = newEmitterData.triggerCount;
        newEmitterData.triggerDelay = 0.1f;
        newEmitterData.triggerDelayRemaining = 0;
        newEmitterData.emitter = emitterTemplate_Nightmare.CloneEmitter();
        newEmitterData.emitter.ParticleTextureAssetName = "Emitters//FlowerBurst";
        newEmitterData.emitter.LoadContent(contentManager);
        newEmitterData.emitter.Initialize();
        emitterList.Add(newEmitterData);
      }

      // Loaded after the pool is built; Draw needs it before rendering any slot.
      renderer.LoadContent(contentManager);
      base.LoadContent();
    }

    /// <summary>
    /// Builds every template in code with object initializers instead of loading assets. Budget
    /// caps the particles an emitter holds, ReleaseQuantity is how many each Trigger releases, and
    /// Term is particle lifetime in seconds. Colours are written as byte/255f to give 0–1 channel
    /// values, and a VariableFloat pairs an Anchor value with a Variation. Each template's
    /// ParticleTextureAssetName is replaced in LoadContent for every clone.
    /// </summary>
    private void LoadContentXbox()
    {
      #region Score change         
      // Budget 100 with 40 per trigger leaves room for two bursts alive at once within the
      // one-second Term.
      emitterTemplate_ScoreChange = new CircleEmitter()
      {
          Budget = 100,

          ReleaseQuantity = 40,
          ReleaseColour = new Vector3(1, 0.0f, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0,
              Variation = 0            
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.1f
          },          
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 20,
              Variation = 0.1f
          },
          Term = 1,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      // Opacity goes from fully visible to invisible across each particle's
                      // lifetime.
                      Initial = 1,
                      Ultimate = 0,
                  }
              ,
              new RandomColourModifier()
              {
                  Colour = new Vector3(0, 128 / 255f, 0),
                  Variation = 0.5f
              }},
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = false,
          Radius = 20
      };

      #endregion
      #region Lives change         
      // The RadialGravityModifier position is fixed in the template rather than taken from the
      // trigger position, so every clone pulls toward the same point wherever it fires.
      emitterTemplate_LivesChange = new CircleEmitter()
      {
          Budget = 80,

          ReleaseQuantity = 80,
          ReleaseColour = new Vector3(1, 0.0f, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = -30,
              Variation = 0
          },
          Term = 1,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      // The opacity fade runs alongside the gravity pull, while ColorModifier
                      // shifts each particle from red to white.
                      Initial = 1,
                      Ultimate = 0,
                  }
              ,
              new RadialGravityModifier()
              {
                  Position = new Vector2(810, 80),
                  Radius = 250,
                  Strength = 500
              }
              ,
              new ColorModifier
              {
                  InitialColour = new Vector3(1, 0.0f/ 255, 0),
                  UltimateColour = new Vector3(1, 1, 1),
              }},
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = true,
          Radius = 30
      };

      #endregion
      #region Money change         
      // Like ScoreChange but with a blue random tint, a smaller radius and a quantity equal to the
      // budget of 80.
      emitterTemplate_MoneyChange = new CircleEmitter()
      {
          Budget = 80,

          ReleaseQuantity = 80,
          ReleaseColour = new Vector3(1, 0.0f, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.1f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 30,
              Variation = 0.1f
          },
          Term = 1,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0,
                  }
              ,
              new RandomColourModifier()
                  {
                      Colour = new Vector3(0, 0, 128 / 255f),
                      Variation = 0.25f
                  }},
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = false,
          Radius = 15
      };

      #endregion
      #region Enemy appear         
      // The only template with rotation: ReleaseRotation 3±2 plus RotationModifier, while
      // ScaleModifier grows particles from 8 to 32 over the 0.7-second Term.
      emitterTemplate_EnemyAppear = new CircleEmitter()
      {
          Budget = 20,

          ReleaseQuantity = 20,
          ReleaseColour = new Vector3(128 / 255f, 128 / 255f, 128 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 3,
              Variation = 2
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 8,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 10,
              Variation = 0.2f
          },
          Term = 0.7f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      // Starts at 0.4 opacity, so the smoke is faint from the outset.
                      Initial = 0.4f,
                      Ultimate = 0,
                  }
              ,
              new ScaleModifier()
              {
                  InitialScale = 8,
                  UltimateScale = 32,
              }
              ,
             new RotationModifier()
              {
                  RotationRate = 1
              }             
              
              },
          ParticleTextureAssetName = @"Content\smoke",
          Ring = true,
          Radiate = true,
          Radius = 5
      };

      #endregion
      #region Enemy disappear         
      // ColorModifier comes before OpacityModifier in the collection, so colour and fade both
      // apply over the half-second Term.
      emitterTemplate_EnemyDisappear = new CircleEmitter()
      {
          Budget = 100,

          ReleaseQuantity = 100,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.2f,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 20,
              Variation = 0.5f
          },
          Term = 0.5f,

          Modifiers = new ModifierCollection
              {
                    new ColorModifier
              {
                  // Starts at the same crimson as ReleaseColour and ends at yellow.
                  InitialColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
                  UltimateColour = new Vector3(1, 1, 0),
              },
                  new OpacityModifier()
                  {
                      Initial = 0.9f,
                      Ultimate = 0.05f,
                  }
              ,
             
              
              },
          ParticleTextureAssetName = @"Content\FlowerBurst",
          Ring = true,
          Radiate = true,
          Radius = 10
      };

      #endregion
      #region Freeeze explosion         
      // A base Emitter with no shape properties, unlike the circle, cone and rectangle templates.
      emitterTemplate_FreezeExplosion = new Emitter()
      {
          Budget = 60,

          ReleaseQuantity = 25,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.2f,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.7f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 40,
              Variation = 0.5f
          },
          Term = 1,

          Modifiers = new ModifierCollection
              {
                  new ColorModifier
              {
                  // Fades from a deep blue (192/255 ≈ 0.75 in the blue channel) to white.
                  InitialColour = new Vector3(0, 0, 192 / 255f),
                  UltimateColour = new Vector3(1, 1, 1),
              },
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0,
                  }
              ,
             
              
              },
          ParticleTextureAssetName = ""
      };

      #endregion
      #region Baffle explosion         
      // Negative ReleaseSpeed of -30 with Radiate false on a ring of radius 20, given a green
      // random tint.
      emitterTemplate_BaffleExplosion = new CircleEmitter()
      {
          Budget = 60,

          ReleaseQuantity = 25,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.2f,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 40,
              Variation = 0.1f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = -30,
              Variation = 0.2f
          },
          Term = 1,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0,
                  }
              ,
              new RandomColourModifier()
              {
                  Colour = new Vector3(0, 192 / 255f, 0),
                  Variation = 0.5f
              }},
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = false,
          Radius = 20
      };

      #endregion
      #region Cannon trail         
      // Direction 0 is only a starting value: CreateEmitter sets Direction on every activation.
      // ConeAngle is in radians, so 0.5 is about 28.6 degrees.
      emitterTemplate_CannonTrail = new ConeEmitter()
      {
          Budget = 20,          

          ReleaseQuantity = 3,          
          ReleaseColour = new Vector3(192 / 255f, 0, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 35,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 60,
              Variation = 0.5f
          },
          Term = 0.6f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0,
                  }
                  ,
                  new RandomColourModifier()
                  {
                    Colour = new Vector3(128 / 255f, 0, 0),
                    Variation =  0.5f
                  }
              },
          ParticleTextureAssetName = "",
          Direction = 0,
          ConeAngle = 0.5f
      };

      #endregion
      #region bullet trail          
      // One particle per trigger, so the 40 timed fires in the pool setup produce the trail;
      // Anchor -0 equals 0.
      emitterTemplate_BulletTrail = new ConeEmitter()
      {
          Budget = 20,

          ReleaseQuantity = 1,
          ReleaseColour = new Vector3(192 / 255f, 192 / 255f, 192 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = -0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 25,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 40f,
              Variation = 0.4f
          },
          Term = 0.6f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0,
                  }
                  },
          ParticleTextureAssetName = "",
          Direction = 0,
          ConeAngle = 0.5f
      };

      #endregion
      #region bullet explosion         
      // ConeAngle converts 40 degrees to radians: 40 × π / 180 ≈ 0.698. This template's texture
      // name matches the one LoadContent assigns anyway.
      emitterTemplate_BulletExplosion = new ConeEmitter()
      {
          Budget = 10,

          ReleaseQuantity = 10,
          ReleaseColour = new Vector3(192 / 255f, 64 / 255f, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 60,
              Variation = 0.8f
          },
          Term = 0.8f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 0.9f,
                      Ultimate = 0,
                  }
                  },
          ParticleTextureAssetName = "Emitters//FlowerBurst",
          Direction = 0,
          ConeAngle = 40 * (float)Math.PI / 180
      };

      #endregion
      #region frozen enemy         
      // A Term of 2 seconds against fires 0.5 s apart means several bursts overlap while the slot
      // is active.
      emitterTemplate_FrozenEnemy = new CircleEmitter()
      {
          Budget = 50,

          ReleaseQuantity = 20,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.7f,
              Variation = 0.1f
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 20,
              Variation = 0.3f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 6,
              Variation = 0.5f
          },
          Term = 2,

          Modifiers = new ModifierCollection
              {
                   new RandomColourModifier()
                  {
                    // A pale blue tint with low variation.
                    Colour = new Vector3(128 / 255f, 128 / 255f, 1),
                    Variation =  0.1f
                  },
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0.2f,
                  }
              },
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = true,
          Radius = 12
      };

      #endregion
      #region Baffled enemy         
      // Half the release quantity and a slower speed than FrozenEnemy, on the same 2-second Term.
      emitterTemplate_BaffledEnemy = new CircleEmitter()
      {
          Budget = 50,

          ReleaseQuantity = 10,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.7f,
              Variation = 0.1f
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 20,
              Variation = 0.3f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 2,
              Variation = 0.1f
          },
          Term = 2,

          Modifiers = new ModifierCollection
              {
                   new RandomColourModifier()
                  {
                    // A green tint with wider variation than FrozenEnemy's blue.
                    Colour = new Vector3(0, 128 / 255f, 0),
                    Variation =  0.4f
                  },
                  new OpacityModifier()
                  {
                      Initial = 1,
                      Ultimate = 0.2f,
                  }
              },
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = true,
          Radius = 10
      };

      #endregion
      #region ball sparkles         
      // Ring is false here, unlike most circle templates, and Term 3 is the longest particle life
      // of the single-burst effects.
      emitterTemplate_BallSparkles = new CircleEmitter()
      {
          Budget = 60,

          ReleaseQuantity = 60,
          ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 0.2f,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 20,
              Variation = 0.5f
          },
          Term = 3,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      Initial = 0.9f,
                      Ultimate = 0.1f,
                  },
               new RandomColourModifier()
                  {
                    Colour = new Vector3(192 / 255f, 0, 0),
                    Variation =  0.4f
                  }
              
              },
          ParticleTextureAssetName = "",
          Ring = false,
          Radiate = true,
          Radius = 20
      };

      #endregion
      #region boss die layer1         
      // The first boss layer: 40 particles released at speed 50±0.7 from a ring of radius 5.
      emitterTemplate_BossDieLayer1 = new CircleEmitter()
      {
          Budget = 40,

          ReleaseQuantity = 40,
          ReleaseColour = new Vector3(192 / 255f, 0, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 40,
              Variation = 0.5f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = 50,
              Variation = 0.7f
          },
          Term = 1.5f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      // A red tint with the widest variation of the templates, 0.7.
                      Initial = 1,
                      Ultimate = 0,
                  },
                   new RandomColourModifier()
                  {
                    Colour = new Vector3(1, 0, 0),
                    Variation = 0.7f
                  }
              },
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = false,
          Radius = 5
      };

      #endregion
      #region boss die layer2         
      // The second boss layer uses negative speed on a larger ring (radius 30) with Radiate true,
      // unlike layer 1.
      emitterTemplate_BossDieLayer2 = new CircleEmitter()
      {
          Budget = 50,

          ReleaseQuantity = 50,
          ReleaseColour = new Vector3(192 / 255f, 0, 0),
          ReleaseOpacity = new ProjectMercury.VariableFloat()
          {
              Anchor = 1,
              Variation = 0
          },
          ReleaseRotation = new ProjectMercury.VariableFloat
          {
              Anchor = 0,
              Variation = 0
          },
          ReleaseScale = new ProjectMercury.VariableFloat
          {
              Anchor = 32,
              Variation = 0.4f
          },
          ReleaseSpeed = new ProjectMercury.VariableFloat()
          {
              Anchor = -45,
              Variation = 0.6f
          },
          Term = 1.5f,

          Modifiers = new ModifierCollection
              {
                  new OpacityModifier()
                  {
                      // Particles shift from blue to red over the 1.5-second Term while fading.
                      Initial = 1,
                      Ultimate = 0,
                  },
                  new ColorModifier
                  {
                      InitialColour = new Vector3(0, 0, 1),
                          UltimateColour = new Vector3(1, 0, 0),
                  }
              },
          ParticleTextureAssetName = "",
          Ring = true,
          Radiate = true,
          Radius = 30
      };

      #endregion
      #region enemy die         
      // A single 20-particle burst; ReleaseQuantity equals Budget.
      emitterTemplate_EnemyDie = new CircleEmitter()
      {
      
      Budget = 20,
      ReleaseQuantity = 20,
      ReleaseColour = new Vector3(192 / 255f, 0, 0),
      ReleaseOpacity = new ProjectMercury.VariableFloat()
      {
      Anchor = 1,
      Variation = 0
      },
      ReleaseRotation = new ProjectMercury.VariableFloat
          {
          Anchor = 0,
      Variation = 0
      },
      ReleaseScale = new ProjectMercury.VariableFloat
      {
      Anchor = 32,
      Variation = 0.5f
      },
  ReleaseSpeed = new ProjectMercury.VariableFloat()
      {
      Anchor = 20,
  Variation = .6f
      },
      Term = 1,
      
      Modifiers = new ModifierCollection
      {
      new OpacityModifier()
  {
  // Opacity runs from 0.8 down to 0.1 instead of reaching 0.
  Initial = 0.8f,
  Ultimate = 0.1f,
  },
  new RandomColourModifier()
  {
      Colour = new Vector3(192 / 255f, 0, 0),
  Variation =  0.5f
  }
  
  },
  ParticleTextureAssetName = "",
  Ring = false,
  Radiate = true,
      Radius = 15
  };

  #endregion
  #region treasure         
  // Wide scale and speed variations (1.2 and 1.5) on a 2.5-second Term, with Ring and Radiate both
  // false.
  emitterTemplate_Treasure = new CircleEmitter()
  {
  Budget = 100,
  
  ReleaseQuantity = 120,
  ReleaseColour = new Vector3(1, 1, 0),
      ReleaseOpacity = new ProjectMercury.VariableFloat()
      {
      Anchor = 0.2f,
  Variation = 0
  },
  ReleaseRotation = new ProjectMercury.VariableFloat
  {
  Anchor = 0,
      Variation = 0
  },
  ReleaseScale = new ProjectMercury.VariableFloat
  {
      Anchor = 24,
  Variation = 1.2f
  },
  ReleaseSpeed = new ProjectMercury.VariableFloat()
  {
  Anchor = 32,
  Variation = 1.5f
  },
  Term = 2.5f,
  
  Modifiers = new ModifierCollection
  {
  new OpacityModifier()
  {
      // Fades out while ColorModifier moves from dark yellow toward pale yellow.
      Initial = 1,
  Ultimate = 0,
  },
  new ColorModifier
 {
  InitialColour = new Vector3(192 / 255f, 192 / 255f, 0),
            UltimateColour = new Vector3(1, 1, 192 / 255f),
    }
  },
      ParticleTextureAssetName = "FlowerBurst",
  Ring = false,
      Radiate = false,
  Radius = 40

};

#endregion
#region nightmare         
// A RectEmitter 370 by 25. At 110 particles per release every 0.1 s with a one-second Term, about
// ten releases, roughly 1100 particles, are alive at once, within the 2000 budget.
emitterTemplate_Nightmare = new RectEmitter()
      {
      Budget = 2000,

      ReleaseQuantity = 110,
      ReleaseColour = new Vector3(220 / 255f, 20 / 255f, 60 / 255f),
      ReleaseOpacity = new ProjectMercury.VariableFloat()
      {
      Anchor = 0.2f,
      Variation = 0
      },
      ReleaseRotation = new ProjectMercury.VariableFloat
          {
          Anchor = 0,
      Variation = 0
      },
      ReleaseScale = new ProjectMercury.VariableFloat
      {
      Anchor = 26,
      Variation = 1f
      },
  ReleaseSpeed = new ProjectMercury.VariableFloat()
      {
      Anchor = 50,
  Variation = 1f
      },
      Term = 1,
      
      Modifiers = new ModifierCollection
      {
      new OpacityModifier()
  {
  // Opacity starts at 0.8 and fades to 0, with a dark red tint of low variation.
  Initial = 0.8f,
  Ultimate = 0,
  },
  new RandomColourModifier()
  {
      Colour = new Vector3(192 / 255f, 0, 0),
  Variation =  0.1f
  }
  
  },
  ParticleTextureAssetName = "FlowerBurst",
      Width = 370,
  Height = 25,
      Frame=false
  
  };
  
  #endregion
 }

  /// <summary>
  /// Fills the same template fields as LoadContentXbox, but from content assets under Emitters, so
  /// either one can precede the cloning in LoadContent.
  /// </summary>
  private void LoadContentWindows()
  {
      // Asset paths resolve under the "Content" root set in the constructor, and assets loaded
      // here are released by UnloadContent.
      emitterTemplate_ScoreChange = contentManager.Load<Emitter>(@"Emitters//score_change");
      emitterTemplate_LivesChange = contentManager.Load<Emitter>(@"Emitters//lives_change");
      emitterTemplate_MoneyChange = contentManager.Load<Emitter>(@"Emitters//money_change");
      emitterTemplate_EnemyAppear = contentManager.Load<Emitter>(@"Emitters//enemy_appear");
      emitterTemplate_EnemyDisappear = contentManager.Load<Emitter>(@"Emitters//enemy_disappear");
      emitterTemplate_FreezeExplosion = contentManager.Load<Emitter>(@"Emitters//freeze_explosion");
      emitterTemplate_BaffleExplosion = contentManager.Load<Emitter>(@"Emitters//baffle_explosion");
      emitterTemplate_CannonTrail = contentManager.Load<Emitter>(@"Emitters//cannon_trail");
      emitterTemplate_BulletTrail = contentManager.Load<Emitter>(@"Emitters//bullet_trail");
      emitterTemplate_BulletExplosion = contentManager.Load<Emitter>(@"Emitters//bullet_explosion");
      emitterTemplate_FrozenEnemy = contentManager.Load<Emitter>(@"Emitters//frozen_enemy");
      emitterTemplate_BaffledEnemy = contentManager.Load<Emitter>(@"Emitters//baffled_enemy");
      emitterTemplate_BallSparkles = contentManager.Load<Emitter>(@"Emitters//ball_sparkles");
      emitterTemplate_BossDieLayer1 = contentManager.Load<Emitter>(@"Emitters//boss_die_layer1");
      emitterTemplate_BossDieLayer2 = contentManager.Load<Emitter>(@"Emitters//boss_die_layer2");
      emitterTemplate_EnemyDie = contentManager.Load<Emitter>(@"Emitters//enemy_die");
      emitterTemplate_Treasure = contentManager.Load<Emitter>(@"Emitters//treasure"); 
      emitterTemplate_Nightmare = contentManager.Load<Emitter>(@"Emitters//nightmare");
  }

  /// <summary>
  /// Releases every asset loaded through this ContentManager, including the clone textures and the
  /// renderer's content. The static pool keeps its emitters; only the loaded content is released.
  /// </summary>
  protected override void UnloadContent()
  {      
    contentManager.Unload();
    
    base.UnloadContent();
  }

  /// <summary>
  /// Only builds objects here; content is loaded later in LoadContent.
  /// </summary>
  public EmitterManager(Game game)
    : base(game)
  {
    // A private ContentManager rather than the game's shared one, so UnloadContent releases only
    // this component's assets.
    this.contentManager = new ContentManager(game.Services);      
    this.contentManager.RootDirectory = "Content";
    stopWatch = new Stopwatch();
    // The service is registered as IGraphicsDeviceManager and cast to the concrete class; a
    // different implementation would make this cast throw InvalidCastException.
    graphicsDeviceManager = (GraphicsDeviceManager)game.Services.GetService(
      typeof(IGraphicsDeviceManager));

    // Additive blending makes overlapping particles brighten each other.
    this.renderer = new PointSpriteRenderer()
    {
      GraphicsDeviceService = graphicsDeviceManager,
      BlendMode = BlendState.Additive,
    };
  }

  /// <summary>
  /// The base DrawableGameComponent.Initialize calls LoadContent, which is where the pool is built.
  /// </summary>
  public override void Initialize()
  {
    base.Initialize();
  }

  /// <summary>
  /// Per frame: skip everything while paused, otherwise record times and advance all emitters.
  /// </summary>
  public override void Update(GameTime gameTime)
  {
    // While paused, emitters are not updated, so particles freeze and trigger countdowns stop;
    // Draw still runs, so the frozen effects stay on screen.
    if (GameplayScreen.GamePaused) {
      base.Update(gameTime);

      return;
    }

    // Both values are narrowed to float for the emitter API.
    elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
    totalTime = (float)gameTime.TotalGameTime.TotalSeconds;

    // Reset stops and zeroes the watch, so the second Start times only the UpdateEmitters call
    // below.
    stopWatch.Start();
    stopWatch.Reset();
    stopWatch.Start();

    UpdateEmitters(elapsedTime, totalTime);

    stopWatch.Stop();

    base.Update(gameTime);
  }

  /// <summary>
  /// Only active slots are drawn, so particles left in a slot freed by DeactivateAllEmitters
  /// disappear from view at once.
  /// </summary>
  public override void Draw(GameTime gameTime)
  {
    // Draw all active emitters
    for (int i = 0; i < emitterList.Count; i++)
    {
      // Reading emitterList[i] copies the struct, but the emitter inside is a reference, so the
      // pooled emitter itself is rendered.
      if(emitterList[i].isActive == true)
        renderer.RenderEmitter(emitterList[i].emitter);
    }

    base.Draw(gameTime);
  }

  // Deactivates all emitters until they are available again
  public static void DeactivateAllEmitters()
  {
    // Only isActive is cleared; counters are left as they are, since CreateEmitter resets them on
    // reuse. Handles held by callers are not invalidated, so the same index can later be given to
    // another caller.
    for (int i = 0; i < emitterList.Count; i++)
    {
      if (emitterList[i].isActive == true)
      {
        // Copy, change, write back, as every struct change to the pool requires.
        EmitterData emitterData = emitterList[i];
        emitterData.isActive = false;
        emitterList[i] = emitterData;
      }
    }
  }

  /// <summary>
  /// A linear scan reserves the first inactive slot of the requested type and returns its index, or
  /// -1 if the type's pool is full or LoadContent has not yet run. For cone emitters direction must
  /// have a value: casting a null float? to float throws InvalidOperationException.
  /// </summary>
  public static int CreateEmitter(EmitterType emitterType, Vector2 origin, float? direction = null)
  {
    if (emitterDebug)
    {
      Logging.WriteLine("CreateEmitter request made: type {0}, origin {1}, direction {2}",
          emitterType.ToString(),
          origin.ToString(),
          direction.ToString());
    }
    // Stays -1 if no matching free slot is found.
    int resultHandle = -1;
    for (int i = 0; i < emitterList.Count; i++)
    {
      // Both conditions must hold; an active slot of the right type is never taken over.
      if (emitterList[i].emitterType == emitterType
        && emitterList[i].isActive == false)
      {
        EmitterData emitterData = emitterList[i];
        emitterData.isActive = true;
        emitterData.triggerPosition = origin;
        // Restoring the full count and zeroing the delay makes a reused slot fire on the next
        // update with a complete run.
        emitterData.triggerCountRemaining = emitterData.triggerCount;
        emitterData.triggerDelayRemaining = 0;
        // Flip 180 degree if need to
        if (emitterData.emitter is ConeEmitter)
        {
          // Setting Direction changes the pooled emitter object directly, so no write-back is
          // needed for it.
          ConeEmitter cannonEmitter = (ConeEmitter)emitterData.emitter;
          // The cone is first turned half a turn. For example, a direction of 0 gives π, pointing
          // the opposite way.
          float newDirection = (float)direction + (float)Math.PI;
          // Flipped types subtract π again and end up at the original direction, so
          // BulletExplosion fires along the given direction while both trail types point behind
          // it.
          if (emitterData.flipDirection == true)
            newDirection -= (float)Math.PI;

          cannonEmitter.Direction = newDirection;
        }
          
        // Writes back isActive, position and counters, which live in the struct copy.
        emitterList[i] = emitterData;
        resultHandle = i;
        // Only one slot is reserved per call.
        break;
      }
    }
    if (emitterDebug)
    {
      Logging.WriteLine("CreateEmitter response: handle {0}", resultHandle.ToString());
    }
    // Callers must check for -1; MoveEmitter and KillEmitter accept it and do nothing.
    return resultHandle;
  }

  /// <summary>
  /// Changes the position later triggers use. The slot's isActive is not checked.
  /// </summary>
  public static void MoveEmitter(int emitterHandle, Vector2 newPosition)
  {
    // A failed CreateEmitter result can be passed straight in; any other index outside the list
    // makes the List indexer throw ArgumentOutOfRangeException.
    if (emitterHandle == -1) return;

    // Copy, change, write back, because the slot is a struct.
    EmitterData emitterData = emitterList[emitterHandle];
    emitterData.triggerPosition = newPosition;
    emitterList[emitterHandle] = emitterData;
  }

  /// <summary>
  /// Stops a slot firing without removing it: the slot stays active until its particles expire,
  /// then UpdateEmitters frees it.
  /// </summary>
  public static int KillEmitter(int emitterHandle)
  {
    // Ignores the "no slot" handle; other out-of-range handles throw from the List indexer.
    if (emitterHandle == -1) return -1;

    EmitterData emitterData = emitterList[emitterHandle];
    // A remaining count of -1 fails the above-zero check in UpdateEmitters, so no further triggers
    // happen and the slot drains.
    emitterData.triggerCountRemaining = -1;
    emitterData.triggerDelayRemaining = -1;
    emitterList[emitterHandle] = emitterData;

    // Always -1, so callers can write handle = KillEmitter(handle) and be left holding the "no
    // slot" value.
    return -1;
  }

  /// <summary>
  /// Runs a timer per slot: active slots count down their delay, fire when it drops below zero, and
  /// are freed once their count is spent and no particles remain.
  /// </summary>
  private void UpdateEmitters(float elapsedTime, float totalTime)
  {
    
    for (int i = 0; i < emitterList.Count; i++)
    {
      // Every emitter is updated, active or not, so particles in a slot freed by
      // DeactivateAllEmitters still age and expire.
      emitterList[i].emitter.Update(totalTime, elapsedTime);
      EmitterData emitterData = emitterList[i];
      if (emitterData.isActive)
      {
        // Subtracting before the check means a freshly reset slot with delay 0 fires on this very
        // pass.
        emitterData.triggerDelayRemaining -= elapsedTime;

        // Above zero means fires remain; KillEmitter's -1 and a spent count of 0 both go to the
        // free-slot check instead.
        if (emitterData.triggerCountRemaining > 0)
        {
          // Strictly below zero, so a delay that lands exactly on 0 waits one more frame.
          if (emitterData.triggerDelayRemaining < 0)
          {
            emitterData.emitter.Trigger(emitterData.triggerPosition);
            emitterData.triggerCountRemaining--;
            // The countdown is reset rather than having the overshoot carried over, so intervals
            // run long. With delay 0.03 s at 60 updates per second (≈0.0167 s each), the countdown
            // goes 0.03 → 0.0133 → -0.0033 and fires every 2 frames, about 0.033 s.
            emitterData.triggerDelayRemaining = emitterData.triggerDelay;
          }
        }
        else if (emitterData.emitter.ActiveParticlesCount == 0)
        {
            // Freed only after the last fire and after every particle has expired, so a one-shot
            // effect such as ScoreChange holds its slot for about its one-second Term.
            emitterData.isActive = false;
        }
        // Writes back the countdown, count and possibly cleared isActive.
        emitterList[i] = emitterData;
      }
    }
  }

}
}
