/*
 * Projects each listed posting's year-end value from the monthly actuals recorded so far and
 * writes the projection back as target values. Every attribute in the list names one posting
 * number. That number is used to read the posting's actual monthly values from the data source.
 * The result goes back to the same source as an annual value plus a twelve-entry monthly list.
 */
using Torderel.Framework.Diagnostics;
using Torderel.ReferenzSystem.Steuern;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
  /// <summary>
  ///   Stellt Methoden für die Übernahme des Rechnungsdatenstandes bei einer Gewinnhochrechnung aufgrund der aktuellen Periode zur Verfügung.
  /// </summary>
  public sealed class RechnungswesenDataGewinnhochrechnung
  {
    /// <summary>
    /// Berechnet berichtigte Rechnungswesenwerte aufgrund der aktuellen Periode.
    /// </summary>
    /// <param name="berechnungsDatenQuelleHoch">Die BerechnungsDatenQuelle</param>
    /// <param name="postenliste">Die für die Berechnung separat zu behandelnden Postenzeilen.</param>
    public static void CalcAufBasisDerMonateDesLaufendenJahres(BerechnungsDatenQuelleHoch berechnungsDatenQuelleHoch,
        IEnumerable<XAttribute> postenliste)
    {
      Guard.ArgumentNotNull(berechnungsDatenQuelleHoch, "berechnungsDatenQuelleHoch");
      Guard.ArgumentNotNull(postenliste, "postenliste");

      foreach (XAttribute skv in postenliste)
      {
        double summe = 0;
        // The attribute value must be an unsigned integer in the current culture; otherwise
        // uint.Parse throws and stops the whole loop.
        uint postennummer = uint.Parse(skv.Value, NumberStyles.Integer, CultureInfo.CurrentCulture);
        List<double> istwerteListe = berechnungsDatenQuelleHoch.GetPostenIstMonatsWerte(postennummer);

        switch (postennummer)
        {
          case 25024:     // betriebsnotwendiges Vermögen Anfangsbestand:  automatische Summenspur aus den Posten 25000-25022
          case 63140:     // ANSCHAFF.WDG. AM E
          case 25032:     // betriebsnotwendiges Vermögen, Endbestand: automatische Summenspur aus den Posten 25000-25027
            break;        // diese Postenlisten dürfen KEINER Hochrechnung unterzogen werden!
          default:
            List<double> zielwerteListe = new List<double>();
            foreach (double wert in istwerteListe)
            {
              // bei Fristigkeitsgliederung und DÜG muss der Anfangsbestand hochgerechnet werden
              if (berechnungsDatenQuelleHoch.SteuerProgrammObject == SteuerProgramm.DUG)
              {
                // Under DUG only the last month's value counts, so summe ends as that value rather
                // than a total.
                summe = wert;  
              }
              else
              {
              // Example: actuals 10, 20 and 30 give summe 60.
              summe += wert;
              }
              // The actual months are copied unchanged to the front of the target list.
              zielwerteListe.Add(wert);
            }
            // Durchschnitt berechnen - dies wird als (Ziel-)Wert im aktuellen Jahr gespeichert
            double wertFuerAktuellesGj = ((summe / istwerteListe.Count) * 12);
            int restmonate = (12 - istwerteListe.Count);
            // Spreads what is still missing evenly, e.g. (240 - 60) / 9 = 20 for each of the 9
            // remaining months.
            double zielwertFuerRestmonate = ((wertFuerAktuellesGj - summe) / restmonate);
            for (int stelle = 0; stelle < restmonate; stelle++)
             {
                zielwerteListe.Add(zielwertFuerRestmonate);
             }
            // Stores the projected annual value together with the actual months followed by the
            // filled remaining months.
            berechnungsDatenQuelleHoch.SetPostenZielWerte(postennummer, wertFuerAktuellesGj, zielwerteListe);
            break;
        }
      }
    }
  }
}
