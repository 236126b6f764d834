/*
 * Media bundle holding the glossary picture: one JPG resource read from Properties.Resources,
 * shown by the Glossary inventory item.
 */
using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    public class Glossary : ZMedia
    {
        public Glossary ()
        {
            Name = "Glossary";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.Glossary
                }
            };
        }
    }
}
