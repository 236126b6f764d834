using System.Collections.Generic;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// A thing the player carries or sees in a zone; its enabled Commands are offered to the
    /// player.
    /// </summary>
    public class ZItem : ZObject
    {
        public ZItem (IWherigo wherigo) : base(wherigo)
        {
        }

        public bool Visible { get; set; }
        public ZMedia Media { get; set; }
        public List<ZCommand> Commands { get; set; } = new List<ZCommand>();
    }
}
