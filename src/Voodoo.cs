/*
 * Sets up a voodoo area-effect turret from Dashboard's shared attributes and its texture IDs, then
 * calls Initialise once those fields are set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace HornSwaggerRTS
{
    public class Voodoo : TurretAreaEffect
    {
        public Voodoo()
        {

            this.actorAttr = Dashboard.voodooActorAttr;
            this.actorTypeID = ActorTypeID.voodoo;
            this.TextureID = TextureID.skincard;
            this.childTextureID = ChildTextureID.voodoo;
            // This field is static, so the assignment changes the edge size shared by every Actor.
            Actor.edgeSizeStatic = 2;
            this.edgeSize = 2;
            this.actorFootingNumber = 4;
            Initialise();
        }

        public override void Fire()
        {

        }
    }
}
