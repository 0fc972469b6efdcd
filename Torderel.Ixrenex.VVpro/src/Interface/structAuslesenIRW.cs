using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    /// <summary>
    /// Read request for one account sheet over the period from Von to Bis in the business year Wj.
    /// </summary>
    public struct structAuslesenIRW
    {
        public string Kontoblatt { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public string Wj { get; set; }
        public string DataPath { get; set; }
    }
}
