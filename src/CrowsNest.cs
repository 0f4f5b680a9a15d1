/*
 * A turret that takes a pooled bullet and launches it from its centre barrel at the current
 * target's top-left position, with a fire sound and animation; the constructor fills in
 * attributes, textures and sizes, then calls Initialise.
 */
using HornSwaggerRTS;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
   public class CrowsNest : TurretProjectile
   {
      public CrowsNest()
      {
         actorAttr = Dashboard.crowsNestActorAttr;

         actorTypeID = ActorTypeID.crowsNest;

         TextureID = TextureID.skincard;

         childTextureID = ChildTextureID.crowsNest;
         childTextureForPenID = childTextureID;

         Actor.edgeSizeStatic = 2;
         edgeSize = 2;
         actorFootingNumber = 3;

         JollyRogerConstant = 50;
         
         Initialise();

      }

      public override void Fire()
      {
         // Checked before Fetch, so no bullet leaves the pool on a stopped shot.
         if (StopFiring()) { return; }
         bullet = gameLogic.PoolBullet.Fetch();

         Vector2 barrelOffset = GetBarrelOffset(BarrelType.Centre);
        
         bullet.Spawn(gameLogic, actorGridPosition, barrelOffset, currentTargetEnemy.actorPositionTopLeft, MaxProjectileLinearSpeed, FireDamage, 0.0f, this, currentTargetEnemy);
         SoundManager.PlaySound(SoundID.fire_04);
         Animate(AnimationStripID.crowsNestFire);
      }
   }
}
