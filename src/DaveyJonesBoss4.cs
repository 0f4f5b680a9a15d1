/*
 * Sets up a boss enemy with the shared daveyJonesActorAttr table, the Boss8 type, textures and
 * animation, a frame rate of 0.12 and a boss health bar, then calls Initialise once every field is
 * assigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using EasyStorage;

namespace HornSwaggerRTS
{
    public class DaveyJonesBoss4 : EnemyBoss
    {
        public DaveyJonesBoss4()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Boss8;
            childTextureID = ChildTextureID.Boss8;
            childAnimationTextureID = ChildAnimationTextureID.Boss8;
            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBarBoss;

            edgeSize = Actor.edgeSizeStatic = 1;

            Initialise();

        }
    }
}
