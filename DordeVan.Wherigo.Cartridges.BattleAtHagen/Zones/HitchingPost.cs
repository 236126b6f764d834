/*
 * Second walking stop after the Overlook quiz. It starts inactive until Overlook's GoToNextZone
 * switches it on, and entering it hands the player on to Jail.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones
{
    public class HitchingPost : Zone
    {
        public HitchingPost (IWherigo state) : base(state)
        {
            Name = "Hitching Post";
            Description = "A post to which you can hitch horses.  It also has a map of Hagen and its surroundings.";
            Visible = true;
            Active = false;
            ProximityRange = new Distance(20);
            OriginalPoint = new ZonePoint(35.94979998270670, -79.73626664479570, 0);
            Points = new List<ZonePoint>
            {
                new ZonePoint(35.94988, -79.73636, 0.0),
                new ZonePoint(35.94988, -79.73617, 0.0),
                new ZonePoint(35.94972, -79.73617, 0.0),
                new ZonePoint(35.94972, -79.73636, 0.0),
            };
        }
        
        /// <summary>
        /// Deactivates itself before activating Jail, so only one stop of the chain is switched on
        /// at a time.
        /// </summary>
        public override void OnEnter()
        {
            Active = false;
            Wherigo.GetZone<Jail>().Active = true;
        }
    }
}
