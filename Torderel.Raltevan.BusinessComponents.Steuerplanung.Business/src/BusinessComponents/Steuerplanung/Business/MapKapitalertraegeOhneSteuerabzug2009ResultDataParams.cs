using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Holds the result ids for fund distributions after partial exemption, one for each fund type
    /// and one in total.
    /// </summary>
    class MapKapitalertraegeOhneSteuerabzug2009ResultDataParams : ResultDataMappingParams
    {
        internal int TesterwAktienfondsAusschuettungenNachTeilfreistellung { get; set; }
        internal int TesterwMischfondsAusschuettungenNachTeilfreistellung { get; set; }
        internal int TesterwImmobilienfondsAusschuettungenNachTeilfreistellung { get; set; }
        internal int TesterwBesondereImmobilienfondsAusschuettungenNachTeilfreistellung { get; set; }
        internal int TesterwSonstigeInvestmentfondsAusschuettungenNachTeilfreistellung { get; set; }
        internal int TesterwInvestmentfondsAusschuettungenNachTeilfreistellung { get; set; }
    }
}
