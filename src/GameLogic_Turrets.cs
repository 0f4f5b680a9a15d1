/*
 * Rebuilds the JollyRoger links among all turrets in three separate passes: clear every list, let
 * each living JollyRoger fire, then let each living turret total its effect and refresh its
 * upgrade. Keeping the passes apart means no list is cleared after a fire in this call, and no
 * turret totals before every JollyRoger has fired.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
     public partial class GameLogic
     {
          /// <summary>
          /// Recalculate stats when a JollyRoger is placed.  (Jolly Roger = Area of effect tower)
          /// </summary>
          /// <param name="currentTurret"></param>
          public void JollyRoger_RecalculateAll(Turret currentTurret)
          {
               // Dead turrets are cleared too, so none keeps stale links.
               foreach (Turret turret in turrets)
               {
                    turret.JollyRoger_ClearJollyRogerList();

                    if (turret is JollyRoger)
                    {
                         JollyRoger jollyRoger = turret as JollyRoger;
                         jollyRoger.JollyRoger_ClearTurretList();
                    }
               }

               foreach (Turret turret in turrets)
               {
                    if (turret.Dead == false)
                    {
                         if (turret is JollyRoger)
                         {
                              JollyRoger jollyRoger = turret as JollyRoger;

                              jollyRoger.Fire();
                         }
                    }
               }

               // By this point every living JollyRoger has fired, so each turret's total covers
               // all of them.
               foreach (Turret turret in turrets)
               {
                    if (turret.Dead == false)
                    {
                         turret.JollyRoger_CalculateCumulativeEffect();
                         turret.RefreshUpgradeTurret_ForJollyRoger();
                    }

               }
          }

     }
}
