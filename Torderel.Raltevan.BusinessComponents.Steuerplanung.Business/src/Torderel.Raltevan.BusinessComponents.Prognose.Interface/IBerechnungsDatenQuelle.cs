using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Prognose.Interface
{
    /// <summary>
    /// Data source of the carry-forward forecast: source values of former years per line item, and
    /// target values of the forecast periods.
    /// </summary>
    public interface IBerechnungsDatenQuelleFort
    {
        List<double> GetPostenQuellValues(uint postenNr);

        List<double> GetPostenZielValues(uint postenNr, int fortschreibungsPeriode);

        void SetPostenZielValue(uint postenNr, int fortschreibungsPeriode, double value);
    }

    /// <summary>
    /// Data source of the projection of the current year: annual and monthly values per line item,
    /// and the projected target values written back.
    /// </summary>
    public interface IBerechnungsDatenQuelleHoch
    {
        List<double> GetPostenQuellJahresWerte(uint postenNr);

        List<double> GetPostenQuellMonatsWerte(uint postenNr, int indexQuellJahr);

        List<double> GetPostenIstMonatsWerte(uint postenNr);

        void SetPostenZielWerte(uint postenNr, double jahresWert, List<double> monatsWerte);
    }
}
