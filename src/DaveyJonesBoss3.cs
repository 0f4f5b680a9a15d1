/*
 * Sets up the third Davey Jones boss with the boss actor attributes, the Boss6 sprite and
 * animation, a boss health bar and an edge size of 1, then calls Initialise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace HornSwaggerRTS
{
    public class DaveyJonesBoss3 : EnemyBoss
    {

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public DaveyJonesBoss3()
        {
            this.actorAttr = Dashboard.daveyJonesActorAttr;
            this.actorTypeID = ActorTypeID.Boss6;

            this.childTextureID = ChildTextureID.Boss6;
            this.childAnimationTextureID = ChildAnimationTextureID.Boss6;
            this.AnimationFrameRate = 0.12f;
            this.childTextureSetID = ChildTextureSetID.healthBarBoss;
            // edgeSizeStatic is static, so this assignment changes it for every Actor, not only
            // for this boss.
            Actor.edgeSizeStatic = 1;
            this.edgeSize = 1;

            this.Initialise();
        }
        #endregion
    }
}
