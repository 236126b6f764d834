using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// A question the player asks, typed or picked from Choices; OnGetInput receives the answer.
    /// </summary>
    public class ZInput
    {
        public string Text { get; set; }
        public string[] Choices { get; set; }
        public InputType InputType { get; set; }
        public Action<string> OnGetInput { get; set; }
    }
}
