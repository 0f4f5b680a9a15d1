/*
 * Defines the cannon turret. When Update calls Fire and firing is not stopped, it launches a Ball
 * from the centre barrel toward the current target, using the turret's speed, damage and area
 * radius, then plays a sound and the fire animation.
 */
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Inheritance Hiearchy: Turret > TurretProjectile > Cannon
    /// </summary>
    public class Cannon : TurretProjectile
    {
        public Cannon()
        {
            actorAttr = Dashboard.cannonActorAttr;
            actorTypeID = ActorTypeID.cannon;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.cannon;
            childTextureForPenID = childTextureID;
            edgeSizeStatic = 2;
            edgeSize = 2;
            actorFootingNumber = 3;

            JollyRogerConstant = 400;

            // Initialise reads actorAttr and childTextureID, so it runs last.
            Initialise();
        }

        public override void Fire()
        {
            if (StopFiring())
            {
                return;
            }

            // Update only calls Fire after confirming a target, so currentTargetEnemy is non-null
            // here.
            Ball bullet = new Ball();
            Vector2 barrelOffset = GetBarrelOffset(BarrelType.Centre);
            bullet.Spawn(gameLogic, actorGridPosition, barrelOffset, currentTargetEnemy.actorPositionTopLeft,
                MaxProjectileLinearSpeed, FireDamage, actorAttr.actorFireAreaEffectRadius, this, currentTargetEnemy);

            SoundManager.PlaySound(SoundID.cannon_01);

            Animate(AnimationStripID.cannonFire);
        }

        public override void Die(Turret sourceActor)
        {
            // The given source turret is dropped and null is passed up the chain.
            base.Die(null);
        }
    }
}
