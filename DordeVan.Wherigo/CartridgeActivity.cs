/*
 * Kind of activity a Cartridge declares. CacheInTrash is the only value.
 */
namespace DordeVan.Wherigo
{
    public enum CartridgeActivity
    {
        CacheInTrash,
    }
}
