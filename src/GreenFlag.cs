/*
 * A decoration that plays the palmTreeOneWave animation strip whenever Decoration's periodic
 * random check succeeds. The constructor sets the type and texture IDs before calling Initialise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public class GreenFlag : Decoration
    {
        public GreenFlag()
            : base()
        {
            actorTypeID = ActorTypeID.greenFlag;
            childTextureID = ChildTextureID.greenFlag;

            Initialise();
        }

        public override void PerformDecorationEffect()
        {
            Animate(AnimationStripID.palmTreeOneWave);
        }
    }
}
