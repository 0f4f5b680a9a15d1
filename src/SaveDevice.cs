using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A game component that gets a storage device from the player and reads and
    /// writes files in one container on it. Subclasses decide who is asked for the
    /// device (any player, or one player).
    /// </summary>
    public abstract class SaveDevice : GameComponent
    {
        #region Fields

        private readonly string storageContainerName;

        /// <summary>
        /// Where the files go; null until a device is chosen, and again once it is lost.
        /// </summary>
        private StorageDevice storageDevice;

        /// <summary>
        /// PromptForDevice only sets this. The selector opens in the next Update, so
        /// DeviceSelected is never raised before the other components have hooked it.
        /// </summary>
        private bool promptRequested;

        /// <summary>
        /// From opening the selector until its result has been dealt with.
        /// </summary>
        private bool selectorOpen;

        /// <summary>
        /// Handed over by the selector's callback, which on the Xbox comes on another
        /// thread; taken in Update.
        /// </summary>
        private volatile IAsyncResult selectorResult;

        #endregion

        #region Events

        /// <summary>
        /// Raised (during Update) once a device has been chosen.
        /// </summary>
        public event EventHandler DeviceSelected;

        /// <summary>
        /// Raised when the selector closed with no device. Listeners set Response.
        /// </summary>
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;

        /// <summary>
        /// Raised when the chosen device can no longer be reached. Listeners set
        /// Response.
        /// </summary>
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        #endregion

        #region Properties

        /// <summary>
        /// Is there a chosen device that can still be reached? Save, Load and FileExists
        /// need one.
        /// </summary>
        public bool HasValidStorageDevice
        {
            get { return storageDevice != null && storageDevice.IsConnected; }
        }

        /// <summary>
        /// The chosen device, for a component that opens the container itself (ScriptFileManager).
        /// </summary>
        public StorageDevice Device { get { return storageDevice; } }

        #endregion

        #region Initialization

        protected SaveDevice(Game game, string storageContainerName)
            : base(game)
        {
            if (string.IsNullOrEmpty(storageContainerName))
                throw new ArgumentNullException("storageContainerName");

            this.storageContainerName = storageContainerName;
        }

        #endregion

        #region Device selection

        /// <summary>
        /// Asks for a device. The selector is shown on the next Update; asking again
        /// before then still shows it only once.
        /// </summary>
        public void PromptForDevice()
        {
            if (!selectorOpen)
                promptRequested = true;
        }

        /// <summary>
        /// Opens the Guide's storage device selector; the callback runs when it closes.
        /// </summary>
        protected abstract void GetStorageDevice(AsyncCallback callback);

        /// <summary>
        /// Fills in the arguments before DeviceSelectorCanceled or DeviceDisconnected
        /// is raised. By default the player is asked again.
        /// </summary>
        protected virtual void PrepareEventArgs(SaveDeviceEventArgs args)
        {
            args.Response = SaveDeviceEventResponse.Prompt;
            // Any player may answer a shared prompt; the first pad stands for them.
            args.PlayerToPrompt = PlayerIndex.One;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // A chosen device that can no longer be reached is dropped; the listeners say
            // what happens next.
            if (storageDevice != null && !storageDevice.IsConnected)
            {
                storageDevice = null;

                SaveDeviceEventArgs args = new SaveDeviceEventArgs();
                PrepareEventArgs(args);
                if (DeviceDisconnected != null)
                    DeviceDisconnected(this, args);
                Respond(args.Response);
            }

            // The Guide shows one thing at a time; wait until it is free.
            if (promptRequested && !selectorOpen && !Guide.IsVisible)
            {
                promptRequested = false;
                GetStorageDevice(SelectorClosed);
                selectorOpen = true;
            }

            // The stand-in Guide has already called back by now, so the device chosen
            // above is dealt with in this same Update.
            IAsyncResult result = selectorResult;
            if (result != null)
            {
                selectorResult = null;
                selectorOpen = false;
                DeviceChosen(Guide.EndShowStorageDeviceSelector(result));
            }
        }

        private void SelectorClosed(IAsyncResult result)
        {
            selectorResult = result;
        }

        private void DeviceChosen(StorageDevice device)
        {
            if (device != null && device.IsConnected)
            {
                storageDevice = device;

                if (DeviceSelected != null)
                    DeviceSelected(this, EventArgs.Empty);
            }
            else
            {
                SaveDeviceEventArgs args = new SaveDeviceEventArgs();
                PrepareEventArgs(args);
                if (DeviceSelectorCanceled != null)
                    DeviceSelectorCanceled(this, args);
                Respond(args.Response);
            }
        }

        private void Respond(SaveDeviceEventResponse response)
        {
            switch (response)
            {
                case SaveDeviceEventResponse.Prompt:
                    promptRequested = true;
                    break;

                // Nothing: no device until someone calls PromptForDevice.
            }
        }

        #endregion

        #region Files

        /// <summary>
        /// Is there a file of that name in the container?
        /// </summary>
        public bool FileExists(string fileName)
        {
            return File.Exists(GetFilePath(fileName));
        }

        /// <summary>
        /// Creates or replaces the file and hands saveAction a writer on it.
        /// </summary>
        public void Save(string fileName, Action<StreamWriter> saveAction)
        {
            string filePath = GetFilePath(fileName);

            // Written beside the file and moved over it at the end, so a save that fails
            // halfway leaves the previous file as it was.
            string tempPath = filePath + ".tmp";
            try
            {
                // The default encoding is UTF-8 with no byte order mark. A mark would be
                // written at the first flush, after anything the action wrote straight to
                // BaseStream, and spoil the file.
                using (FileStream stream = File.Create(tempPath))
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    saveAction(writer);
                }

                File.Move(tempPath, filePath, true);
            }
            finally
            {
                File.Delete(tempPath);
            }
        }

        /// <summary>
        /// Opens the file and hands loadAction a reader on it. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public void Load(string fileName, Action<StreamReader> loadAction)
        {
            using (FileStream stream = File.OpenRead(GetFilePath(fileName)))
            using (StreamReader reader = new StreamReader(stream))
            {
                loadAction(reader);
            }
        }

        private string GetFilePath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            if (!HasValidStorageDevice)
                throw new InvalidOperationException("No storage device has been chosen.");

            using (StorageContainer container = storageDevice.OpenContainer(storageContainerName))
            {
                return Path.Combine(container.Path, fileName);
            }
        }

        #endregion
    }
}
