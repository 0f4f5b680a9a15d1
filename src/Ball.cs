/*
 * A ball projectile that, when its payload is released, plays an explosion effect, a sparkle
 * emitter and one of three explosion sounds, then damages each living enemy within its payload
 * radius by an amount that shrinks with distance, passing the firing turret to ReceiveDamage. The
 * constructor assigns its attributes and drawing identifiers before calling Initialise.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    #region Ball Class


    /// <summary>
    /// Ball class
    /// </summary>
    public class Ball : Projectile
    {
        public Ball()
        {
            actorAttr = Dashboard.ballActorAttr;

            actorTypeID = ActorTypeID.ball;
            TextureID = TextureID.skincard;
            childTextureID = ChildTextureID.ball;
            DrawColour = Color.Black;
            Initialise();
        }

        public override void ReleasePayload(Turret sourceActor)
        {
            // The falloff below divides by payloadRadius, so a zero or negative radius is rejected
            // before anything is played or damaged.
            if (payloadRadius <= 0)
                throw new Exception("There is no radius for this ball to explode");

            EffectsManager.CreateEffect_Explosion(actorPositionTopLeft);
            EmitterManager.CreateEmitter(EmitterType.BallSparkles, actorPositionTopLeft);

            //choose random explosion sound
            int n = gameLogic.random.Next(0, 3);
            if (n == 0)
                SoundManager.PlaySound(SoundID.explosion_01);
            else if (n == 1)
                SoundManager.PlaySound(SoundID.explosion_02);
            else
                SoundManager.PlaySound(SoundID.explosion_03);

            foreach (Enemy e in gameLogic.enemies)
            {
                if (!e.Dead)
                {
                    float d = Vector2.Distance(actorPositionTopLeft, e.actorPositionTopLeft);
                    if (d <= payloadRadius)
                    {
                        // The falloff is linear, from full damage at the centre to none at the
                        // edge: with damage 40, payloadRadius 100 and d 25, hpDeduct = 40 * (75 /
                        // 100) = 30, and an enemy exactly on the radius passes the check but loses
                        // 0.
                        float hpDeduct = damage * ((payloadRadius - d) / payloadRadius);
                        e.ReceiveDamage(sourceActor, hpDeduct);
                    }
                }
            }
        }
    }

    #endregion

    
}
