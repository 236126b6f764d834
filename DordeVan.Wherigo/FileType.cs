/*
 * File format of a ZMediaResource's bytes. Jpg is the only value.
 */
namespace DordeVan.Wherigo
{
    public enum FileType
    {
        Jpg,
    }
}
