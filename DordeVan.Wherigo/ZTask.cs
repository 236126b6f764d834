namespace DordeVan.Wherigo
{
    /// <summary>
    /// A task the player sees once it is active, marked when complete.
    /// </summary>
    public class ZTask : ZObject, IZTask
    {
        public ZTask (IWherigo wherigo) : base(wherigo)
        {
        }

        public bool IsActive { get; set; }
        public bool IsComplete { get; set; }
    }
}
