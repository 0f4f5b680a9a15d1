/*
 * An enemy whose constructor sets its attributes, textures, animation frame rate and edge size
 * before Initialise, and which returns itself to the free-booter pool when removed.
 */
using HornSwaggerRTS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
   public class FreeBooterEnemy : EnemySingle
   {
      public FreeBooterEnemy()
      {
         actorAttr = Dashboard.freeBooterActorAttr;

         actorTypeID = ActorTypeID.Enemy1;
         
         childTextureID = ChildTextureID.Enemy1;
         childTextureSetID = ChildTextureSetID.healthBar;
         childAnimationTextureID = ChildAnimationTextureID.Enemy1;

         AnimationFrameRate = 0.12f;
         // Static and shared by all actors, so each constructor that sets it overwrites the last
         // value; the crow's nest sets 2.
         Actor.edgeSizeStatic = 1;
         edgeSize = 1;
         Initialise();
      }

      public override void RemoveActorFromGameCollections()
      {
         gameLogic.PoolFreeBooter.Return(this);

         base.RemoveActorFromGameCollections();
      }

   }
}
