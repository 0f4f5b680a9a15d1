/*
 * Builds the game by setting up a 1280x720 display with vsync and a fixed time step, then adding
 * map, emitter, effects, sound, gamer-services, save-device, file and zoom components in order. It
 * then exposes the service container through a static property for code that has no Game
 * reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;

using EasyStorage;

namespace HornSwaggerRTS
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Stays null until the end of the first Game1 constructor, so component constructors
        /// reading GameServices at that point get null.
        /// </summary>
        private static GameServiceContainer _gameServices;
        GraphicsDeviceManager graphics;
        public static GameServiceContainer GameServices
        {
            get { return _gameServices; }
        }

        public Game1()
        {

            Content.RootDirectory = "Content";

            SetupGraphicsCard();

            #region game components

            Components.Add(new PirateMap(this));
            Components.Add(new EmitterManager(this));
            Components.Add(new EffectsManager(this));
            Components.Add(new SoundManager(this));
            Components.Add(new GamerServicesComponent(this));

            SharedSaveDevice storageDevice = new SharedSaveDevice("HornSwaggleV2");
            Components.Add(storageDevice);
            // Answering Nothing to a cancelled selector or a disconnect lets play continue without
            // storage instead of prompting again.
            storageDevice.DeviceSelectorCanceled += (s, e) => e.Response = SaveDeviceEventResponse.Nothing;
            storageDevice.DeviceDisconnected += (s, e) => e.Response = SaveDeviceEventResponse.Nothing;
            storageDevice.PromptForDevice();

            // Both file managers share the one save device created above.
            Components.Add(new GameFileManager(this, storageDevice));
            Components.Add(new ScriptFileManager(this, storageDevice));
            Components.Add(new ZoomManager(this));
            
            #endregion

            _gameServices = Services;
        }

        private void SetupGraphicsCard()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;

            graphics.SynchronizeWithVerticalRetrace = true; //Vsync

            // Together with vsync, this gives Update a fixed step rather than a variable one.
            IsFixedTimeStep = true;

            
        }
    }
}
