/*
 * Media bundle holding the Gegeodon picture: one JPG resource read from Properties.Resources, set
 * as the cartridge's main media.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    public class Gegeodon : ZMedia
    {
        public Gegeodon ()
        {
            Name = "Gegeodon";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.Gegeodon
                }
            };
        }
    }
}
