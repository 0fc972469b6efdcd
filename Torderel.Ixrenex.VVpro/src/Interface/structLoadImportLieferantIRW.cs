using System.Data;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Supplier import: the DataSet holds the read suppliers for business year Wj.
    /// </summary>
    public struct structLoadImportLieferantIRW
    {
        public DataSet Lieferanten { get; set; }
        public string Wj { get; set; }
        public string DataPath { get; set; }
    }
}
