/*
 * Builds a green projectile. On release it starts freeze and baffle explosion emitters and plays a
 * sound. It then applies a glue payload to every living enemy within payloadRadius, using the
 * firing turret's payload magnitude and duration.
 */
using System;

namespace HornSwaggerRTS
{
    public class Glueball : Projectile
    {
        public Glueball()
        {
            actorAttr = Dashboard.ballActorAttr;
            actorTypeID = ActorTypeID.glueball;

            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.glueball;

            DrawColour = Microsoft.Xna.Framework.Color.Green;
           
            Initialise();
        }
        public override void ReleasePayload(Turret sourceTurret)
        {
            // A zero or negative radius throws before any emitter or sound starts, so
            // payloadRadius must be positive by the time the payload is released.
            if (payloadRadius <= 0)
                throw new Exception("There is no radius for this glueball to explode");
                
            EmitterManager.CreateEmitter(EmitterType.FreezeExplosion, actorPositionTopLeft);
            EmitterManager.CreateEmitter(EmitterType.BaffleExplosion, actorPositionTopLeft);

            SoundManager.PlaySound(SoundID.explosion_baffleball);

            foreach (Enemy a in gameLogic.enemies)
            {
                if (a.Dead)
                    continue;
                // Distance is measured between top-left positions and the test includes the edge.
                // For example, with radius 50, an enemy whose top-left is 30 pixels right and 40
                // down is at distance 50 and is hit.
                float f = Microsoft.Xna.Framework.Vector2.Distance(actorPositionTopLeft, a.actorPositionTopLeft);
                if (f <= payloadRadius)
                {
                    float magnitude = sourceTurret.FirePayloadMagnitude;
                    a.ReceivePayload(sourceTurret, PayloadType.glue, magnitude, sourceTurret.FirePayloadDuration);
                }
            }
            
        }
    }
}
