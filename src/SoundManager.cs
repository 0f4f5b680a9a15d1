/*
 * Loads all of the game's audio once and exposes static methods that play sound effects by SoundID
 * and control background music through MediaPlayer. Each effect is played as its own
 * SoundEffectInstance and put in a shared queue. Update drops finished instances from the front of
 * that queue and, when it has stayed empty for more than ten seconds, plays a random ambient clip.
 * Music starts through PlayMusic, PlayIntro or PlayAmbientIfNothingPlaying, and StopMusic begins a
 * fade that Update advances each frame. Because the state is static, PlaySound needs Initialize to
 * have created the queue and LoadContent to have filled the effect fields first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A game component whose instance drives the per-frame queue cleanup, fading and ambient
    /// timing, while all audio data and play methods are static and reachable without a reference
    /// to it.
    /// </summary>
    public class SoundManager : DrawableGameComponent
    {

        #region Fields
        // Shared random number generator.

        static Random random = new Random((int)Environment.TickCount);

        // Content manager to get all sound effects and background music from the content folder
        ContentManager content;

        /// <summary>
        /// Played only through their own SoundIDs, at half volume for the seawash and three
        /// quarters for the seagull.
        /// </summary>
        static SoundEffect ambient_seawash_01;
        static SoundEffect ambient_seagull_01;

        /// <summary>
        /// Holds ten ambient clips. SoundID.ambientRandom draws from this list, both on request and
        /// when Update plays filler noise after ten quiet seconds.
        /// </summary>
        static List <SoundEffect> ambientMix;
        static SoundEffect ambient_mix_01_terns;
        static SoundEffect ambient_mix_02_larks;
        static SoundEffect ambient_mix_03_waves;
        static SoundEffect ambient_mix_04_gulls;
        static SoundEffect ambient_mix_05_bubbles;

        /// <summary>
        /// Each of these single effects maps to exactly one case in PlaySound, so adding one means
        /// adding a field, a load in LoadContent and a case.
        /// </summary>
        static SoundEffect blade_01;
        static SoundEffect blocked_01;
        static SoundEffect build_01;
        static SoundEffect cannon_01;
        static SoundEffect explosion_01;
        static SoundEffect explosion_02;
        static SoundEffect explosion_03;
        static SoundEffect fire_01;
        static SoundEffect fire_02;
        static SoundEffect fire_03;
        static SoundEffect fire_04;
        static SoundEffect fire_05;
        static SoundEffect level_complete;
        static SoundEffect level_failed;
        static SoundEffect magic_01;
        static SoundEffect menu_cursor_01;
        static SoundEffect menu_select_01;
        static SoundEffect menu_select_02;
        static SoundEffect menu_value_01;
        static SoundEffect menu_click_01;
        static SoundEffect money_01;
        static SoundEffect money_02_sell_limited;
        static SoundEffect money_03_sell_quick;
        static SoundEffect spawn_01;
        static SoundEffect target_01;
        static SoundEffect treasure;
        /// <summary>
        /// Variant lists: one SoundID plays whichever entry GetRandomEntry returns from its list,
        /// so the same event doesn't always sound the same.
        /// </summary>
        static List<SoundEffect> enemyDieList;
        static List<SoundEffect> enemyStartList;
        static List<SoundEffect> enemyStartBossList;
        static List<SoundEffect> enemyHomeList;

        static List<SoundEffect> explosionBaffleballList;
        static List<SoundEffect> explosionGlueballList;

        //Store all sound effects to be played in a queue. The sounds off in front of the
        //line are checked periodically and removed if they are done playing
        public static bool isBackgroundMusicPlaying = false;

        /// <summary>
        /// Instances in the order they were started. Only the front is ever checked for having
        /// stopped. Its count is both the concurrency cap in PlaySound and the "nothing is playing"
        /// test for ambient filler.
        /// </summary>
        private static Queue<SoundEffectInstance> sounds;
        /// <summary>
        /// Seconds the queue has been empty without interruption. This is the only per-instance
        /// timing field; the fade state is static.
        /// </summary>
        float timerAmbient = 0;

        //Background music
        static Song backgroundMusic;
        /// <summary>
        /// Played once without repeating by PlayIntro, unlike backgroundMusic, which PlayMusic
        /// loops.
        /// </summary>
        static Song introMusic;

        //Ambient Music
        static List<Song> ambientMusic;

        //Background Music Fading
        static bool isMusicFadingOut = false;
        /// <summary>
        /// Volume when the fade began. Update interpolates from this value down to zero.
        /// </summary>
        static float fadeStartVolume;
        /// <summary>
        /// Last volume the fade computed and wrote to MediaPlayer.Volume.
        /// </summary>
        static float fadeCurrentVolume;
        /// <summary>
        /// Seconds since StopMusic began the fade. It is compared against
        /// Dashboard.musicTimeTakenToFadeOut.
        /// </summary>
        static float timerFade;

        #endregion
        /// <summary>
        /// Public constructor.
        /// </summary>
        public SoundManager(Game game)
            : base(game)
        {
            // A separate ContentManager rooted at the Content folder that uses the game's service
            // provider.
            content = new ContentManager(game.Services);
            content.RootDirectory = "Content";
        }


        /// <summary>
        /// Initialize the sound manager and its sound queue.
        /// </summary>
        public override void Initialize()
        {
            // At most 32 sounds play concurrently.
            sounds = new Queue<SoundEffectInstance>(32);
            
            // Runs after the queue exists. In XNA, DrawableGameComponent.Initialize goes on to
            // call LoadContent.
            base.Initialize();
        }


        /// <summary>
        /// Loads the content for the sound manager
        /// </summary>
        protected override void LoadContent()
        {
            // Sound Effects
            ambient_seawash_01 = Game.Content.Load<SoundEffect>("Audio//Ambient//seawash_01");
            ambient_seagull_01 = Game.Content.Load<SoundEffect>("Audio//Ambient//seagull_01");

            // These same assets are loaded again into ambientMix below. XNA's ContentManager
            // caches by asset name, so a repeated Load returns the already loaded object instead
            // of reading the file again.
            ambient_mix_01_terns = Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_01_terns");
            ambient_mix_02_larks = Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_02_larks");
            ambient_mix_03_waves = Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_03_waves");
            ambient_mix_04_gulls = Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_04_gulls");
            ambient_mix_05_bubbles = Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_05_bubbles");

            // Ten clips, from terns to the second birds mix; the 16 is only the starting capacity.
            ambientMix = new List<SoundEffect>(16);
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_01_terns"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_02_larks"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_03_waves"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_04_gulls"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_05_bubbles"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_06_birds"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_07_birds"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_08_birds"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_09_frogs"));
            ambientMix.Add(Game.Content.Load<SoundEffect>("Audio//Ambient//ambient_mix_10_birds"));

            // Two non-repeating wave tracks. PlayAmbientIfNothingPlaying picks one of them each
            // time the player is stopped.
            ambientMusic = new List<Song>(4);
            ambientMusic.Add(Game.Content.Load<Song>("Audio\\Ambient\\ambient_waves_02"));
            ambientMusic.Add(Game.Content.Load<Song>("Audio\\Ambient\\ambient_waves_03"));

            menu_cursor_01 = Game.Content.Load<SoundEffect>("Audio//Menu//menu_cursor_01");
            menu_select_01 = Game.Content.Load<SoundEffect>("Audio//Menu//menu_select_01");
            menu_select_02 = Game.Content.Load<SoundEffect>("Audio//Menu//menu_select_02");
            menu_value_01 = Game.Content.Load<SoundEffect>("Audio//Menu//menu_value_01");
            menu_click_01 = Game.Content.Load<SoundEffect>("Audio//Menu//menu_click_01");

            level_complete = Game.Content.Load<SoundEffect>("Audio//Menu//level_complete");
            level_failed = Game.Content.Load<SoundEffect>("Audio//Menu//level_failed");

            blade_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//blade_01");
            blocked_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//blocked_01");
            build_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//build_01");
            cannon_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//cannon_01");

            // Two thump variants for SoundID.explosion_baffleball, played at half effect volume.
            explosionBaffleballList = new List<SoundEffect>(4);
            explosionBaffleballList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//thump_01"));
            explosionBaffleballList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//thump_02"));

            // Two whoosh variants for SoundID.explosion_glueball, played at half effect volume.
            explosionGlueballList = new List<SoundEffect>(4);
            explosionGlueballList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//whoosh_01"));
            explosionGlueballList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//whoosh_02"));

            // Eight voice lines for SoundID.enemy_start, played at 0.6 of effect volume.
            enemyStartList = new List<SoundEffect>(16);
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_01_lets_go"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_02_here_we_go"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_03_chumchum"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_04_readyornot"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_06_give_break"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_07_coming_thru"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_08_youre_evil"));
            enemyStartList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_09_dont_hurt"));

            // Three separate voice lines for SoundID.enemy_start_boss, so boss arrivals never draw
            // from the regular start list.
            enemyStartBossList = new List<SoundEffect>(4);
            enemyStartBossList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_05_heres_johnny"));
            enemyStartBossList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_20_lucky_punk"));
            enemyStartBossList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_appear_21_looking_me"));
       
            // Eight voice lines for SoundID.enemy_home, played at 0.6 of effect volume.
            enemyHomeList = new List<SoundEffect>(16);
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_01_yippee1"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_02_yippee2"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_03_hometime"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_04_tooeasy"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_05_bring_it_on"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_06_suckers"));            
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_08_counting"));
            enemyHomeList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_home_09_lights"));

            // Four variants for SoundID.enemy_die, played at half effect volume.
            enemyDieList = new List<SoundEffect>(4);
            enemyDieList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_die_01"));
            enemyDieList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_die_02"));
            enemyDieList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_die_03"));
            enemyDieList.Add(Game.Content.Load<SoundEffect>("Audio//Gameplay//enemy_die_04"));

            explosion_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//explosion_01");
            explosion_02 = Game.Content.Load<SoundEffect>("Audio//Gameplay//explosion_02");
            explosion_03 = Game.Content.Load<SoundEffect>("Audio//Gameplay//explosion_03");

            fire_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//fire_01");
            fire_02 = Game.Content.Load<SoundEffect>("Audio//Gameplay//fire_02");
            fire_03 = Game.Content.Load<SoundEffect>("Audio//Gameplay//fire_03");
            fire_04 = Game.Content.Load<SoundEffect>("Audio//Gameplay//fire_04");
            fire_05 = Game.Content.Load<SoundEffect>("Audio//Gameplay//fire_05"); 
          
            magic_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//magic_01");

            money_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//money_01");
            money_02_sell_limited = Game.Content.Load<SoundEffect>("Audio//Gameplay//money_02_sell_limited");
            money_03_sell_quick = Game.Content.Load<SoundEffect>("Audio//Gameplay//money_03_sell_quick");

            spawn_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//spawn_01");
            target_01 = Game.Content.Load<SoundEffect>("Audio//Gameplay//target_01");         
            treasure = Game.Content.Load<SoundEffect>("Audio//Gameplay//treasure");

            // Background Music
            backgroundMusic = Game.Content.Load<Song>("Audio\\Menu\\soundtrack_01");
            // Both songs are loaded up front, so switching tracks later only needs
            // MediaPlayer.Play.
            introMusic = Game.Content.Load<Song>("Audio\\Menu\\intro_01");

            base.LoadContent();
        }


        /// <summary>
        /// Unload all content for the sound manager
        /// </summary>
        protected override void UnloadContent()
        {
            content.Unload();
            base.UnloadContent();
        }


        /// <summary>
        /// Checks the sound and remove inactive ones
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Frame time in seconds, shared by the fade timer and the ambient silence timer.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;



            #region Fade background music if needed
            // The fade advances only while MediaPlayer reports Playing. If the player is paused or
            // stopped, timerFade holds its value.
            if (isMusicFadingOut && MediaPlayer.State == MediaState.Playing)
            {
                timerFade += elapsedTime;
                // For example, with a 2-second fade and a start volume of 0.8, after 0.5 s
                // percentageDone is 0.25 and the volume becomes Lerp(0.8, 0, 0.25) = 0.6. Once
                // timerFade passes 2, the song stops.
                if (timerFade > Dashboard.musicTimeTakenToFadeOut)
                {
                    // isMusicFadingOut stays true here, but the player is no longer Playing, so
                    // this block is skipped until PlayMusic, PlayIntro or the ambient starter
                    // clears the flag and resets the volume.
                    MediaPlayer.Stop();
                    isBackgroundMusicPlaying = false;
                    timerFade = 0;
                }
                else
                {
                    float percentageDone = (float)timerFade / (float)Dashboard.musicTimeTakenToFadeOut;

                    fadeCurrentVolume = MathHelper.Lerp(fadeStartVolume, 0, percentageDone);

                    MediaPlayer.Volume = fadeCurrentVolume;
                }
            }

            #endregion



            // The fade above keeps running while the game is paused. Queue cleanup and the ambient
            // timer are frozen, so sounds started during a pause stay queued and count toward the
            // 32 cap.
            if (GameplayScreen.GamePaused)
            {
                base.Update(gameTime);
                return;
            }

            #region Remove Dead Sounds, Play Random Noise

            //Work with the front line only, and if the sound at the front is done playing, remove it
            for (int i = 0; i < sounds.Count; i++)
            {
                // Only the head is inspected. A stopped sound behind one that is still playing
                // stays queued until everything ahead of it has stopped.
                if (sounds.Peek().State != SoundState.Stopped)
                    break;

                sounds.Dequeue();
            }

            //Play random noise if nothing else plays
            if (sounds.Count == 0)
            {
                // Counts only while the queue is empty. Any queued instance, even a stopped one
                // not yet removed, resets the count on the next branch.
                this.timerAmbient += elapsedTime;
            }
            else
            {
                this.timerAmbient = 0;
            }
            // After more than ten seconds of silence a random ambient clip plays. That clip is
            // queued, so the timer stays at zero until it stops and is dequeued. Each gap between
            // filler clips is therefore at least ten seconds after the previous one ends.
            if (this.timerAmbient > 10)
            {
                SoundManager.PlaySound(SoundID.ambientRandom);
                this.timerAmbient = 0;
            }

            #endregion

            base.Update(gameTime);
        }

        
        /// <summary>
        /// Add a sound effect to a queue together with some other parameters and play it
        /// </summary>
        static void AddSoundToQueue(SoundEffect sound, float volume, float pitch, float pan)
        {
            // A fresh instance per call lets the same effect overlap itself, and each copy gets
            // its own volume, pitch and pan.
            SoundEffectInstance instance = sound.CreateInstance();
            instance.Volume = volume;
            instance.Pitch = pitch;
            instance.Pan = pan;

            // Playback starts before queuing, so Update can see the instance as Playing and keep
            // it until it reaches Stopped.
            instance.Play();

            sounds.Enqueue(instance);
        }



        #region Stuff Dealing With Music

        /// <summary>
        /// Play background music from the start
        /// </summary>
        public static void PlayMusic()
        {
            // Stopping first and clearing the fade flag cancels any fade in progress, so the
            // restarted track isn't faded out by the next Update.
            MediaPlayer.Stop();
            isMusicFadingOut = false;

            // Dashboard.musicVolume is a percentage, so 70 becomes a MediaPlayer volume of 0.7.
            MediaPlayer.Volume = Dashboard.musicVolume / 100.0f;
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Play(backgroundMusic);

            isBackgroundMusicPlaying = true;
        }

        public static void PlayAmbientIfNothingPlaying()
        {
            // Runs only when the player is fully Stopped; a paused or fading song is left alone.
            // Because the track doesn't repeat, a later call after it ends picks another random
            // wave track.
            if (MediaPlayer.State == MediaState.Stopped)
            {
                isMusicFadingOut = false;

                // This path does not set isBackgroundMusicPlaying.
                MediaPlayer.Volume = (Dashboard.musicVolume / 100.0f) * 1f;
                MediaPlayer.IsRepeating = false;
                MediaPlayer.Play(ambientMusic.GetRandomEntry());
            }

        }

        /// <summary>
        /// Same reset as PlayMusic, but the intro plays once. MediaPlayer's state becomes Stopped
        /// when it ends.
        /// </summary>
        public static void PlayIntro()
        {
            MediaPlayer.Stop();
            isMusicFadingOut = false;

            MediaPlayer.Volume = Dashboard.musicVolume / 100.0f;
            MediaPlayer.IsRepeating = false;
            MediaPlayer.Play(introMusic);

            isBackgroundMusicPlaying = true;
        }


        /// <summary>
        /// Start fading out the background music
        /// </summary>
        public static void StopMusic()
        {
            // The fade starts from whatever volume is current, so a second call mid-fade restarts
            // the timer from the already lowered level rather than from the original volume.
            fadeStartVolume = MediaPlayer.Volume;
            isMusicFadingOut = true;
            timerFade = 0;
        }

        #endregion

        #region Stuff Dealing With Sound Effects


        /// <summary>
        /// Add sound effect to be played to the queue
        /// </summary>
        public static void PlaySound(SoundID soundID)
        {
            // Requests beyond 32 queued instances are dropped silently. The count includes stopped
            // instances that Update has not yet removed.
            if (sounds.Count >= 32)
                return;
            // Effect volume is read from Dashboard on every call. A change there applies to sounds
            // started afterwards, while instances already playing keep their volume. For example,
            // 80 gives 0.8, and ambientRandom then plays at 0.8 × 0.6 = 0.48.
            float sfxVolume = Dashboard.effectsVolume / 100.0f;

            switch (soundID)
            {
                case SoundID.ambientRandom:
                    // The random ambient mix plays at 0.6, slightly above the 0.5 used when a
                    // specific mix clip is requested.
                    AddSoundToQueue(ambientMix.GetRandomEntry(), sfxVolume * 0.6f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_mix_01_terns:
                    AddSoundToQueue(ambient_mix_01_terns, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_mix_02_larks:
                    AddSoundToQueue(ambient_mix_02_larks, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_mix_03_waves:
                    AddSoundToQueue(ambient_mix_03_waves, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_mix_04_gulls:
                    AddSoundToQueue(ambient_mix_04_gulls, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_mix_05_bubbles:
                    AddSoundToQueue(ambient_mix_05_bubbles, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_seawash_01:
                    AddSoundToQueue(ambient_seawash_01, sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.ambient_seagull_01:
                    AddSoundToQueue(ambient_seagull_01, sfxVolume * 0.75f, 0.0f, 0.0f);
                    break;
                
                case SoundID.blade_01:
                    AddSoundToQueue(blade_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.blocked_01:
                    AddSoundToQueue(blocked_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.build_01:
                    AddSoundToQueue(build_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.cannon_01:
                    AddSoundToQueue(cannon_01, sfxVolume, 0.0f, 0.0f);
                    break;

                // Voice lines play at 0.6 of effect volume and death sounds at 0.5.
                case SoundID.enemy_start:
                    AddSoundToQueue(enemyStartList.GetRandomEntry(), sfxVolume*0.6f, 0.0f, 0.0f);
                    break;
                case SoundID.enemy_start_boss:
                    AddSoundToQueue(enemyStartBossList.GetRandomEntry(), sfxVolume * 0.6f, 0.0f, 0.0f);
                    break;
                case SoundID.enemy_home:
                    AddSoundToQueue(enemyHomeList.GetRandomEntry(), sfxVolume * 0.6f, 0.0f, 0.0f);
                    break;
                case SoundID.enemy_die:
                    AddSoundToQueue(enemyDieList.GetRandomEntry(), sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                
                case SoundID.explosion_01:
                    AddSoundToQueue(explosion_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.explosion_02:
                    AddSoundToQueue(explosion_02, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.explosion_03:
                    AddSoundToQueue(explosion_03, sfxVolume, 0.0f, 0.0f);
                    break;

                case SoundID.fire_01:
                    AddSoundToQueue(fire_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.fire_02:
                    AddSoundToQueue(fire_02, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.fire_03:
                    AddSoundToQueue(fire_03, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.fire_04:
                    AddSoundToQueue(fire_04, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.fire_05:
                    AddSoundToQueue(fire_05, sfxVolume, 0.0f, 0.0f);
                    break;

                case SoundID.level_complete:
                    AddSoundToQueue(level_complete, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.level_failed:
                    AddSoundToQueue(level_failed, sfxVolume, 0.0f, 0.0f);
                    break;
                          

                case SoundID.magic_01:
                    AddSoundToQueue(magic_01, sfxVolume, 0.0f, 0.0f);
                    break;
                 
                case SoundID.menu_cursor_01:
                    AddSoundToQueue(menu_cursor_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.menu_select_01:
                    AddSoundToQueue(menu_select_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.menu_select_02:
                    AddSoundToQueue(menu_select_02, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.menu_value_01:
                    AddSoundToQueue(menu_value_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.menu_click_01:
                    AddSoundToQueue(menu_click_01, sfxVolume, 0.0f, 0.0f);
                    break;

                case SoundID.money_01:
                    // Money cues are scaled down: the plain one to half, the two sell cues to 0.6.
                    AddSoundToQueue(money_01, 0.5f*sfxVolume, 0.0f, 0.0f);
                    break;

                case SoundID.money_02_sell_limited:
                    AddSoundToQueue(money_02_sell_limited, 0.6f * sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.money_03_sell_quick:
                    AddSoundToQueue(money_03_sell_quick, 0.6f * sfxVolume, 0.0f, 0.0f);
                    break;

                       
                case SoundID.spawn_01:
                    AddSoundToQueue(spawn_01, sfxVolume, 0.0f, 0.0f);
                    break;
                case SoundID.target_01:
                    AddSoundToQueue(target_01, sfxVolume*0.5f, 0.0f, 0.0f);
                    break;
                           
                case SoundID.treasure:
                    AddSoundToQueue(treasure, sfxVolume, 0.0f, 0.0f);
                    break;


                    //Specialties 
                case SoundID.explosion_glueball:
                    // Both projectile impact cues pick a variant at random and play at half effect
                    // volume.
                    AddSoundToQueue(explosionGlueballList.GetRandomEntry(), sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;
                case SoundID.explosion_baffleball:
                    AddSoundToQueue(explosionBaffleballList.GetRandomEntry(), sfxVolume * 0.5f, 0.0f, 0.0f);
                    break;

           
                // Any SoundID without a case here throws, so a new enum value must get a case.
                // SoundID.silent is accepted and plays nothing; its position after default makes
                // no difference to matching.
                default:
                    throw new Exception("Unknown Sound ID in PlaySound");
                case SoundID.silent:
                    break;
            }



        }


        #endregion


        /// <summary>
        /// Applies the new percentage at once and also resets the fade's starting point. An ongoing
        /// fade then continues down from the new level instead of jumping back. For example,
        /// halfway through a fade from 0.8, setting 40 gives Lerp(0.4, 0, 0.5) = 0.2 on the next
        /// Update.
        /// </summary>
        public static void ChangeMusicVolume()
        {
            MediaPlayer.Volume = Dashboard.musicVolume / 100.0f;
            fadeStartVolume = MediaPlayer.Volume;
        }

        public static void ChangeSoundVolume()
        {
        }
    }
}
