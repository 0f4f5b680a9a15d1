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

        /// <summary>
        /// The whole damage goes to the target enemy. An enemy that died while the bullet flew has
        /// cleared itself from currentTargetEnemy, and then the bullet hits nobody.
        /// </summary>
        public override void ReleasePayload(Turret sourceActor)
        {
            EmitterManager.CreateEmitter(EmitterType.BulletExplosion, actorPositionTopLeft, rotation);

            if (currentTargetEnemy != null)
            {
                currentTargetEnemy.ReceiveDamage(sourceActor, damage);
            }
        }

        public override void RemoveActorFromGameCollections()
        {
            // The bullet goes back to the pool before the base removes it from the game
            // collections, as a freebooter does.
            gameLogic.PoolBullet.Return(this);
            base.RemoveActorFromGameCollections();
        }
    }
}
