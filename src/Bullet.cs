using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// A gun's bullet: it hits the one enemy it was fired at.
    /// </summary>
    public class Bullet : Projectile
    {
        public Bullet()
        {
            actorAttr = Dashboard.bulletActorAttr;

            actorTypeID = ActorTypeID.bullet;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.bullet;
            Initialise();
        }

        public override void ReleasePayload(Turret sourceActor)
        {
        }
    }
}
