/*
 * Base for turret shots. Spawn places the shot at the firing turret's cell plus the barrel offset,
 * aims it at the target and gives it a lifetime long enough to cover the turret's target range.
 * Update counts that lifetime down and calls Die when it runs out. Die releases the subclass
 * payload once and drops the turret reference. Projectiles live in gameLogic.projectiles and never
 * mark the maze grid.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    // projectile > ball, scatter shot, proton shell
    public abstract class Projectile : Actor
    {
        protected float duration;
        protected float damage;
        protected float payloadRadius;
        protected Turret firingTurret;

        public Projectile()
        {

        }

        public override void Update(float elapsedTime)
        {
            // A duration of zero or less is never counted down, so such a projectile does not
            // expire here.
            if (duration > 0)
            {
                duration -= elapsedTime;

                if (duration < 0)
                {
                    // Called on the frame the duration crosses below zero, with the firing turret
                    // passed as the source.
                    Die(firingTurret);
                }
            }
            base.Update(elapsedTime);
        }

        public override void Draw(float elapsedTime, SpriteBatch spriteBatch, SpriteFont spriteFont)
        {
            base.Draw(elapsedTime, spriteBatch, spriteFont);
        }


        //should probably be in TurretProjectile
        public override void Die(Turret sourceActor)
        {
            // The Dead checks around base.Die limit the payload release to the call that actually
            // kills the projectile, so repeated Die calls release nothing more.
            if (Dead == false)
            {
                base.Die(sourceActor);

                if (Dead == true)
                {
                    ReleasePayload(sourceActor);
                    firingTurret = null;
                }
            }
        }

        public abstract void ReleasePayload(Turret sourceActor);

        public void Spawn(GameLogic gameLogic, GridCoord turretPos, Vector2 launchOffset, Vector2 targetPos, float speed, float damage, float damageRadius, Turret firingTurret, Enemy targetEnemy)
        {
            base.Spawn(gameLogic, turretPos);


            // Both position vectors start from the same entry of the cell's precomputed positions,
            // before the launch offset moves them.
            actorPositionCenter = Levels.allPositionVectors[turretPos.X, turretPos.Y][2];
            actorPositionTopLeft = Levels.allPositionVectors[turretPos.X, turretPos.Y][2];

            targetPosition = targetPos;
            currentLinearSpeed = speed;

            actorPositionCenter += launchOffset;
            actorPositionTopLeft += launchOffset;
            // The lifetime is the turret's target range divided by its muzzle speed, not by the
            // speed argument; for example, range 120 at speed 240 gives 0.5 s.
            duration = firingTurret.currentTargetRange / firingTurret.MaxProjectileLinearSpeed;

            currentLinearDirection = targetPos - actorPositionTopLeft;
            currentLinearDirection.Normalize();

            float deltaX = targetPos.X - actorPositionTopLeft.X;
            float deltaY = targetPos.Y - actorPositionTopLeft.Y;

            // Atan2 gives the heading from the positive X axis, matching the normalized direction
            // above.
            rotation = (float)System.Math.Atan2(deltaY, deltaX);

            this.damage = damage;
            this.payloadRadius = damageRadius;
            this.firingTurret = firingTurret;
            this.currentTargetEnemy = targetEnemy; //keeping track of last enemy      

            // Ball shots get a cannon trail; every other projectile gets a bullet trail.
            if (this is Ball)
            {
                emitterHandle = EmitterManager.CreateEmitter(EmitterType.CannonTrail, actorPositionTopLeft, rotation);
            }
            else
            {
                emitterHandle = EmitterManager.CreateEmitter(EmitterType.BulletTrail, actorPositionTopLeft, rotation);
            }
            
        }

        public override void SpawnActorInGameCollections()
        {
            gameLogic.projectiles.Add(this);
        }

        public override void RemoveActorFromGameCollections()
        {
            gameLogic.projectiles.Garbage.Add(this);
        }

        /// <summary>
        /// Projectiles occupy no grid squares, so both grid updates do nothing.
        /// </summary>
        public override void UpdateGridWithActorLocation(char[,] gridToUpdate)
        {
        }

        public override void UpdateGridDeleteActorLocation(char[,] gridToUpdate)
        {
        }
    }
}
