using System.Collections.Generic;
using System.Linq;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// Holds what the cartridge registers and tells its zones when the player walks into them.
    /// </summary>
    public class WherigoEngine : IWherigo
    {
        private HashSet<Zone> _zonesHere = new HashSet<Zone>();

        public WherigoEngine (IPlayerApp playerApp)
        {
            PlayerApp = playerApp;
        }

        public List<Zone> Zones { get; } = new List<Zone>();
        public List<IZTask> Tasks { get; } = new List<IZTask>();
        public List<ZItem> Inventory { get; } = new List<ZItem>();
        public IPlayerApp PlayerApp { get; }

        /// <summary>
        /// The visible items in the zones the player stands in.
        /// </summary>
        public IEnumerable<ZItem> YouSee => _zonesHere.SelectMany(zone => zone.Items).Where(item => item.Visible);

        public T GetZone<T> () where T : Zone => Zones.OfType<T>().FirstOrDefault();

        public T GetTask<T> () where T : IZTask => Tasks.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Calls OnEnter of each active zone that the position has just entered. Staying inside
        /// doesn't enter again; leaving and coming back does. The zones entered are chosen before
        /// any OnEnter runs, so a zone that one of them activates waits for the next move.
        /// </summary>
        public void UpdatePosition (ZonePoint position)
        {
            var here = Zones.Where(zone => zone.Contains(position)).ToHashSet();
            var entered = Zones.Where(zone => zone.Active && here.Contains(zone) && !_zonesHere.Contains(zone)).ToList();
            _zonesHere = here;

            foreach (var zone in entered)
                zone.OnEnter();
        }
    }
}
