/*
 * A decoration actor using the third palm tree texture; its decoration effect plays the
 * palmTreeThreeWave animation strip.
 */
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    class PalmTreeThree : Decoration
    {
        public PalmTreeThree()
        {
            // basic data
            actorTypeID = ActorTypeID.palmTreeThree;
            childTextureID = ChildTextureID.palmTreeThree;
            // Initialise runs after the type and texture IDs are set.
            Initialise();
        }

        public override void PerformDecorationEffect()
        {
            Animate(AnimationStripID.palmTreeThreeWave);
        }

    }

}
