/*
 * Checks when the engine enters zones. A zone fires only while active and only when the player
 * walks in, and containment follows the zone's polygon rather than the box around it. A full
 * cartridge run shows the Battle at Hagen zones activating one after another as each is reached,
 * with engines built without a player because these zones show no dialogs.
 */
using System.Globalization;
using System.Linq;
using DordeVan.Wherigo;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Tasks;
using DordeVan.Wherigo.Cartridges.BattleAtHagen.Zones;
using Xunit;

namespace BlazorWig.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// A zone that is active from the start and counts its OnEnter calls, so tests can see how
        /// often the engine entered it.
        /// </summary>
        private class CountingZone : Zone
        {
            public int Entered;

            public CountingZone (IWherigo wherigo, params ZonePoint[] corners) : base(wherigo)
            {
                Active = true;
                Points = corners.ToList();
            }

            public override void OnEnter () => Entered++;
        }

        [Fact]
        public void ActiveZoneIsEnteredEachTimeThePlayerWalksIn ()
        {
            var engine = new WherigoEngine(null);
            // Corners given as latitude, longitude pairs, making a square from 0 to 2 on both
            // axes.
            var square = new[] { new ZonePoint(0, 0), new ZonePoint(0, 2), new ZonePoint(2, 2), new ZonePoint(2, 0) };
            var zone = new CountingZone(engine, square);
            var inactive = new CountingZone(engine, square) { Active = false };
            engine.Zones.AddRange(new[] { zone, inactive });

            // Latitude 3 lies north of the square, so nothing is entered yet.
            engine.UpdatePosition(new ZonePoint(3, 1));
            Assert.Equal(0, zone.Entered);

            engine.UpdatePosition(new ZonePoint(1, 1));
            // Moving inside the square keeps the zone in the engine's zones-here set, so it is not
            // entered again.
            engine.UpdatePosition(new ZonePoint(1.5, 1.5));
            Assert.Equal(1, zone.Entered);

            // Longitude 3 is east of the square, so the player leaves it, and stepping back in
            // enters it a second time.
            engine.UpdatePosition(new ZonePoint(1, 3));
            engine.UpdatePosition(new ZonePoint(1, 1));
            Assert.Equal(2, zone.Entered);
            Assert.Equal(0, inactive.Entered);
        }

        [Fact]
        public void ZoneIsItsPolygonNotTheBoxAroundIt ()
        {
            var engine = new WherigoEngine(null);
            // A triangle whose long edge runs from (0,2) to (2,0), along the line where latitude
            // plus longitude equals 2.
            var triangle = new CountingZone(engine, new ZonePoint(0, 0), new ZonePoint(0, 2), new ZonePoint(2, 0));
            engine.Zones.Add(triangle);

            // (1.5, 1.5) sums to 3, beyond the long edge, so it is outside even though it lies
            // inside the bounding box.
            engine.UpdatePosition(new ZonePoint(1.5, 1.5));
            Assert.Equal(0, triangle.Entered);

            // (0.5, 0.5) sums to 1, inside the triangle.
            engine.UpdatePosition(new ZonePoint(0.5, 0.5));
            Assert.Equal(1, triangle.Entered);
        }

        /// <summary>
        /// Overlook's dialogs need the player, so PlayerTests walks from Overlook to Hitching Post.
        /// </summary>
        [Fact]
        public void CartridgeLeadsFromZoneToZone ()
        {
            // Its date is written month first, which a day-first culture can't read.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            var engine = new WherigoEngine(null);
            // Fully qualified because the imported DordeVan.Wherigo namespace has its own abstract
            // Cartridge.
            var cartridge = new DordeVan.Wherigo.Cartridges.BattleAtHagen.Cartridge(engine);
            // OnInit must run first so that GetTask and GetZone find the registered zones and
            // tasks.
            cartridge.OnInit();
            cartridge.OnStart();
            var visitChapel = engine.GetTask<VisitChapel>();
            Assert.True(visitChapel.IsActive);
            Assert.False(visitChapel.IsComplete);

            engine.UpdatePosition(engine.GetZone<Chapel>().OriginalPoint);
            Assert.True(visitChapel.IsComplete);
            Assert.False(engine.GetZone<Chapel>().Active);
            Assert.True(engine.GetZone<Overlook>().Active);

            // Activates Hitching Post directly, as answering Overlook's questions does in
            // PlayerTests.
            engine.GetZone<HitchingPost>().Active = true;
            engine.UpdatePosition(engine.GetZone<HitchingPost>().OriginalPoint);
            Assert.True(engine.GetZone<Jail>().Active);
            engine.UpdatePosition(engine.GetZone<Jail>().OriginalPoint);
            Assert.True(engine.GetZone<Tavern>().Active);
            engine.UpdatePosition(engine.GetZone<Tavern>().OriginalPoint);
            Assert.False(engine.GetZone<Tavern>().Active);
            Assert.True(engine.GetZone<Chapel>().Active);
        }
    }
}
