using System.Collections.Generic;

namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Media
{
    /// <summary>
    /// Picture of Agatha's Tear, shown by the Glossary's command; one JPG resource.
    /// </summary>
    public class Tear : ZMedia
    {
        public Tear ()
        {
            Name = "Tear";
            Resources = new List<ZMediaResource>
            {
                new ZMediaResource
                {
                    Type = FileType.Jpg,
                    Bytes = Properties.Resources.Tear
                }
            };
        }
    }
}
