/*
 * Configures a boss enemy with the daveyJones actor attributes, the Boss7 type, texture and
 * animation at frame rate 0.12, and the boss health bar set, then calls Initialise once every
 * field is assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class BigBossEnemy : EnemyBoss
    {
        public BigBossEnemy()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;

            actorTypeID = ActorTypeID.Boss7;

            childTextureID = ChildTextureID.Boss7;
            childAnimationTextureID = ChildAnimationTextureID.Boss7;
            AnimationFrameRate = 0.12f;

            childTextureSetID = ChildTextureSetID.healthBarBoss;

            Actor.edgeSizeStatic = 1;
            edgeSize = 1;

            Initialise();
        }
    }
}
