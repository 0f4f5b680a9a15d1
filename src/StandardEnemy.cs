/*
 * A non-boss enemy using the shared daveyJonesActorAttr attributes with Enemy7 IDs and the normal
 * health bar. The IDs must be set before Initialise, which reads them and overrides the 0.12 frame
 * rate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public class StandardEnemy : EnemySingle
    {
        public StandardEnemy()
            : base()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Enemy7;
            childTextureID = ChildTextureID.Enemy7;
            childAnimationTextureID = ChildAnimationTextureID.Enemy7;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBar;
            edgeSizeStatic = 1;
            edgeSize = 1;

            Initialise();
        }
    }
}
