using System;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    class Level_g : Levels
    {
        public static string title;
        public static string[] blurb = new string[4];

        public Level_g(GameplayScreen gameplayScreen)
            : base(gameplayScreen)
        {
        }

        public static void InitialiseForMenu()
        {
            title = "Parrot Cay";
            blurb[0] = "The enemy land here in greater ";
            blurb[1] = "numbers than on the islands before.";
            blurb[2] = "Build your maze early and keep ";
            blurb[3] = "some gold back for the later \nwaves.";
        }

        public override void Initialise(int levelExternal)
        {
            background = TextureID.backgroundLevel_g;
        }
    }
}
