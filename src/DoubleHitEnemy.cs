using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A regular enemy with the Enemy8 textures and the standard health bar.
    /// </summary>
    public class DoubleHitEnemy : EnemySingle
    {
        public DoubleHitEnemy()
            : base()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Enemy8;
            childTextureID = ChildTextureID.Enemy8;
            childAnimationTextureID = ChildAnimationTextureID.Enemy8;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBar;
            edgeSizeStatic = 1;
            edgeSize = 1;

            // Must come after the fields above, because Initialise reads actorAttr and
            // childAnimationTextureID.
            Initialise();
        }
    }
}
