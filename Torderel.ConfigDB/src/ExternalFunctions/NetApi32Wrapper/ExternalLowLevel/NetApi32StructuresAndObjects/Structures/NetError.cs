namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    /// <summary>
    /// http://msdn.microsoft.com/en-us/library/aa370674%28VS.85%29.aspx
    /// </summary>
    internal enum NetError : uint
    {
        /// <summary>No error.</summary>
        NERR_Success      = 0,
        /// <summary>First error code for the base LAN Manager system error range.</summary>
        NERR_BASE         = 2100,
        /// <summary>
        /// Base plus sixteen, so this value is 2116.
        /// </summary>
        NERR_UnknownDevDir= (NERR_BASE + 16),
        /// <summary>The sharename specified in the buf->shi502_netname member already exists on the server.</summary>
        NERR_DuplicateShare = (NERR_BASE + 18),
        /// <summary>The specified information buffer is too small.</summary>
        NERR_BufTooSmall = (NERR_BASE + 23),
    }
}
