using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Boss enemy that reuses the Davey Jones attributes with Boss5 textures and a boss health bar.
    /// </summary>
    public class DaveyJonesBoss2 : EnemyBoss
    {
        public DaveyJonesBoss2()
        {
            this.actorAttr = Dashboard.daveyJonesActorAttr;
            this.actorTypeID = ActorTypeID.Boss5;

            this.childTextureID = ChildTextureID.Boss5;
            this.childAnimationTextureID = ChildAnimationTextureID.Boss5;
            this.AnimationFrameRate = 0.12f;
            this.childTextureSetID = ChildTextureSetID.healthBarBoss;
            Actor.edgeSizeStatic = 1;
            this.edgeSize = 1;

            this.Initialise();
        }
    }
}
