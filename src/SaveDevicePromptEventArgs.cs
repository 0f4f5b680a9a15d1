/*
 * Event data carrying a single flag, settable only inside its assembly.
 */
using System;

namespace HornSwaggerRTS
{
    public sealed class SaveDevicePromptEventArgs : EventArgs
    {
        public bool ShowDeviceSelector { get; internal set; }
    }
}
