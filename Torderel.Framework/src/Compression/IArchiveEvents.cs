using System;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Defines an event set which can be used within all archive operations.
    /// </summary>
    public interface IArchiveEvents
    {
        /// <summary>
        /// Occurs with every compressed, decompressed or extracted byte of data within an archive operation
        /// </summary>
        event EventHandler<ByteProgressionEventArgs> ByteProgress;

        /// <summary>
        /// Occurs when an exception is thrown
        /// </summary>
        event EventHandler<ItemExceptionEventArgs> ItemException;

        /// <summary>
        /// Occurs with every compressed or extracted item within an archive operation
        /// </summary>
        event EventHandler<ItemProgressionEventArgs> ItemProgress;
    }
}
