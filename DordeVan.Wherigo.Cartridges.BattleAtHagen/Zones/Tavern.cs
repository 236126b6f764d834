/*
 * Fourth and last stop. It starts inactive until Jail's OnEnter activates it, and entering it
 * reactivates Chapel, closing the loop of zones.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones
{
    public class Tavern : Zone
    {
        public Tavern (IWherigo state) : base(state)
        {
            Name = "Tavern";
            Description = "A small wooden tavern for this town, no bigger than your castle's bedroom.";
            Visible = true;
            Active = false;
            ProximityRange = new Distance(20);
            OriginalPoint = new ZonePoint(35.9496999740601, -79.7355499903361, 0);
            Points = new List<ZonePoint>
            {
                new ZonePoint(35.94979, -79.73565, 0),
                new ZonePoint(35.94979, -79.73545, 0),
                new ZonePoint(35.94964, -79.73545, 0),
                new ZonePoint(35.94964, -79.73565, 0),
            };
        }

        public override void OnEnter()
        {
            Active = false;
            // Reactivating Chapel means a later entry there runs its steps again: it completes the
            // task again and reopens Overlook.
            Wherigo.GetZone<Chapel>().Active = true;
        }
    }
}
