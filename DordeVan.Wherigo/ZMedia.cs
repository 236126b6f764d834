/*
 * Named media made of resources, each a file type with bytes.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo
{
    public class ZMedia
    {
        public string Name { get; set; }
        public List<ZMediaResource> Resources { get; set; }
    }
}
