/*
 * Takes frame data for a calculation; Veranlagungsform is a short here, unlike the enum of that
 * name on the result types, so mapping needs an explicit cast, which also accepts values no member
 * matches.
 */
using System;

namespace Torderel.Raltevan.TaxCalculation
{
    public class RahmendatenParams : BaseParams
    {
        public DateTime? BekanntgabeEStBescheid { get; set; }
        public decimal? Bundesland { get; set; }
        public decimal? ErhoehungZuVersteuerndesEinkommen { get; set; }
        public bool HaelftigeAufteilungBeiGetrennterVeranlagungWirdBeantragt { get; set; }
        public decimal? ReduzierungZuVersteuerndesEinkommen { get; set; }
        public short Veranlagungsform { get; set; }
    }
}
