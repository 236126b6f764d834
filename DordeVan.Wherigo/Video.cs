using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// A video the player shows from Uri at Width by Height; Callback runs when the player
    /// continues.
    /// </summary>
    public class Video
    {
        public string Uri { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public Action Callback { get; set; }
    }
}
