/*
 * Collects self-determined child values: four optional month counts as int? and three optional
 * amounts as decimal?, so whole months and money stay in separate types and any unset value
 * remains null.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class KinderObParams : BaseParams
    {
        public int? SelbstermittelteMonateHalberBetreuungsfreibetrag { get; set; }
        public int? SelbstermittelteMonateHalberKinderfreibetrag { get; set; }
        public int? SelbstermittelteMonateVollerBetreuungsfreibetrag { get; set; }
        public int? SelbstermittelteMonateVollerKinderfreibetrag { get; set; }
        public decimal? SelbstermittelterBetreuungsfreibetrag { get; set; }
        public decimal? SelbstermittelterKinderfreibetrag { get; set; }
        public decimal? SelbstermitteltesKindergeld { get; set; }
    }
}
