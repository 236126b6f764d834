using System.Collections.Generic;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// What a cartridge registers with the engine, and the player that shows its dialogs.
    /// </summary>
    public interface IWherigo
    {
        List<Zone> Zones { get; }
        List<IZTask> Tasks { get; }
        /// <summary>
        /// The items the player carries.
        /// </summary>
        List<ZItem> Inventory { get; }
        IPlayerApp PlayerApp { get; }

        /// <summary>
        /// The registered zone of type T, or null when none is.
        /// </summary>
        T GetZone<T> () where T : Zone;
        /// <summary>
        /// The registered task of type T, or null when none is.
        /// </summary>
        T GetTask<T> () where T : IZTask;
    }
}
