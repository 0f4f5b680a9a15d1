using System;
using Microsoft.Xna.Framework.GamerServices;
using HornSwaggerRTS;

namespace EasyStorage
{
    /// <summary>
    /// A save device for the whole machine: any player may choose the device, and
    /// the files in its container belong to everyone.
    /// </summary>
    public sealed class SharedSaveDevice : SaveDevice
    {
        /// <summary>
        /// Made from the container name alone, so it holds no Game; nothing here needs one.
        /// </summary>
        public SharedSaveDevice(string storageContainerName)
            : base(null, storageContainerName)
        {
        }

        /// <summary>
        /// Shows the Guide's device selector to whichever player answers.
        /// </summary>
        protected override void GetStorageDevice(AsyncCallback callback)
        {
            Guide.BeginShowStorageDeviceSelector(callback, null);
        }
    }
}
