/*
 * Immutable distance in meters, used for a Zone's ProximityRange.
 */
namespace DordeVan.Wherigo
{
    public class Distance
    {
        public Distance (double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }
    }
}
