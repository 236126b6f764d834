/*
 * Third stop in the chain. It starts inactive until HitchingPost's OnEnter activates it, and
 * entering it passes the player on to Tavern.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones
{
    public class Jail : Zone
    {
        public Jail (IWherigo state) : base(state)
        {
            Name = "Jail";
            Description = "A small wooden jail with a rock base.  Not too sturdy.";
            Visible = true;
            Active = false;
            ProximityRange = new Distance(20);
            OriginalPoint = new ZonePoint(35.95059998830160, -79.73704999287920, 0);
            Points = new List<ZonePoint>
            {
                new ZonePoint(35.95068, -79.73715, 0),
                new ZonePoint(35.95068, -79.73695, 0),
                new ZonePoint(35.95052, -79.73695, 0),
                new ZonePoint(35.95052, -79.73715, 0),
            };
        }

        public override void OnEnter()
        {
            // Order mirrors the other zones: switch this zone off, then activate the next stop,
            // Tavern.
            Active = false;
            Wherigo.GetZone<Tavern>().Active = true;
        }
    }
}
