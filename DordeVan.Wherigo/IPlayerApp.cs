using System;

namespace DordeVan.Wherigo
{
    /// <summary>
    /// The player that runs the cartridge: it shows the engine's dialogs and reports the player's
    /// position.
    /// </summary>
    public interface IPlayerApp
    {
        ZonePoint CurrentPosition { get; }

        /// <summary>
        /// Invoked with the new position whenever the player moves.
        /// </summary>
        Action<ZonePoint> CurrentPositionChangedEvent { get; }

        void MessageBox (MessageBox messageBox);
        void Video (Video video);
        void GetInput (ZInput input);
    }
}
