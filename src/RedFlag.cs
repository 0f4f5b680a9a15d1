/*
 * A decoration actor using the red flag texture; its decoration effect plays the palmTreeTwoWave
 * animation strip.
 */
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    public class RedFlag : Decoration
    {
        public RedFlag()
        {
            // basic data
            actorTypeID = ActorTypeID.redFlag;
            childTextureID = ChildTextureID.redFlag;
            Initialise();
        }

        public override void PerformDecorationEffect()
        {
            Animate(AnimationStripID.palmTreeTwoWave);
        }

    }

}
