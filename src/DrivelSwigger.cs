/*
 * Defines a single-enemy type. Its constructor sets its attribute set, the Enemy3 type, a
 * health-bar texture set, texture and animation IDs, a 0.12 frame rate and edge sizes of 1, and
 * finally calls Initialise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class DrivelSwigger : EnemySingle
    {

        public DrivelSwigger()
        {
            actorAttr = Dashboard.drivelSwiggerActorAttr;
            actorTypeID = ActorTypeID.Enemy3;
            childTextureSetID = ChildTextureSetID.healthBar;
            childTextureID = ChildTextureID.Enemy3;
            childAnimationTextureID = ChildAnimationTextureID.Enemy3;
                        
            AnimationFrameRate = 0.12f;
            edgeSizeStatic = 1;                  // per actor
            edgeSize = 1;                        // per actor (dependent on edgeSizeStatic)

            // Comes after every assignment above, so Initialise sees this type's values.
            Initialise();
        }
    }
}
