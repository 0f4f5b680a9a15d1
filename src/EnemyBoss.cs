/*
 * Marks an enemy as a boss, which selects the boss death emitters and sound, and makes
 * ReceiveDamage return true whatever the base call returns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HornSwaggerRTS
{
    public abstract class EnemyBoss : Enemy
    {
        public EnemyBoss()
        {
            isBoss = true;
        }

        public override bool ReceiveDamage(Turret sourceActor, float damageAmount)
        {
            base.ReceiveDamage(sourceActor, damageAmount);
            return true;
        }
    }
}
