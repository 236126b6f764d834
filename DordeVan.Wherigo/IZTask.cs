/*
 * A task as the engine lists it. ZTask implements it.
 */
namespace DordeVan.Wherigo
{
    public interface IZTask
    {
        string Name { get; set; }
        string Description { get; set; }
        bool IsActive { get; set; }
        bool IsComplete { get; set; }
    }
}
