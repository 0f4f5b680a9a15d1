using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Event arguments class used when letting the user attach or detach the
    /// save device.
    /// </summary>
    public sealed class SaveDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// The set of user decisions associated with the event.
        /// </summary>
        public SaveDeviceEventResponse Response { get; set; }

        /// <summary>
        /// The player to prompt.
        /// </summary>
        public PlayerIndex PlayerToPrompt { get; set; }
    }

    /// <summary>
    /// Provides an abstracted abstraction to support reading and writing
    /// a storage device for a player.
    /// </summary>
    public sealed class PlayerSaveDevice : SaveDevice
    {
        /// <summary>
        /// The player whose data handled by the SaveDevice.
        /// </summary>
        public PlayerIndex Player { get; private set; }

        /// <summary>
        /// Instantiates a new PlayerSaveDevice.
        /// </summary>
        public PlayerSaveDevice(Game game, string storageContainerName, PlayerIndex player)
            : base(game, storageContainerName)
        {
            // Fixed for the life of the device: every prompt and selector is shown to this player.
            Player = player;
        }

        /// <summary>
        /// Retrieves the storage device using the Guide for this player.
        /// </summary>
        protected override void GetStorageDevice(AsyncCallback callback)
        {
            // Asynchronous: the Guide shows the selector only to this player and calls the
            // callback once a device is chosen or the prompt is dismissed.
            Guide.BeginShowStorageDeviceSelector(Player, callback, null);
        }

        /// <summary>
        /// Prepares the event arguments used when prompting the user for storage.
        /// </summary>
        protected override void PrepareEventArgs(SaveDeviceEventArgs args)
        {
            base.PrepareEventArgs(args);
            // Set after the base call so this player index replaces whatever the base put in the
            // arguments.
            args.PlayerToPrompt = Player;
        }
    }
}
