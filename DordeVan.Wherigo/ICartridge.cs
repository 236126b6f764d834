namespace DordeVan.Wherigo
{
    /// <summary>
    /// OnInit registers the cartridge's zones, tasks and items; OnStart runs when the player starts it.
    /// </summary>
    public interface ICartridge
    {
        void OnInit ();
        void OnStart ();
    }
}
