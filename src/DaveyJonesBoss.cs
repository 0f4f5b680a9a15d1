#region File Description
//-----------------------------------------------------------------------------
// DaveyJonesBoss.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion

namespace HornSwaggerRTS
{
    /// <summary>
    /// Davey Jones boss enemy.
    /// </summary>
    public class DaveyJonesBoss : EnemyBoss
    {

        /// <summary>
        /// Set enemy attributes, texture information and Actor base class initialisations
        /// </summary>
        public DaveyJonesBoss()
        {
            // Davey Jones reads its stats from the same Dashboard.daveyJonesActorAttr set that
            // DaveyJonesSingleEnemy uses, so changing those values changes both versions of this
            // character.
            actorAttr = Dashboard.daveyJonesActorAttr;
            actorTypeID = ActorTypeID.Boss2;
            childTextureID = ChildTextureID.Boss2;
            childAnimationTextureID = ChildAnimationTextureID.Boss2;
            AnimationFrameRate = 0.12f;
            // The boss uses the boss health bar texture set, where the single enemy uses the plain
            // health bar.
            childTextureSetID = ChildTextureSetID.healthBarBoss;
           
            // edgeSizeStatic is static, so this assignment applies to every Actor, not just this
            // one. Initialise is called last, after all the fields above have been assigned.
            Actor.edgeSizeStatic = 1;
            edgeSize = 1;
            Initialise(); 
        }
    }
}
