/*
 * Media bundle holding the Chapel picture: one JPG resource read from Properties.Resources, used
 * by the Chapel and Overlook zones.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    public class Chapel : ZMedia
    {
        public Chapel ()
        {
            Name = "Chapel";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.Chapel
                }
            };
        }
    }
}
