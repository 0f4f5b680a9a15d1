namespace HornSwaggerRTS
{
    /// <summary>
    /// What a save device does after its selector was cancelled or its device
    /// went away. Listeners set it on SaveDeviceEventArgs.Response.
    /// </summary>
    public enum SaveDeviceEventResponse
    {
        /// <summary>
        /// Carry on with no device; saving and loading stop until PromptForDevice is
        /// called again.
        /// </summary>
        Nothing,

        /// <summary>
        /// Show the selector again. If that is cancelled too, the listeners are asked
        /// again.
        /// </summary>
        Prompt
    }
}
