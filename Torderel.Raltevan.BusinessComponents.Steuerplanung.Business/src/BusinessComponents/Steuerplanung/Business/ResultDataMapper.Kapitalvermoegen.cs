using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
  /// <summary>
  /// Teilklasse der ResultDataMapper-Klasse mit den Methoden für den Kapitalvermögen-Bereich
  /// </summary>
  public partial class ResultDataMapper
  {
    #region public methods

    /// <summary>
    /// Mappt die Ergebnisdaten zum Kapitalvermögen für Steuerpflichtiger nach §32d EStG 2009
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKapitalvermoegen2009(IResultData resultData, int yearIndex)
    {
      // Kirchensteuersatz arrives as a percentage and is divided by 100 before it is stored, so a
      // rate of 9 becomes 0.09 in the float variable.
      const int PercentFactor = 100;

      // Any result type other than Kapitalvermoegen2009ResultData is ignored, and so is null.
      // Nothing is written for this year in that case.
      var result = resultData as Kapitalvermoegen2009ResultData;
      if (result == null)
      {
        return;
      }

      //P121 Durchgeführte Steuereinbehaltspruefung
      short isSteuereinbehaltspruefung = this.MapKapitalvermoegen32dCheckIfSteuereinbehaltspruefung(result);
      // Variable 429 holds the withholding-check flag for the taxpayer. The spouse variant writes
      // the same flag to 432, so the two numbers must stay distinct.
      this.MapToTesterwShort(isSteuereinbehaltspruefung, 429, yearIndex);

      // The domestic block runs only when the detailed §32d Abs. 3/4 result carries
      // Kapitalertraege. Without it, neither domestic variable is written for this year.
      var basisResult = result.Einkuenfte32dAbs3Abs4DetailedResult?.Kapitalertraege;
      if (basisResult != null)
      {
        //Inland
        decimal? summeLaufendeKapitalertraegeInlaendisch = RaltevanMath.Subtract(RaltevanMath.Add(
          basisResult.GewinneOhneAktienveraeusserung, basisResult.LaufendeKapitalertraege),
          basisResult.VerlusteOhneAktienveraeusserung);
        // Domestic current income is gains without share sales plus current income, minus losses
        // without share sales. For example, 300 + 1,000 - 200 = 1,100.
        this.MapToTesterwInt32(summeLaufendeKapitalertraegeInlaendisch, (int)(VariableTesterwIntMapping
          .KapitalvermoegenSummeLaufendeKapitalertraegeInlaendisch), yearIndex);

        //P1204/1866	Zufluss an Kapitalertraegen / Kapitalerträge nach § 20 Absatz 1 Nummern 5 bis 9 + Nummer 10 Buchstabe a EStG
        decimal? altanteile = null;
        // The lookups below use a copy of the standard parameters. The cast assumes that Clone
        // returns StandardParams.
        var pauschal = (StandardParams)result.StandardData.Clone();
        IResultData tmpResultData;

        // Bestandsgeschuetzte Altanteile from the Kapitalertraege2009 result form the start of the
        // amount that is later deducted. If that result is missing, the start stays null.
        if (this.ResultsDictionary.TryGetSingleValue(pauschal,
          typeof(Kapitalertraege2009ResultData).FullName, out tmpResultData))
        {
          var kapitalertraege2009ResultData = tmpResultData as Kapitalertraege2009ResultData;
          if (kapitalertraege2009ResultData != null)
          {
            altanteile = kapitalertraege2009ResultData.AltanteileBestandsgeschuetztNachFreibetrag;
          }
        }

        // The non-protected Altanteile gain and both investment-fund amounts after
        // Teilfreistellung are added on top. The Kapitalertraege2009 value is kept, not
        // overwritten.
        if (this.ResultsDictionary.TryGetSingleValue(pauschal,
          typeof(KapitalertraegeOhneSteuerabzug2009ResultData).FullName, out tmpResultData))
        {
          var kapitalertraegeOhneSteuerabzug2009ResultData
            = tmpResultData as KapitalertraegeOhneSteuerabzug2009ResultData;

          if (kapitalertraegeOhneSteuerabzug2009ResultData != null)
          {
            altanteile =
              RaltevanMath.Add(RaltevanMath.Add(RaltevanMath.Add(altanteile,
              kapitalertraegeOhneSteuerabzug2009ResultData.AltanteileNichtBestandsgeschuetztGewinn),
              kapitalertraegeOhneSteuerabzug2009ResultData.InvestmentfondsAusschuettungenNachTeilfreistellung),
              kapitalertraegeOhneSteuerabzug2009ResultData.InvestmentfondsGewinneNachTeilfreistellung);
          }
        }

        // The combined Altanteile are taken off the domestic sum, and losses stay included. For
        // example, 1,100 - 150 = 950 is written as domestic capital income.
        decimal? tmpKapitalErtraegeOhneAltanteilAberMitVerlusten =
          RaltevanMath.Subtract(summeLaufendeKapitalertraegeInlaendisch, altanteile);

        this.MapToTesterwInt32(tmpKapitalErtraegeOhneAltanteilAberMitVerlusten,
          (int)(VariableTesterwIntMapping.KapitalvermoegenInlaendischeKapitalertraege), yearIndex);
      }

      this.MapToTesterwInt32(result.VerrechneterPauschbetrag32dAbs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerrechneterPauschbetrag, yearIndex);

      this.MapToTesterwInt32(result.PauschbetragfaehigeEinkuenfte32Abs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009PauschbetragfaehigeEinkuenfte, yearIndex);

      this.MapToTesterwInt32(result.MitEinkuenften32dAbs2VerrechneteSonstigeVerluste,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerrechneteSonstigeVerluste, yearIndex);

      this.MapToTesterwInt32(result.Einkuenfte32dAbs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009Einkuenfte, yearIndex);

      // The Abgeltungsteuer mode is read here, but only the last block uses it.
      BerechnungszweckAbgeltungsteuer besteuerungsmodus = result.Modus.Abgeltungsteuer;

      if (result.Einkuenfte32dAbs3Abs4DetailedResult != null)
      {
        //P1215	Zufluss an Kapitalerträgen und Gewinnen nach § 17 EStG und Gewinnen aus privaten Veräußerungsgeschäften
        //vor Pauschbetrag
        this.MapToTesterwInt32(result.Einkuenfte32dAbs3Abs4DetailedResult.Einkuenfte32dAbs3Abs4VorPauschbetrag,
          (int)VariableTesterwIntMapping.KapitalvermoegenEinkuenfte32dAbs3VorPauschbetrag, yearIndex);
      }

      //P1217	Zufluss an Kapitalerträgen und Gewinnen nach § 17 EStG und Gewinnen aus privaten Veräußerungsgeschäften
      decimal? einkuenfte32dAbs3Abs4 = result.Einkuenfte32dAbs3Abs4;
      // The same §32d Abs. 3/4 income is written to two variables: the general one and the
      // _ST_EHEG one. Both must be kept in step.
      this.MapToTesterwInt32(einkuenfte32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenEinkuenfte32dAbs32, yearIndex);

      this.MapToTesterwInt32(einkuenfte32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenEinkuenfte32dAbs32_ST_EHEG, yearIndex);

      //P1216	Pauschbetrag
      this.MapToTesterwInt32(result.VerrechneterPauschbetrag32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenVerrechneterPauschbetrag32dAbs3Abs4, yearIndex);

      //Kirchensteuersatz
      decimal? kirchensteuersatz = CalcFunctions.Divide(result.Kirchensteuersatz, PercentFactor);
      this.MapToTesterwFloat(kirchensteuersatz,
        (int)VariableTesterwFloatMapping.KapitalvermoegenKirchensteuersatz, yearIndex);

      //P1221	Private Veraeusserungsgeschaefte - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dVerlustePrivateVeraeusserungsgeschaefte(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerlustePrivateVeraeusserungsgeschaefteAktuellenVZ,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009GesamteNichtAusgleichsfaehigeVerluste,
        (int)VariableTesterwIntMapping
          .Kapitalvermoegen2009VerlustePrivateVeraeusserungsgeschaefteGesamtVerlusttopf, yearIndex);

      //P1227	Aktien - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dVerlusteAktienveraeusserung(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerlusteAusAktienveraeusserungAnrechenbar,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerlusteAusAktienveraeusserungFrueherVZ,
        (int)VariableTesterwIntMapping
          .Kapitalvermoegen2009VerlustAktienveraeusserungAusgleichVerlusttopfDesGleichenJahres2014,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009VerlustTopfAktienveraeusserungAusgleichMoeglich,
        yearIndex);

      //P1222	Sonstige Verluste - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dSonstigeVerluste(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009SonstigeVerlusteAnrechenbar,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009SonstigeVerlusteFrueherVZ,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009SonstigeVerlusteVorhanden,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009KeineSonstigenVerlusteMehrVorhanden, yearIndex);

      decimal? tariflichBesteuerteEinkuenfte = result.TariflichBesteuerteEinkuenfte;
      // Under NachTarif, the §32d Abs. 3/4 income is added to the tariff-taxed income. The §32d
      // Abs. 1 tax and the foreign taxes are written only in this mode.
      if (besteuerungsmodus == BerechnungszweckAbgeltungsteuer.NachTarif)
      {
        tariflichBesteuerteEinkuenfte = RaltevanMath.Add(tariflichBesteuerteEinkuenfte, result.Einkuenfte32dAbs3Abs4);

        this.MapToTesterwInt32(result.Steuer32dAbs1,
          (int)VariableTesterwIntMapping.Kapitalvermoegen2009Steuer32dAbs1, yearIndex);

        this.MapToTesterwInt32(result.AuslaendischeSteuern,
          (int)VariableTesterwIntMapping.Kapitalvermoegen2009KreditSteuerAufErtraegeVonTeilfreistellung, yearIndex);
      }

      this.MapToTesterwInt32(tariflichBesteuerteEinkuenfte,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009TariflichBesteuerteEinkuenfte, yearIndex);
      // The year index is passed to INT_DVAR(12, 0, …) after all values have been written. The
      // same call ends the spouse variant.
      TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
    }

    /// <summary>
    /// Mappt die Ergebnisdaten zum Kapitalvermögen für Ehepartner nach §32d EStG 2009
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKapitalvermoegen2009Ehegatte(IResultData resultData, int yearIndex)
    {
      // The rate is again converted from a percentage to a fraction, for example 8 to 0.08.
      const int PercentFactor = 100;

      var result = resultData as Kapitalvermoegen2009ResultData;
      if (result == null)
      {
        return;
      }

      //P121 Durchgeführte Steuereinbehaltspruefung
      short isSteuereinbehaltspruefung = this.MapKapitalvermoegen32dCheckIfSteuereinbehaltspruefung(result);
      // The spouse flag goes to 432, while the taxpayer flag uses 429.
      this.MapToTesterwShort(isSteuereinbehaltspruefung, 432, yearIndex);

      var basisResult = result.Einkuenfte32dAbs3Abs4DetailedResult?.Kapitalertraege;
      if (basisResult != null)
      {
        //Inland
        decimal? summeLaufendeKapitalertraegeInlaendisch = RaltevanMath.Subtract(RaltevanMath.Add(
          basisResult.GewinneOhneAktienveraeusserung, basisResult.LaufendeKapitalertraege),
          basisResult.VerlusteOhneAktienveraeusserung);
        // The calculation matches the taxpayer variant, but every target uses the Stp-named
        // variables. Mixing them up would overwrite the taxpayer's values.
        this.MapToTesterwInt32(summeLaufendeKapitalertraegeInlaendisch, (int)(VariableTesterwIntMapping
          .KapitalvermoegenStpSummeLaufendeKapitalertraegeInlaendisch), yearIndex);

        //P1204/1866	Zufluss an Kapitalertraegen / Kapitalerträge nach § 20 Absatz 1 Nummern 5 bis 9 + Nummer 10 Buchstabe a EStG
        decimal? altanteile = null;
        var pauschal = (StandardParams)result.StandardData.Clone();
        IResultData tmpResultData;

        if (this.ResultsDictionary.TryGetSingleValue(pauschal,
          typeof(Kapitalertraege2009ResultData).FullName, out tmpResultData))
        {
          var kapitalertraege2009ResultData = tmpResultData as Kapitalertraege2009ResultData;
          if (kapitalertraege2009ResultData != null)
          {
            altanteile = kapitalertraege2009ResultData.AltanteileBestandsgeschuetztNachFreibetrag;
          }
        }

        if (this.ResultsDictionary.TryGetSingleValue(pauschal,
          typeof(KapitalertraegeOhneSteuerabzug2009ResultData).FullName, out tmpResultData))
        {
          var kapitalertraegeOhneSteuerabzug2009ResultData
            = tmpResultData as KapitalertraegeOhneSteuerabzug2009ResultData;

          if (kapitalertraegeOhneSteuerabzug2009ResultData != null)
          {
            // Altanteile from both results are summed, in the same way as for the taxpayer.
            altanteile = RaltevanMath.Add(RaltevanMath.Add(RaltevanMath.Add(altanteile,
              kapitalertraegeOhneSteuerabzug2009ResultData.AltanteileNichtBestandsgeschuetztGewinn),
              kapitalertraegeOhneSteuerabzug2009ResultData.InvestmentfondsAusschuettungenNachTeilfreistellung),
              kapitalertraegeOhneSteuerabzug2009ResultData.InvestmentfondsGewinneNachTeilfreistellung);
          }
        }

        decimal? tmpKapitalErtraegeOhneAltanteilAberMitVerlusten =
          RaltevanMath.Subtract(summeLaufendeKapitalertraegeInlaendisch, altanteile);

        this.MapToTesterwInt32(tmpKapitalErtraegeOhneAltanteilAberMitVerlusten,
          (int)(VariableTesterwIntMapping.KapitalvermoegenStpInlaendischeKapitalertraege), yearIndex);
      }

      this.MapToTesterwInt32(result.VerrechneterPauschbetrag32dAbs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerrechneterPauschbetrag, yearIndex);

      this.MapToTesterwInt32(result.PauschbetragfaehigeEinkuenfte32Abs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpPauschbetragfaehigeEinkuenfte, yearIndex);

      this.MapToTesterwInt32(result.MitEinkuenften32dAbs2VerrechneteSonstigeVerluste,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerrechneteSonstigeVerluste, yearIndex);

      this.MapToTesterwInt32(result.Einkuenfte32dAbs2,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpEinkuenfte, yearIndex);

      BerechnungszweckAbgeltungsteuer besteuerungsmodus = result.Modus.Abgeltungsteuer;

      if (result.Einkuenfte32dAbs3Abs4DetailedResult != null)
      {
        //P1215	Zufluss an Kapitalerträgen und Gewinnen nach § 17 EStG und Gewinnen aus privaten Veräußerungsgeschäften
        //vor Pauschbetrag
        this.MapToTesterwInt32(result.Einkuenfte32dAbs3Abs4DetailedResult.Einkuenfte32dAbs3Abs4VorPauschbetrag,
          (int)VariableTesterwIntMapping.KapitalvermoegenStpEinkuenfte32dAbs3VorPauschbetrag, yearIndex);
      }

      //P1217	Zufluss an Kapitalerträgen und Gewinnen nach § 17 EStG und Gewinnen aus privaten Veräußerungsgeschäften
      decimal? einkuenfte32dAbs3Abs4 = result.Einkuenfte32dAbs3Abs4;
      this.MapToTesterwInt32(einkuenfte32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenStpEinkuenfte32dAbs32, yearIndex);

      this.MapToTesterwInt32(einkuenfte32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenStpEinkuenfte32dAbs32_ST_EHEG, yearIndex);

      //P1216	Pauschbetrag
      this.MapToTesterwInt32(result.VerrechneterPauschbetrag32dAbs3Abs4,
        (int)VariableTesterwIntMapping.KapitalvermoegenStpVerrechneterPauschbetrag32dAbs3Abs4, yearIndex);

      //Kirchensteuersatz
      decimal? kirchensteuersatz = CalcFunctions.Divide(result.Kirchensteuersatz, PercentFactor);

      this.MapToTesterwFloat(kirchensteuersatz,
        (int)VariableTesterwFloatMapping.KapitalvermoegenStpKirchensteuersatz, yearIndex);

      //P1875	Private Veraeusserungsgeschaefte - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dVerlustePrivateVeraeusserungsgeschaefte(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerlustePrivateVeraeusserungsgeschaefteAktuellenVZ,
        (int)VariableTesterwIntMapping.KapitalvermoegenStpGesamteNichtAusgleichsfaehigeVerluste,
        (int)VariableTesterwIntMapping.KapitalvermoegenStpVerlustePrivateVeraeusserungsgeschaefteGesamtVerlusttopf,
        yearIndex);

      //P1879	Aktien - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dVerlusteAktienveraeusserung(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerlusteAusAktienveraeusserungAnrechenbar,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerlusteAusAktienveraeusserungFrueherVZ,
        (int)VariableTesterwIntMapping
          .Kapitalvermoegen2009StpVerlusteAktienveraeusserungAusgleichVerlusttopfDesGleichenJahres2014,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpVerlustAktienveraeusserungAusgleichMoeglich,
        yearIndex);

      //P1876	Sonstige Verluste - Verluste des aktuellen Veranlagungszeitraum
      this.MapKapitalvermoegen32dSonstigeVerluste(result,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpSonstigeVerlusteAnrechenbar,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpSonstigeVerlusteFrueherVZ,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpSonstigeVerlusteVorhanden,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpKeineSonstigenVerlusteMehrVorhanden, yearIndex);

      decimal? tariflichBesteuerteEinkuenfte = result.TariflichBesteuerteEinkuenfte;
      // Only under NachTarif are the Abs. 3/4 income added to the tariff income and the tax values
      // written.
      if (besteuerungsmodus == BerechnungszweckAbgeltungsteuer.NachTarif)
      {
        tariflichBesteuerteEinkuenfte = RaltevanMath.Add(tariflichBesteuerteEinkuenfte, result.Einkuenfte32dAbs3Abs4);

        this.MapToTesterwInt32(result.Steuer32dAbs1,
          (int)VariableTesterwIntMapping.KapitalvermoegenStpSteuer32dAbs1, yearIndex);

        this.MapToTesterwInt32(result.AuslaendischeSteuern,
          (int)VariableTesterwIntMapping.KapitalvermoegenStpEKStaufErtraegeVonTeilfreistellung, yearIndex);
      }

      this.MapToTesterwInt32(tariflichBesteuerteEinkuenfte,
        (int)VariableTesterwIntMapping.Kapitalvermoegen2009StpTariflichBesteuerteEinkuenfte, yearIndex);
      TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
    }

    /// <summary>
    /// Mappt die Ergebnisdaten der Einkünfte aus Kapitalvermögen für Steuerpflichtiger nach §32d EStG 2009,
    /// welche nicht in der Steuererklärung erklärt wurden und in der Pauschale berücksichtigt sind
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKapitalvermoegen2009NichtErklaert(IResultData resultData, int yearIndex)
    {
      // Builds the target variables for undeclared income with domestic withholding for the
      // taxpayer. The shared mapper does the actual work.
      var parameter = new MapKapitalvermoegen32dNichtErklaertResultDataParams
      {
        ResultData = resultData,
        YearIndex = yearIndex,
        TesterwNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping.KapitalvermoegenNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping.KapitalvermoegenSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug
      };

      this.MapKapitalvermoegen32dNichtErklaert(parameter);
    }

    /// <summary>
    /// Mappt die Ergebnisdaten der Einkünfte aus Kapitalvermögen für Ehepartner nach §32d EStG 2009,
    /// welche nicht in der Steuererklärung erklärt wurden und in der Pauschale berücksichtigt sind
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKapitalvermoegen2009NichtErklaertEhegatte(IResultData resultData, int yearIndex)
    {
      // Same as the taxpayer variant, but it uses the Stp-named target variables for the spouse.
      var parameter = new MapKapitalvermoegen32dNichtErklaertResultDataParams
      {
        ResultData = resultData,
        YearIndex = yearIndex,
        TesterwNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenStpNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenStpSteuer32dAbs1AufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenStpSolidaritaetszuschlagAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug,
        TesterwKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug =
          (int)VariableTesterwIntMapping
            .KapitalvermoegenStpKirchensteuerAufNichtEnthalteneEinkuenfteMitInlaendischemSteuerabzug
      };

      this.MapKapitalvermoegen32dNichtErklaert(parameter);
    }
    #endregion
  }
}
