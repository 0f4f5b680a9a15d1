/*
 * Configures a single-barrelled turret that, when StopFiring allows, takes a bullet from the
 * game's pool, aims it at the target's top-left, plays one of three fire sounds and runs its fire
 * animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

namespace HornSwaggerRTS
{
    public class Gun : TurretProjectile
    {
        public Gun()
        {

            actorAttr = Dashboard.gunActorAttr;
            actorTypeID = ActorTypeID.gun;

            childTextureID = ChildTextureID.gun;
            childTextureForPenID = childTextureID;

            edgeSize = Actor.edgeSizeStatic = 2;  // ie 2 tiles x 2 tiles

            actorFootingNumber = 3; // Footing is the circle at the base

            Initialise();// Actor initialisation for all Actors

        }

        public override void Fire()
        {
            if (StopFiring())
                return;

            //Fetch the bullet and shoot it

            bullet = gameLogic.PoolBullet.Fetch();
            // The bullet is pooled rather than newly allocated, and it is spawned with a zero
            // barrel offset and an area radius of 0.0f.
            bullet.Spawn(gameLogic, actorGridPosition, Vector2.Zero, currentTargetEnemy.actorPositionTopLeft, MaxProjectileLinearSpeed, FireDamage, 0.0f, this, currentTargetEnemy);

            
            // Next(0, 3) returns 0, 1 or 2, giving fire_01, fire_02 and fire_05 equal odds.
            int ran = gameLogic.random.Next(0, 3);
            if (ran == 0)
                SoundManager.PlaySound(SoundID.fire_01);
            else if (ran == 1)
                SoundManager.PlaySound(SoundID.fire_02);
            else
                SoundManager.PlaySound(SoundID.fire_05);
            

            Animate(AnimationStripID.gunFire);

        }


    }
}
