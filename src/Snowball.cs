/*
 * Defines a blue projectile that plays a freeze explosion when released. It then gives each living
 * enemy within payloadRadius of its top-left position a chance to receive a cold payload. Any
 * turret type can fire it, and the odds and duration come from that turret.
 */
using ProjectMercury;
using ProjectMercury.Emitters;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class Snowball : Projectile
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Snowball()
        {
            this.actorAttr = Dashboard.ballActorAttr;
            this.actorTypeID = ActorTypeID.snowball;
            this.TextureID = HornSwaggerRTS.TextureID.skincard;

            this.childTextureID = ChildTextureID.snowball;
            this.DrawColour = Color.Blue;

            this.Initialise();
        }

        public override void ReleasePayload(Turret sourceTurret)
        {
            // A radius of zero or less throws before any effect is created.
            if (this.payloadRadius <= 0)
            {
                throw new Exception("There is no radius for this snowball to explode");
            }

            EmitterManager.CreateEmitter(EmitterType.FreezeExplosion, this.actorPositionTopLeft);

            foreach (Enemy enemy in gameLogic.enemies)
            {
                if (!enemy.Dead)
                {
                    float distance = Vector2.Distance(this.actorPositionTopLeft, enemy.actorPositionTopLeft);

                    if (distance <= this.payloadRadius)
                    {
                        float percent = sourceTurret.FirePayloadMagnitude;
                        // num is uniform in [0, 100), so FirePayloadMagnitude acts as a per-enemy
                        // percent chance. A value of 30 hits about three enemies in ten, 100 or
                        // more always hits, and 0 never does.
                        float num = (float)(gameLogic.random.NextDouble() * 100);

                        if (percent > num)
                        {
                            // The cold payload always carries a magnitude of 1; only its duration
                            // comes from the turret.
                            enemy.ReceivePayload(sourceTurret, PayloadType.cold, 1, sourceTurret.FirePayloadDuration);
                        }
                    }
                }
            }
        }
    }
}
