/*
 * Media bundle holding the Overlook picture: one JPG resource read from Properties.Resources,
 * shown in the Overlook zone's first message.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    public class Overlook : ZMedia
    {
        public Overlook ()
        {
            Name = "Overlook";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.Overlook
                }
            };
        }
    }
}
