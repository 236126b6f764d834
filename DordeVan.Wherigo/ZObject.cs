namespace DordeVan.Wherigo
{
    /// <summary>
    /// Base of the cartridge and of the zones, tasks and items it registers with the engine.
    /// </summary>
    public abstract class ZObject
    {
        public ZObject (IWherigo wherigo)
        {
            Wherigo = wherigo;
        }

        public IWherigo Wherigo { get; }

        public string Name { get; set; }
        public string Description { get; set; }
    }
}
