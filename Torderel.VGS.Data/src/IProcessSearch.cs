using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// One search hit, naming the process, step and function that matched.
    /// </summary>
    public interface IProcessSearch
    {
        int ProcessID { get; set; }
        int Version { get; set; }
        int Status { get; set; }
        string ProcessName { get; set; }
        DateTime AnlageDatum { get; set; }
        DateTime AenderungDatum { get; set; }
        int AenderungMitarbeiterNummer { get; set; }
        string AenderungMitarbeiterName { get; set; }
        /// <summary>
        /// Int flags report which field the match was found in.
        /// </summary>
        int FindInDetail { get; set; }
        int FindInZielNutzen { get; set; }
        int FindInVerknuepfung { get; set; }
        int FindInZustaendigkeit { get; set; }
        string ProzesspunktUniqueId { get; set; }
        string ProzesspunktNummer { get; set; }
        string ProzesspunktBezeichnung { get; set; }
        string FunktionKuerzel { get; set; }
        string FunktionBezeichnung { get; set; }
        string FunktionKey { get; set; }
    }
}
