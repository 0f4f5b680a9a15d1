/*
 * Public static layout and colour settings for the menu screens: top menu item positions per
 * screen, selected and unselected text colours with shadows, overlay darkening amounts, popup and
 * tutorial text colours, title placement, level thumbnail rectangles and blurb text layout.
 * Nothing here computes anything. Because every value is a plain mutable static field, changing
 * one at run time changes it for every reader at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public class DashboardMenu
    {
        public static Vector2
            positionTopMenuItem_Default = new Vector2(550, 220);
        public static Color
            menuSelectedColor = Dashboard.ColorHornSwaggle_White,
            menuSelectedShadowColor = new Color(255, 74, 100),
            menuUnselectedColor = Dashboard.ColorHornSwaggle_DarkRed,
            menuUnselectedShadowColor = new Color(100, 2, 37);
        public static bool useShadows = false;
        public static float
            messageBoxDarken = 0.7f,
            pauseDarken = 0.7f,
            controlOverGameDarken = 0.4f;

        public static Color
            popupTitleCol = Dashboard.ColorHornSwaggle_DarkRed,
            popupTextCol = Dashboard.ColorHornSwaggle_White,
            popupShadowCol = Color.Black;

        public static Color
            popupTextColTutorial = Dashboard.ColorHornSwaggle_White,
            popupShadowColTutorial = Color.Black;

        public static Vector2 titlePosition = new Vector2(630, 120);
        /// <summary>
        /// The title's shadow colour is copied from menuUnselectedColor when the class initialises;
        /// this works because static initialisers run in text order and menuUnselectedColor is
        /// declared above.
        /// </summary>
        public static Color titleColor = Dashboard.ColorHornSwaggle_DarkRed, titleShadowColor = menuUnselectedColor;
        public static float titleScale = 1.9f;

        public static Vector2
            positionTopMenuItem_Pause = new Vector2(530, 220),
            positionTopMenuItem_Options = new Vector2(480, 220),
            positionTopMenuItem_Levels = new Vector2(395, 180),
            positionNightmareEmitter = new Vector2(535, 180);

        /// <summary>
        /// The border rectangle reaches 2 pixels past the thumbnail on the left and right, 1 above
        /// and 1 below. The drop shadow is the border's size, moved 4 pixels right and 4 down.
        /// </summary>
        public static Rectangle
            thumbnailRect = new Rectangle(710, 250, 400, 225),
            thumbnailBorderRect = new Rectangle(708, 249, 404, 227),
            thumbnailDropShadowRect = new Rectangle(712, 253, 404, 227);

        public static int iconSize = 32;
        public static float
            textOffsetX = 38,
            difficultyOffsetX = -40,
            difficultyOffsetXPirateKing = -65;

        /// <summary>
        /// Like titleShadowColor, this copy depends on the text order of the static initialisers.
        /// </summary>
        public static Color blurbColor = Dashboard.ColorHornSwaggle_Pink,
            blurbShadowColor = titleShadowColor;
        public static Vector2 blurbPosition = new Vector2(700, 495);
        public static float blurbScale = 0.8f;
        public static float blurbYGap = 30;
    }
}
