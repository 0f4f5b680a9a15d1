/*
 * Defines a boss enemy. Its constructor assigns its attribute set, Boss1 type, texture and
 * animation IDs, a 0.12 frame rate, the boss health-bar texture set and edge sizes of 1, then
 * calls Initialise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class PowderMonkey : EnemyBoss
    {

        public PowderMonkey()
        {
            actorAttr = Dashboard.powderMonkeyActorAttr;
            actorTypeID = ActorTypeID.Boss1;
            childTextureID = ChildTextureID.Boss1;
            childAnimationTextureID = ChildAnimationTextureID.Boss1;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBarBoss;
            edgeSizeStatic = 1;                  // per actor
            edgeSize = 1;                        // per actor (dependent on edgeSizeStatic)


            // Placed last so Initialise runs with all the values above set.
            Initialise();
        }
    }
}
