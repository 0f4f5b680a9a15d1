/*
 * Defines a purple projectile whose payload plays a baffle explosion effect and sound. It then
 * gives each living enemy within payloadRadius of its top-left position either a full freeze or a
 * random slow. The freeze chance, freeze range, speed range and slow time all come from the
 * FuttockShroud that fired it.
 */
using ProjectMercury;
using ProjectMercury.Emitters;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace HornSwaggerRTS
{
    public class Baffleball : Projectile
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Baffleball()
        {
            this.actorAttr = Dashboard.ballActorAttr;
            this.actorTypeID = ActorTypeID.baffleball;
            this.TextureID = HornSwaggerRTS.TextureID.skincard;

            this.childTextureID = ChildTextureID.snowball;
            this.DrawColour = Color.Purple;

            // Initialise runs last so that it sees the attributes, textures and colour set above.
            this.Initialise();
        }

        public override void ReleasePayload(Turret sourceTurret)
        {
            if (this.payloadRadius <= 0)
            {
                throw new Exception("There is no radius for this baffleball to explode");
            }

            EmitterManager.CreateEmitter(EmitterType.BaffleExplosion, this.actorPositionTopLeft);

            SoundManager.PlaySound(SoundID.explosion_baffleball);

            // The baffle settings exist only on FuttockShroud, so any other source turret throws
            // here.
            if (sourceTurret is FuttockShroud == false)
            {
                throw new Exception("Only futtockShrouds can fire a baffleball");
            }

            FuttockShroud sourceShroud = (FuttockShroud)sourceTurret;

            foreach (Enemy enemy in gameLogic.enemies)
            {
                if (!enemy.Dead)
                {
                    float distance = Vector2.Distance(this.actorPositionTopLeft, enemy.actorPositionTopLeft);

                    if (distance <= this.payloadRadius)
                    {
                        // Each enemy in range rolls on its own, and the roll lies in [0, 1), so
                        // BafflePercentFreeze acts as a fraction: a value of 0.25 freezes about
                        // one enemy in four.
                        float difficultyType = (float)gameLogic.random.NextDouble();

                        float percent = 0;
                        float duration = 0;

                        if (difficultyType < sourceShroud.BafflePercentFreeze)
                        {
                            percent = 100;
                            duration = (float)(gameLogic.random.NextDouble() * (sourceShroud.BaffleMaxFreezeDuration - sourceShroud.BaffleMinFreezeDuration) + sourceShroud.BaffleMinFreezeDuration);
                        }
                        else
                        {
                            float speed = (float)(gameLogic.random.NextDouble() * (sourceShroud.BaffleMaxSpeed - sourceShroud.BaffleMinSpeed) + sourceShroud.BaffleMinSpeed);
                            // Speed is a multiplier drawn from [BaffleMinSpeed, BaffleMaxSpeed)
                            // and percent is the slowdown, so a speed of 0.6 gives a percent of 40
                            // lasting BaffleSpeedTime.
                            percent = 100 - (speed * 100);
                            duration = sourceShroud.BaffleSpeedTime;
                        }

                        enemy.ReceivePayload(sourceTurret, PayloadType.baffle, percent, duration);
                    }
                }
            }
        }
    }
}
