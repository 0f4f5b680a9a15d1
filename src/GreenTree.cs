/*
 * Sets up a tree decoration whose decoration effect plays the green-tree wave animation strip.
 */
namespace HornSwaggerRTS
{
    class GreenTree : Decoration
    {
        public GreenTree()
        {
            actorTypeID = ActorTypeID.greenTree;
            childTextureID = ChildTextureID.greenTree;
            Initialise();
        }

        public override void PerformDecorationEffect()
        {
            Animate(AnimationStripID.greenTreeWave);
        }
    }
}
