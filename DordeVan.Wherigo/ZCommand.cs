using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// A choice the player makes on an item; choosing it runs Action.
    /// </summary>
    public class ZCommand
    {
        public ZCommand (Action action)
        {
            Action = action;
        }

        public Action Action { get; }
        public string Text { get; set; }
        public bool Enabled { get; set; }
    }
}
