using Torderel.Ixrenex.VVpro.ExternalComponents;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Protocol file as fetched: its raw bytes and the file name to store it under.
    /// </summary>
    public struct BZStProtokollAbruf
    {
        public byte[] Inhalt { get; set; }
        public string fileName { get; set; }
    }
}
