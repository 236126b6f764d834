/*
 * First zone of the walking loop and the only one that starts active. Entering it completes the
 * opening task and opens Overlook; Tavern later reactivates it.
 */
using System.Collections.Generic;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Media;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Tasks;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones
{
    public class Chapel : Zone
    {
        public Chapel (IWherigo state) : base(state)
        {
            Name = "Chapel";
            Description = "A small white chapel used by those living at Hagen.";
            Visible = true;
            Active = true;
            ProximityRange = new Distance(20);
            // The four corners span latitudes 35.95066 to 35.95081 and longitudes -79.7365 to
            // -79.7363, so this point sits at their middle (35.950735, -79.7364).
            OriginalPoint = new ZonePoint(35.95073331197100, -79.73639996846520, 0);
            Points = new List<ZonePoint>
            {
                new ZonePoint(35.95081, -79.7365, 0.0),
                new ZonePoint(35.95081, -79.7363, 0.0),
                new ZonePoint(35.95066, -79.7363, 0.0),
                new ZonePoint(35.95066, -79.7365, 0.0),
            };

            Media = new Media.Chapel();
        }

        /// <summary>
        /// Turns itself off, then reaches the task and the next zone through the shared state, so
        /// both must have been registered by Cartridge.OnInit.
        /// </summary>
        public override void OnEnter()
        {
            Active = false;
            Wherigo.GetTask<VisitChapel>().IsComplete = true;
            Wherigo.GetZone<Overlook>().Active = true;
        }
    }
}
