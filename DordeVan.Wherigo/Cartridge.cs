using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// Base of every cartridge: the engine it was given and the details a player shows before the
    /// cartridge starts.
    /// </summary>
    public abstract class Cartridge : ZObject
    {
        public Cartridge (IWherigo wherigo) : base(wherigo)
        {
        }

        public CartridgeActivity Activity { get; set; }
        public string StartingLocationDescription { get; set; }
        public ZonePoint StartingLocation { get; set; }
        public string Version { get; set; }
        public string Company { get; set; }
        public string Author { get; set; }
        public string BuilderVersion { get; set; }
        public DateTime CreateDate { get; set; }
        public string TargetDevice { get; set; }
        public string TargetDeviceVersion { get; set; }
        public int CountryId { get; set; }
        public int StateId { get; set; }
        public ZMedia Media { get; set; }
        public ZMedia Icon { get; set; }
    }
}
