/*
 * Builds a concrete floater with edge size 2. The value is written both to the instance and to the
 * shared static Actor.edgeSizeStatic, and both are set before Initialise runs.
 */
namespace HornSwaggerRTS
{
    public class FloaterM:Floater
    {
        public FloaterM()
            : base()
        {
            actorAttr = Dashboard.floaterMActorAttr;
            actorTypeID = ActorTypeID.floaterM;
           TextureID = TextureID.skincard;
          childTextureID = ChildTextureID.floaterM;
            Actor.edgeSizeStatic = 2;
            edgeSize = 2;
             Initialise();
        }
    }
}
