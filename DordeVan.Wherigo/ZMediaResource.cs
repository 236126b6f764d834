/*
 * One file of a ZMedia: its format and its raw bytes.
 */
namespace DordeVan.Wherigo
{
    public class ZMediaResource
    {
        public FileType Type { get; set; }
        public byte[] Bytes { get; set; }
    }
}
