/*
 * Configures a boss enemy from the shared jackTar attribute set on Dashboard. It sets the boss
 * actor and texture IDs, the boss health-bar texture set and a one-square edge, then runs the
 * inherited initialisation last.
 */
#region System Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;

#endregion

namespace HornSwaggerRTS
{
    public class JackTarBoss : EnemyBoss
    {
        #region Construction

        public JackTarBoss()
        {
            actorAttr = Dashboard.jackTarActorAttr;
            actorTypeID = ActorTypeID.Boss3;
            childTextureID = ChildTextureID.Boss3;
            childAnimationTextureID = ChildAnimationTextureID.Boss3;

            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBarBoss;
            Actor.edgeSizeStatic = 1;
            edgeSize = 1;

            Initialise();
        }

        #endregion
    }
}
