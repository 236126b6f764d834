/*
 * Immutable map position. Altitude defaults to zero, and Zone.Contains reads only Latitude and
 * Longitude, never Altitude.
 */
namespace DordeVan.Wherigo
{
    public class ZonePoint
    {
        public ZonePoint (double latitude, double longitude, double altitude = 0)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double Altitude { get; }
    }
}
