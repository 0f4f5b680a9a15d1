/*
 * Defines a single-enemy type. Its constructor assigns its attribute set, Enemy4 type, texture and
 * animation IDs, a 0.12 frame rate, the health-bar texture set and edge sizes of 1, then calls
 * Initialise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class DaveyJones : EnemySingle
    {

        public DaveyJones()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Enemy4;
            childTextureID = ChildTextureID.Enemy4;
            childAnimationTextureID = ChildAnimationTextureID.Enemy4;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBar;
            edgeSizeStatic = 1;                  // per actor
            edgeSize = 1;                        // per actor (dependent on edgeSizeStatic)

            // Called last so that it runs with every value above already assigned.
            Initialise();
        }
    }
}
