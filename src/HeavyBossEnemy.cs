/*
 * A boss using the shared daveyJonesActorAttr attributes with Boss4 type, texture and animation
 * IDs and the boss health bar. The IDs must be set before Initialise, which reads them and resets
 * AnimationFrameRate from speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public class HeavyBossEnemy : EnemyBoss
    {
        public HeavyBossEnemy()
            : base()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Boss4;
            childTextureID = ChildTextureID.Boss4;
            childAnimationTextureID = ChildAnimationTextureID.Boss4;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBarBoss;
            edgeSizeStatic = 1;
            edgeSize = 1;

            Initialise();
        }
    }
}
