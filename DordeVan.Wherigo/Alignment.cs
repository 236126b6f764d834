/*
 * Where a MessageBox places its media. Left is the only value.
 */
namespace DordeVan.Wherigo
{
    public enum Alignment
    {
        Left,
    }
}
