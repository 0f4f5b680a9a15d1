/*
 * A decoration whose effect plays its wave animation; the constructor sets only its type and child
 * texture, then calls Initialise.
 */
using HornSwaggerRTS;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
   public class DeadTree : Decoration
   {
      public DeadTree()
      {

         actorTypeID = ActorTypeID.deadTree;
         childTextureID = ChildTextureID.deadTree;

         Initialise();

      }

      public override void PerformDecorationEffect()
      {
         Animate(AnimationStripID.deadTreeWave);
      }
   }
}
