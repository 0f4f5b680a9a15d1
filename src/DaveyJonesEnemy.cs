/*
 * Configures a single enemy from the shared daveyJones attribute set on Dashboard, with its own
 * actor and texture IDs, a health bar and a one-square edge.
 */
#region System Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;

#endregion

namespace HornSwaggerRTS
{
    public class DaveyJonesEnemy : EnemySingle
    {
        #region Construction

        public DaveyJonesEnemy()
        {
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Enemy6;
            childTextureID = ChildTextureID.Enemy6;
            childAnimationTextureID = ChildAnimationTextureID.Enemy6;

            AnimationFrameRate = 0.12f;
            childTextureSetID = ChildTextureSetID.healthBar;
            // edgeSizeStatic is set through the Actor type, so it is shared, not per instance.
            Actor.edgeSizeStatic = 1;
            edgeSize = 1;

            // Runs after every field above is assigned, so anything it reads from them is already
            // set.
            Initialise();
        }

        #endregion
    }
}
