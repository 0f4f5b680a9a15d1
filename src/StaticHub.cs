using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Game-wide settings and state shared by the screens and managers.
    /// </summary>
    public static class StaticHub
    {
        public static Game game;

        /// <summary>
        /// Islands a to l. Twelve islands open in groups of four.
        /// </summary>
        public static int numberOfLevels = 12;
        public static int numberOfLevels_PerUnlockGroup = 4;
        public static int lastLevelPlayed = 0;

        public static DifficultySetting currentDifficulty = DifficultySetting.Captain;
        public static bool isNightmareEnabled = false;

        /// <summary>
        /// The save container that Game1 asks the storage device for.
        /// </summary>
        public static string containerName = "HornSwaggleV2";

        public static float zoomLevel = 1.0f;

        public static bool tutorialIsActive = false;
        public static bool tutorialScriptRecordingIsOn = false;
        public static int tutorialPlaybackMaxWaves = 0;

        public static bool showDebugOverlay = false;
        public static bool ShowJollyRogerOverlay = false;

        public static void Initialize(Game game)
        {
            StaticHub.game = game;
        }
    }
}
