using System.Collections.Generic;

namespace Torderel.ReferenzSystem
{
    /// <summary>
    /// The scenario a request runs in; creates the accounts used for sums.
    /// </summary>
    public class Szenario
    {
        public Konto CreateDefaultTKonto(KontoTyp typ = KontoTyp.TKonto)
        {
            return new Konto(typ);
        }
    }

    /// <summary>
    /// Result of a request for one line item: the account holding its values.
    /// </summary>
    public class KontoResult
    {
        public Konto Konto { get; set; }
    }

    /// <summary>
    /// A request on the accounting data with its results per line item.
    /// </summary>
    public class StandardRequest
    {
        public Szenario Szenario { get; set; } = new Szenario();

        public Dictionary<PostenId, List<KontoResult>> Results { get; } = new Dictionary<PostenId, List<KontoResult>>();
    }

    public class Request : StandardRequest
    {
    }

    /// <summary>
    /// Balance type; the values equal the value-area codes of the tax assignments.
    /// </summary>
    public enum Bilanzart
    {
        Hauptbilanz = 30,
        Hüll = 31,
        H = Hauptbilanz,
        BduE20 = 20,
    }

    /// <summary>
    /// Legal form of the client.
    /// </summary>
    public enum Rechtsformen
    {
        EinzelunternehmerFreiberufler,
        Mitunternehmerschaft,
        GmbHInsolvenz,
        KoerperschaftGemeinnuetzigNEU,
    }
}
