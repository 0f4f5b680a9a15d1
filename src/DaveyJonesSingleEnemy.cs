#region File Description
//-----------------------------------------------------------------------------
// DaveyJonesSingleEnemy.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Davey Jones single enemy.
    /// </summary>
    public class DaveyJonesSingleEnemy : EnemySingle
    {

        /// <summary>
        /// Set enemy attributes, texture information and Actor base class initialisations
        /// </summary>
        public DaveyJonesSingleEnemy()
        {
            // This enemy shares Dashboard.daveyJonesActorAttr with DaveyJonesBoss, so editing
            // those attributes changes both.
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Enemy5;
            childTextureID = ChildTextureID.Enemy5;
            childAnimationTextureID = ChildAnimationTextureID.Enemy5;
            AnimationFrameRate = 0.12f;
            // The single enemy gets the ordinary health bar texture set, where the boss version
            // uses healthBarBoss.
            childTextureSetID = ChildTextureSetID.healthBar;
           
            // edgeSizeStatic is static and shared by all actors, so each constructor that sets it
            // overwrites the previous value. Initialise runs only after all the fields above are
            // assigned.
            Actor.edgeSizeStatic = 1;
            edgeSize = 1;
            Initialise(); 
        }
    }
}
