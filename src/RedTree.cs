/*
 * Defines a red tree decoration that sets its actor type and texture before initialising, and
 * waves when its decoration effect runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    internal class RedTree : Decoration
    {
        public RedTree()
        {
            actorTypeID = ActorTypeID.redTree;
            childTextureID = ChildTextureID.redTree;
            Initialise();
        }

        public override void PerformDecorationEffect()
        {
            this.Animate(AnimationStripID.redTreeWave);
        }
    }
}
