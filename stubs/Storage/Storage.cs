//-----------------------------------------------------------------------------
// Storage.cs
//
// Stands in for XNA 3.1's Microsoft.Xna.Framework.Storage (the Xbox storage
// device: hard drive or memory unit), which MonoGame does not have. Here the one
// device is a folder on disk and each container is a real folder inside it, so the
// game's files are really read and written there.
//
// The device folder is HornSwaggerRTS in the user's data folder
// (~/.local/share/HornSwaggerRTS on Linux, or under $XDG_DATA_HOME), unless the
// environment variable HORNSWAGGER_SAVE_DIR names another folder (tests point it
// at their own, so they don't share saves).
//-----------------------------------------------------------------------------

using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The device the storage device selector hands out: a folder that holds the
    /// containers.
    /// </summary>
    public sealed class StorageDevice
    {
        // The environment variable that moves the device folder elsewhere.
        const string SaveDirectoryVariable = "HORNSWAGGER_SAVE_DIR";

        readonly string rootPath;

        // Only the Guide's selector makes devices, as on the Xbox. The folder is read
        // from the environment here, so a device keeps its place once chosen.
        internal StorageDevice()
        {
            rootPath = FindRootPath();
        }

        /// <summary>
        /// True while the device folder is there or can be made. A device that can't
        /// be reached (no permission, a bad HORNSWAGGER_SAVE_DIR) counts as removed.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (Directory.Exists(rootPath))
                    return true;

                try
                {
                    Directory.CreateDirectory(rootPath);
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens the container of that name, making its folder the first time.
        /// </summary>
        public StorageContainer OpenContainer(string titleName)
        {
            if (string.IsNullOrEmpty(titleName))
                throw new ArgumentNullException("titleName");

            // A container is one folder directly inside the device, never a path out of it.
            if (titleName == "." || titleName == ".." || titleName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new ArgumentException("Not a valid container name: " + titleName, "titleName");

            string containerPath = Path.Combine(rootPath, titleName);
            Directory.CreateDirectory(containerPath);

            return new StorageContainer(containerPath);
        }

        private static string FindRootPath()
        {
            string chosen = Environment.GetEnvironmentVariable(SaveDirectoryVariable);
            if (!string.IsNullOrEmpty(chosen))
                return Path.GetFullPath(chosen);

            // LocalApplicationData is empty when there is no home folder; the game's own
            // folder is used then.
            string userData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(userData))
                userData = AppContext.BaseDirectory;

            return Path.Combine(userData, "HornSwaggerRTS");
        }
    }

    /// <summary>
    /// An open container: a folder on the device that the game's files go in.
    /// </summary>
    public sealed class StorageContainer : IDisposable
    {
        readonly string path;
        bool isDisposed;

        internal StorageContainer(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The folder where the game's files go (it exists once the container is open).
        /// </summary>
        public string Path
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException("StorageContainer");
                return path;
            }
        }

        /// <summary>
        /// The folder the game runs from, where its own shipped files are.
        /// </summary>
        public static string TitleLocation
        {
            get { return AppContext.BaseDirectory; }
        }

        /// <summary>
        /// Closes the container. Files are written straight to disk, so there is nothing
        /// left to commit; Path can't be used afterwards.
        /// </summary>
        public void Dispose()
        {
            isDisposed = true;
        }
    }
}
