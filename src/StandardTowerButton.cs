/*
 * A tower button that stores the footprint it is built with and, on selection, sets the gameplay
 * screen's selected-unit edge size to 2 before the base selection logic runs.
 */
using HornSwaggerRTS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace HornSwaggerRTS
{
   /// <summary>
   /// StandardTowerButton
   /// </summary>
   class StandardTowerButton : TowerButton
   {
      public StandardTowerButton(ChildTextureID textureInitialState, ChildTextureID textureSecondaryState, ChildTextureID texturePointerIcon, Vector2 drawPosition, ActorTypeID buttonActorTypeID, int footprint)
         : base(textureInitialState, textureSecondaryState, texturePointerIcon, buttonActorTypeID, drawPosition)
      {
         ActorFootprint = footprint;
      }

      public override void doSelectThisButton()
      {
         // Set first so the value is already in place while the base method runs.
         gameplayScreen.EdgeSizeOfSelectedUnit_IntUnits = 2;
         base.doSelectThisButton();
      }

   }
}
