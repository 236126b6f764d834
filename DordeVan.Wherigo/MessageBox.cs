using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// A message the player shows; Callback runs when the player continues.
    /// </summary>
    public class MessageBox
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public ZMedia Media { get; set; }
        public Alignment MediaAlignment { get; set; }
        public Action Callback { get; set; }
    }
}
