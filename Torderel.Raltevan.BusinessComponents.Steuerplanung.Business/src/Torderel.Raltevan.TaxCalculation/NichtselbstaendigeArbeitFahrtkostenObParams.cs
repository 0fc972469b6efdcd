/*
 * Takes optional distances, a day count and costs, plus AnsatzErhoehterKmSatz as bool?, which has
 * three states: true, false and null; BenutztAnTagen is decimal?, so fractional days are
 * representable.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class NichtselbstaendigeArbeitFahrtkostenObParams : BaseParams
    {
        public bool? AnsatzErhoehterKmSatz { get; set; }
        public decimal? BenutztAnTagen { get; set; }
        public decimal? EinfacheEntfernung { get; set; }
        public decimal? MitPKWZurueckgelegteEntfernung { get; set; }
        public decimal? MitSammelbefoerderungAGZurueckgelegteEntfernung { get; set; }
        public decimal? TatsaechlicheFahrtaufwendungenOeffentlich { get; set; }
    }
}
