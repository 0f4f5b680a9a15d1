/*
 * An enemy type that takes the dashboard's landLubber attributes, its type, overlay, health bar
 * and animation identifiers, a 0.12 animation frame rate and edge sizes of 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public class LandLubberEnemy : EnemySingle
    {
        public LandLubberEnemy()
        {
            actorAttr = Dashboard.landLubberActorAttr;

            actorTypeID = ActorTypeID.Enemy2;
            childTextureID = ChildTextureID.Enemy2; //drawn on enemy
            childTextureSetID = ChildTextureSetID.healthBar; //drawn behind
            childAnimationTextureID = ChildAnimationTextureID.Enemy2; //enemy animation
            AnimationFrameRate = 0.12f;
            edgeSizeStatic = 1;
            edgeSize = 1;

            // Called last, so it runs with every field above already assigned.
            Initialise();
        }

    }

    
}
