using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// Base of every cartridge: the engine it was given and the details a player shows before the
    /// cartridge starts.
    /// </summary>
    public abstract class Cartridge
    {
        public Cartridge (IWherigo wherigo)
        {
            Wherigo = wherigo;
        }

        public IWherigo Wherigo { get; }

        public string Name { get; set; }
        public string Description { get; set; }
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
