using System.Collections.Generic;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// An area on the map, the polygon of Points whose corners run in order around the edge. Only
    /// an Active zone is entered.
    /// </summary>
    public class Zone : ZObject
    {
        public Zone (IWherigo wherigo) : base(wherigo)
        {
        }

        /// <summary>
        /// A zone shows on the map unless the cartridge hides it.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Active { get; set; }
        public Distance ProximityRange { get; set; }
        public ZonePoint OriginalPoint { get; set; }
        public List<ZonePoint> Points { get; set; }
        public ZMedia Media { get; set; }

        /// <summary>
        /// The items placed in the zone, seen by a player who stands in it.
        /// </summary>
        public List<ZItem> Items { get; } = new List<ZItem>();

        /// <summary>
        /// Called by the engine when the player walks into the zone while it is active.
        /// </summary>
        public virtual void OnEnter ()
        {
        }

        /// <summary>
        /// Counts the edges that a line running west from the point crosses: an odd count is
        /// inside.
        /// </summary>
        public bool Contains (ZonePoint point)
        {
            var inside = false;

            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                var a = Points[i];
                var b = Points[j];

                if ((a.Latitude > point.Latitude) != (b.Latitude > point.Latitude) &&
                    point.Longitude > a.Longitude + (b.Longitude - a.Longitude) * (point.Latitude - a.Latitude) / (b.Latitude - a.Latitude))
                    inside = !inside;
            }

            return inside;
        }
    }
}
