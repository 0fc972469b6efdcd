using System.Collections;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Transfer parameters for one package. The Hashtables hold the receipt positions and
    /// application positions to send.
    /// </summary>
    public struct structUebertragungsInfos
    {
        public Hashtable BelegSendPositions { get; set; }
        public Hashtable AntragSendPositions { get; set; }
        public int IdZertifikat { get; set; }
        public int IdZustellvertreter { get; set; }
        public int IdVATRefundApplicationPackage { get; set; }
        public decimal Uebertragungsvolumen { get; set; }
    }
}
