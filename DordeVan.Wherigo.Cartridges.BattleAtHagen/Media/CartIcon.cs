/*
 * Media bundle for the cartridge icon: one JPG resource whose bytes come from the generated
 * Properties.Resources class, under the name "Cart Icon".
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    public class CartIcon : ZMedia
    {
        public CartIcon ()
        {
            Name = "Cart Icon";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.CartIcon
                }
            };
        }
    }
}
