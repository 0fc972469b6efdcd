/*
 * Inputs for an independent-work disposal under Par16. The fields match
 * VeraeusserungsgewinnPar16GewerbebetriebObParams except that
 * HinzuzurechnenderVeraeusserungsgewinnPar35 is absent, with the same current and ZweiJahre pairs
 * for gains, Teileinkuenfte and reserves.
 */
namespace Torderel.Raltevan.TaxCalculation
{
    public class VeraeusserungsgewinnPar16SelbstaendigObParams : BaseParams
    {
        public bool BesteuerungNachPar34Abs3Beantragt { get; set; }
        public bool Freibetrag16Abs4Beantragt { get; set; }
        public decimal? ImVeraeusserungsgewinnEnthalteneTeileinkuenfte { get; set; }
        public decimal? ImVeraeusserungsgewinnZweiJahreEnthalteneTeileinkuenfte { get; set; }
        public decimal? InAnspruchGenommeneRuecklagenNachPar6bOder6c { get; set; }
        public decimal? InAnspruchGenommeneRuecklagenNachPar6bOder6cZweiJahre { get; set; }
        public decimal? Veraeusserungsgewinn { get; set; }
        public decimal? VeraeusserungsgewinnZweiJahre { get; set; }
    }
}
