using System.Linq;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
  /// <summary>
  /// Teilklasse der ResultDataMapper-Klasse mit den Methoden für die Kinderbetreuungskosten
  /// </summary>
  public partial class ResultDataMapper
  {
    #region public methods

    /// <summary>
    /// Mappt die Kinderbetreuungskosten für 2006 für Steuerpflichtige
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKinderbetreuungskosten2006(IResultData resultData, int yearIndex)
    {
      // The 2006 helper receives the expenses variable and the replacement-content variable for
      // the taxpayer.
      this.MapKinderbetreuungskosten2006(resultData,
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006Ausgaben,
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006Ersatzinhalt, yearIndex);
    }

    /// <summary>
    /// Mappt die Kinderbetreuungskosten für 2006 für Ehepartner
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKinderbetreuungskosten2006Ehegatte(IResultData resultData, int yearIndex)
    {
      this.MapKinderbetreuungskosten2006(resultData,
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006EhegatteAusgaben,
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006EhegatteErsatzinhalt, yearIndex);
    }

    /// <summary>
    /// Mappt die Kinderbetreuungskosten für 2012 für Steuerpflichtige
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKinderbetreuungskosten2012(IResultData resultData, int yearIndex)
    {
      // The 2012 mapping writes to the 2006 expenses variable. Both years therefore share one
      // target.
      this.MapKinderbetreuungskosten2012(
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006Ausgaben, resultData, yearIndex);
    }

    /// <summary>
    /// Mappt die Kinderbetreuungskosten für 2012 für Ehepartner
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahresnummer</param>
    public void MapKinderbetreuungskosten2012Ehegatte(IResultData resultData, int yearIndex)
    {
      // The spouse variant for 2012 also reuses the 2006 spouse expenses variable.
      this.MapKinderbetreuungskosten2012(
        (int)VariableTesterwIntMapping.Kinderbetreuungskosten2006EhegatteAusgaben, resultData, yearIndex);
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses KinderfreibetragVsKindergeldOb in eine Ergebnismaske
    /// für den steuerpflichtigen
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKinderfreibetragVsKindergeldOb(IResultData resultData, int yearIndex)
    {
      // Result types other than KinderfreibetragVsKindergeldObResultData are ignored.
      var resultDataObject = resultData as KinderfreibetragVsKindergeldObResultData;
      if (resultDataObject == null)
      {
        return;
      }

      // The comparison values are written before the mask is opened, so that the mask shows the
      // current year's numbers.
      this.MapToTesterwDouble(resultDataObject.AnzusetzenderFreibetrag,
        (int)VariableTesterwDoubleMapping.AnzusetzenderFreibetrag, yearIndex);

      this.MapToTesterwDouble(resultDataObject.ZveVorFreibetrag,
        (int)VariableTesterwDoubleMapping.ZVEVorFreibetrag, yearIndex);

      this.MapToTesterwDouble(resultDataObject.SteuerVorFreibetrag,
        (int)VariableTesterwDoubleMapping.SteuerVorFreibetrag, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Kinderfreibetrag,
        (int)VariableTesterwDoubleMapping.KinderfreibetragMaximal, yearIndex);

      this.MapToTesterwDouble(resultDataObject.ZveNachFreibetrag,
        (int)VariableTesterwDoubleMapping.ZVENachFreibetrag, yearIndex);

      this.MapToTesterwDouble(resultDataObject.SteuerNachFreibetrag,
        (int)VariableTesterwDoubleMapping.SteuerNachFreibetrag, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Kindergeld,
        (int)VariableTesterwDoubleMapping.KindergeldAnzusetzen, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Steuerersparnis,
        (int)VariableTesterwDoubleMapping.Steuerersparnis, yearIndex);

      // Without a legacy application the values are still stored, but no mask is opened.
      if (RaltevanLegacyAnwendung == null)
      {
        return;
      }

      TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);
      // The mask number is the result's ObjectId. If it is null, 0 is passed.
      RaltevanLegacyAnwendung.ANW_aktion((int)AnwAktion.SVU_MASKE_KIND,
        resultDataObject.StandardData.ObjectId.GetValueOrDefault(), null);
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses KinderfreibetragVsKindergeldOb in eine Ergebnismaske
    /// für den Ehepartner
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKinderfreibetragVsKindergeldObEhegatte(IResultData resultData, int yearIndex)
    {
      var resultDataObject = resultData as KinderfreibetragVsKindergeldObResultData;
      if (resultDataObject == null)
      {
        return;
      }

      this.MapToTesterwDouble(resultDataObject.AnzusetzenderFreibetrag,
        (int)VariableTesterwDoubleMapping.AnzusetzenderFreibetragEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.ZveVorFreibetrag,
        (int)VariableTesterwDoubleMapping.ZVEVorFreibetragEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.SteuerVorFreibetrag,
        (int)VariableTesterwDoubleMapping.SteuerVorFreibetragEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Kinderfreibetrag,
        (int)VariableTesterwDoubleMapping.KinderfreibetragMaximalEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.ZveNachFreibetrag,
        (int)VariableTesterwDoubleMapping.ZVENachFreibetragEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.SteuerNachFreibetrag,
        (int)VariableTesterwDoubleMapping.SteuerNachFreibetragEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Kindergeld,
        (int)VariableTesterwDoubleMapping.KindergeldAnzusetzenEhe, yearIndex);

      this.MapToTesterwDouble(resultDataObject.Steuerersparnis,
        (int)VariableTesterwDoubleMapping.SteuerersparnisEhe, yearIndex);

      if (RaltevanLegacyAnwendung == null)
      {
        return;
      }

      TesterwProvider.INT_DVAR(12, 0, (short)yearIndex);

      // The indexer assumes that results of this type exist in the dictionary.
      var mappingKindergeldResultDataList = this.ResultsDictionary["Torderel.Raltevan.TaxCalculation."
        + "KinderfreibetragVsKindergeldObResultData"];

      // Counts the spouse child results of the same assessment period. That count is added to
      // ObjectId to find the spouse's mask number.
      int indexMaske
        = mappingKindergeldResultDataList.Count(
          kind => kind.StandardData.TaxPerson == Person.StpEhg
            && kind.StandardData.Veranlagungszeitraum == resultDataObject.StandardData.Veranlagungszeitraum);

      // If ObjectId is null, the sum is null and 0 is passed as the mask number.
      int? maskennummer = resultDataObject.StandardData.ObjectId + indexMaske;

      // Under Ehegattenveranlagung a separate spouse child mask action is used.
      if (resultDataObject.Veranlagungsform != Veranlagungsform.Ehegattenveranlagung)
      {
        RaltevanLegacyAnwendung.ANW_aktion((int)AnwAktion.SVU_MASKE_KIND_EHG,
          maskennummer.GetValueOrDefault(), null);
      }
      else
      {
        RaltevanLegacyAnwendung.ANW_aktion((int)AnwAktion.SVU_MASKE_KIND_EHG_EHE,
          maskennummer.GetValueOrDefault(), null);
      }
    }

    /// <summary>
    /// Mappt die Ergebnisdaten zur Kirchensteuer / Kirchenlohnsteuer in die Ergebnismaske für den Steuerpflichtigen
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKirchensteuer(IResultData resultData, int yearIndex)
    {
      // A null result writes nothing at all, not even the confession flag.
      if (resultData == null)
      {
        return;
      }

      var resultDataObject = resultData as KirchensteuerResultData;
      // If there is no result of the expected type or no assessment bases, the taxpayer is marked
      // as having no confession and nothing else is written.
      if (resultDataObject?.Bemessungsgrundlagen == null)
      {
        this.MapToTesterwShort((short)KonfessionAnfangsdatenTesterw.KeineKonfession,
          (int)VariableTesterwShortMapping.KirchensteuerKonfessionSteuerpflichtiger, yearIndex);

        return;
      }

      var resultDataBemessungsgrundlage = resultDataObject.Bemessungsgrundlagen;

      // Whenever assessment bases exist, the confession is set to KonfessionsgleichEhepaar. The
      // branches below can still treat the spouses as confession-different.
      this.MapToTesterwShort((short)KonfessionAnfangsdatenTesterw.KonfessionsgleichEhepaar,
        (int)VariableTesterwShortMapping.KirchensteuerKonfessionSteuerpflichtiger, yearIndex);

      // The federal state is read from the stored customer data for this year and converted. It is
      // used only by the helper calls that take a state, and Bayern chooses a special
      // Hoechstbetrag path.
      short bundesland = ConversionHelper.ConvertBundesland(
        (int)TesterwProvider.INT_DVAR((int)VariableTesterwIntMapping
          .KundendatenBundesland, yearIndex).GetValueOrDefault(), false);

      this.MapToTesterwInt32(resultDataBemessungsgrundlage.Kinderfreibetraege,
        (int)VariableTesterwIntMapping.KirchensteuerKinderfreibetraegeMaskenabgleich, yearIndex);

      // An existing stored variable is copied into the §32d Abs. 1 advance church-tax variable. No
      // value from the result is used here.
      this.MapToTesterwInt32(TesterwProvider.LONG_DVAR(
        (int)VariableTesterwIntMapping.ZusaetzlicheFreibetraege, yearIndex),
        (int)VariableTesterwIntMapping.KirchensteuerAufInklusiveSteuerVorab32dAbs1, yearIndex);

      this.MapToTesterwInt32(
        resultDataBemessungsgrundlage.BemessungsgrundlageInklusiveSteuerNach32d,
        (int)VariableTesterwIntMapping.KirchensteuerInkanzNach32d, yearIndex);

      // The spouse allowance is copied only under Zusammenveranlagung.
      if (resultData.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
      {
        this.MapToTesterwInt32(
          TesterwProvider.LONG_DVAR((int)VariableTesterwIntMapping
            .FreibetragOrGutschriftFuerEhegatteMaximalOrBedarf, yearIndex),
          (int)VariableTesterwIntMapping.KirchensteuerFreibetrag2FuerEhegattenRechnung, yearIndex);
      }

      this.MapToTesterwInt32(resultDataBemessungsgrundlage.ZuVersteuerndesEinkommen,
        (int)VariableTesterwIntMapping.KirchensteuerZuVersteuerndesEinkommen, yearIndex);

      this.MapToTesterwInt32(resultDataBemessungsgrundlage.Bemessungsgrundlage,
        (int)VariableTesterwIntMapping.KirchensteuerBemessungsgrundlageReduziert, yearIndex);

      // The default is Kirchensteuerhoechstbetrag. Erlassbetrag is used only when the assessment
      // bases report a state with Erlassbetrag.
      short istLandMitErlassbetrag = (short)KonfessionsberechnungTesterw.Kirchensteuerhoechstbetrag;
      if (resultDataBemessungsgrundlage.IsLandMitErlassbetrag)
      {
        istLandMitErlassbetrag = (short)KonfessionsberechnungTesterw.Erlassbetrag;
      }

      this.MapToTesterwShort(istLandMitErlassbetrag,
        (int)VariableTesterwShortMapping.KirchensteuerIstLandMitErlassbetrag, yearIndex);

      // The Erlassbetrag or Hoechstbetrag helper is chosen by two things: the state type and
      // whether the spouses differ in confession.
      if (resultDataBemessungsgrundlage.IsLandMitErlassbetrag)
      {
        if (resultDataBemessungsgrundlage.AreKonfessionsverschieden)
        {
          #region Erlassbetrag konfessionsverschiedende Ehegatten

          this.MapKirchensteuerErlassbetragKonfessionsverschieden(resultDataObject, bundesland, yearIndex);

          #endregion
        }
        else
        {
          #region Erlassbetrag konfessionsgleiche Ehe - glaubensverschiedene Ehepartner

          this.MapKirchensteuerErlassbetragKonfessionsgleichGlaubensverschieden(
            resultDataObject, bundesland, yearIndex);

          #endregion
        }
      }
      else
      {
        if (resultDataBemessungsgrundlage.AreKonfessionsverschieden)
        {
          #region Hoechstbetrag konfessionsverschiedende Ehegatten

          if (bundesland == (short)Bundesland.Bayern)
          {
            this.MapKirchensteuerHoechstbetragKonfessionsverschiedenBayern(
              resultDataObject, yearIndex);
          }
          else
          {
            this.MapKirchensteuerHoechstbetragKonfessionsverschieden(resultDataObject, bundesland, yearIndex);
          }

          #endregion
        }
        else
        {
          #region Hoechstbetrag konfessionsgleiche Ehe - glaubensverschiedene Ehepartner

          this.MapKirchensteuerHoechstbetragKonfessionsgleichGlaubensverschieden(
            resultDataObject, bundesland, yearIndex);

          #endregion
        }
      }

      // The spouse indicator is read from stored data written earlier. The §32d church tax is
      // mapped only when it is not 1.
      bool AktuellerEhepartner = ((TesterwProvider.INT_DVAR(
        (int)VariableTesterwIntMapping.KirchensteuerEhepartnerAngabe, yearIndex)) == 1);

      if (!AktuellerEhepartner)
      {
        #region Kirchensteuer

        if (resultDataObject.KirchensteuerSteuerpflichtiger != null)
        {
          this.MapToTesterwInt32(resultDataObject.KirchensteuerSteuerpflichtiger.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerAufInklusiveSteuerNach32d, yearIndex);
        }

        if (resultDataObject.KirchensteuerEhegatte != null)
        {
          this.MapToTesterwInt32(resultDataObject.KirchensteuerEhegatte.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerEhegatteAufInklusiveSteuerNach32d, yearIndex);
        }

        #endregion
      }

      // Under NachTarif the same Kirchensteuer32d values are also written to the advance
      // variables.
      if (resultData.Modus.Abgeltungsteuer == BerechnungszweckAbgeltungsteuer.NachTarif)
      {
        #region Kirchensteuer

        if (resultDataObject.KirchensteuerSteuerpflichtiger != null)
        {
          this.MapToTesterwInt32(resultDataObject.KirchensteuerSteuerpflichtiger.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerAufInklusiveSteuerVorab, yearIndex);
        }

        if (resultDataObject.KirchensteuerEhegatte != null)
        {
          this.MapToTesterwInt32(resultDataObject.KirchensteuerEhegatte.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerEhegatteAufInklusiveSteuerVorab, yearIndex);
        }

        #endregion
      }

      this.MapToTesterwInt32(resultDataObject.Kirchensteuer,
        (int)VariableTesterwIntMapping.KirchensteuerAuf, yearIndex);

      this.MapToTesterwInt32(resultDataObject.Erlassbetrag,
        (int)VariableTesterwIntMapping.KirchensteuerErlassbetrag, yearIndex);
    }

    /// <summary>
    /// Mappt die Ergebnisdaten zur Kirchensteuer / Kirchenlohnsteuer in die Ergebnismaske für den Ehepartner
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKirchensteuerEhegatte(IResultData resultData, int yearIndex)
    {
      // A null result writes nothing.
      if (resultData == null)
      {
        return;
      }

      var resultDataObject = resultData as KirchensteuerResultData;
      // The fallback writes the no-confession flag into the taxpayer's variable, even in the
      // spouse variant.
      if (resultDataObject?.Bemessungsgrundlagen == null)
      {
        this.MapToTesterwShort((short)KonfessionAnfangsdatenTesterw.KeineKonfession,
          (int)VariableTesterwShortMapping.KirchensteuerKonfessionSteuerpflichtiger, yearIndex);

        return;
      }

      var resultDataBemessungsgrundlage = resultDataObject.Bemessungsgrundlagen;

      this.MapToTesterwShort((short)KonfessionAnfangsdatenTesterw.KonfessionsgleichEhepaar,
        (int)VariableTesterwShortMapping.KirchensteuerKonfessionSteuerpflichtiger, yearIndex);

      this.MapToTesterwInt32(resultDataBemessungsgrundlage.Kinderfreibetraege,
        (int)VariableTesterwIntMapping.KirchensteuerKinderfreibetraegeMaskenabgleichEhe, yearIndex);

      this.MapToTesterwInt32(
        resultDataBemessungsgrundlage.BemessungsgrundlageInklusiveSteuerNach32d,
        (int)VariableTesterwIntMapping.KirchensteuerInkanzNach32dEhe, yearIndex);

      // Unlike the taxpayer variant, the spouse allowance is copied here without checking the
      // assessment form.
      this.MapToTesterwInt32(
        TesterwProvider.LONG_DVAR((int)VariableTesterwIntMapping
          .FreibetragOrGutschriftFuerEhegatteMaximalOrBedarf, yearIndex),
        (int)VariableTesterwIntMapping.KirchensteuerFreibetrag2FuerEhegattenRechnung, yearIndex);

      this.MapToTesterwInt32(
        resultDataBemessungsgrundlage.ZuVersteuerndesEinkommen,
        (int)VariableTesterwIntMapping.KirchensteuerZuVersteuerndesEinkommenEhe, yearIndex);

      this.MapToTesterwInt32(resultDataBemessungsgrundlage.Bemessungsgrundlage,
        (int)VariableTesterwIntMapping.KirchensteuerBemessungsgrundlageReduziertEhe, yearIndex);

      short istLandMitErlassbetrag
        = (short)KonfessionsberechnungTesterw.Kirchensteuerhoechstbetrag;

      if (resultDataBemessungsgrundlage.IsLandMitErlassbetrag)
      {
        istLandMitErlassbetrag = (short)KonfessionsberechnungTesterw.Erlassbetrag;
      }

      this.MapToTesterwShort(istLandMitErlassbetrag,
        (int)VariableTesterwShortMapping.KirchensteuerIstLandMitErlassbetrag, yearIndex);

      // For the spouse, only the confession-equal helpers are used, whatever
      // AreKonfessionsverschieden says.
      if (resultDataBemessungsgrundlage.IsLandMitErlassbetrag)
      {
        this.MapKirchensteuerErlassbetragKonfessionsgleichEhegatte(resultDataObject, yearIndex);
      }
      else
      {
        this.MapKirchensteuerHoechstbetragKonfessionsgleichEhegatte(resultDataObject, yearIndex);
      }

      bool aktuellerEhepartner = (TesterwProvider.INT_DVAR(
        (int)VariableTesterwIntMapping.KirchensteuerEhepartnerAngabeEhe, yearIndex) == 1);

      if (!aktuellerEhepartner)
      {
        #region Kirchensteuer

        // The spouse mapping takes its value from KirchensteuerSteuerpflichtiger and writes it
        // into the spouse variable.
        if (resultDataObject.KirchensteuerSteuerpflichtiger != null)
        {
          this.MapToTesterwInt32(
            resultDataObject.KirchensteuerSteuerpflichtiger.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerEhegatteAufInklusiveSteuerNach32d, yearIndex);
        }

        #endregion
      }

      if (resultData.Modus.Abgeltungsteuer == BerechnungszweckAbgeltungsteuer.NachTarif)
      {
        #region Kirchensteuer

        if (resultDataObject.KirchensteuerSteuerpflichtiger != null)
        {
          this.MapToTesterwInt32(resultDataObject.KirchensteuerSteuerpflichtiger.Kirchensteuer32d,
            (int)VariableTesterwIntMapping.KirchensteuerEhegatteAufInklusiveSteuerVorab, yearIndex);
        }

        #endregion
      }

      this.MapToTesterwInt32(resultDataObject.Kirchensteuer,
        (int)VariableTesterwIntMapping.KirchensteuerAufEhe, yearIndex);

      this.MapToTesterwInt32(resultDataObject.Erlassbetrag,
        (int)VariableTesterwIntMapping.KirchensteuerErlassbetragEhe, yearIndex);
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses KirchensteuerSonderausgaben
    /// in eine Ergebnismaske für den Steuerpflichtigen
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKirchensteuerSonderausgaben(IResultData resultData, int yearIndex)
    {
      // 1413 is passed as the last target variable without a named constant. The spouse variant
      // uses a named mapping in this position.
      this.MapKirchensteuerSonderausgaben(
        (int)VariableTesterwIntMapping.KirchensteuerSonderausgabenLohnsteuerSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerSonderausgabenVorauszahlungSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerNoetigeSteuerSTSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerZuZahlenSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerErstattungSteuerpflichtigeEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerAnUndFuerSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerNachFestsetzungBeiSteuerpflichtigerEW,
        (int)VariableTesterwIntMapping.KirchensteuerUrspruenglichSteuerpflichtigerEW,
        1413,
        resultData, yearIndex);

      // The shared mapper runs first. The type check below only controls the extra values written
      // afterwards.
      var kirchensteuerSonderausgaben = resultData as KirchensteuerSonderausgabenResultData;
      if (kirchensteuerSonderausgaben == null)
      {
        return;
      }

      this.MapToTesterwInt32(kirchensteuerSonderausgaben.KirchensteuerLohnsteuerSteuerpflichtiger,
        (int)VariableTesterwIntMapping.KirchensteuerLaufendeLohnsteuerSteuerpflichtigerEW, yearIndex);

      var kirchensteuerVierteljaehrlicheVorauszahlungen
        = kirchensteuerSonderausgaben.KirchensteuerVierteljaehrlicheVorauszahlungen;

      decimal? imVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen
        = kirchensteuerSonderausgaben.ImVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen;

      // Quarterly prepayments and prepayments not used in the previous year are summed. For
      // example, 400 + 100 = 500. With the Add helper, a null side does not stop the sum.
      decimal? sumInzahlungNichtFestzusetzendeGVZ
        = RaltevanMath.Add(kirchensteuerVierteljaehrlicheVorauszahlungen,
          imVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen);

      this.MapToTesterwInt32(sumInzahlungNichtFestzusetzendeGVZ,
        (int)VariableTesterwIntMapping.KirchensteuerInzahlungNichtFestzusetzendeVierteljaehrlicheVorauszahlungenSteuerpflichtigerEW,
        yearIndex);

      decimal? summeKapitalertragsteuerSteuerpflichtiger
        = RaltevanMath.Add(kirchensteuerSonderausgaben.KirchensteuerAbgeltungKapitalertragsteuerSteuerpflichtiger,
          kirchensteuerSonderausgaben.KirchensteuerTarifKapitalertragsteuerSteuerpflichtiger);

      this.MapToTesterwInt32(summeKapitalertragsteuerSteuerpflichtiger,
        (int)VariableTesterwIntMapping.KirchensteuerSummeVonAbgeltungKapitalertragsteuerUndTarifKapitalertragsteuerSteuerpflichtigerEW,
        yearIndex);

      // The spouse's wage church tax and capital-income church tax are written from the taxpayer's
      // result only under Zusammenveranlagung.
      if (resultData.Veranlagungsform == Veranlagungsform.Zusammenveranlagung)
      {
        this.MapToTesterwInt32(kirchensteuerSonderausgaben.KirchensteuerLohnsteuerEhegatte,
          (int)VariableTesterwIntMapping.KirchensteuerLaufendeLohnsteuerEhegatteEW, yearIndex);

        decimal? sumKapitalertragsteuerEhegatte
          = RaltevanMath.Add(kirchensteuerSonderausgaben.KirchensteuerAbgeltungKapitalertragsteuerEhegatte,
            kirchensteuerSonderausgaben.KirchensteuerTarifKapitalertragsteuerEhegatte);

        this.MapToTesterwInt32(sumKapitalertragsteuerEhegatte,
          (int)VariableTesterwIntMapping.KirchensteuerSummeVonAbgeltungKapitalertragsteuerUndTarifKapitalertragsteuerEhegatteEW,
          yearIndex);
      }
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses KirchensteuerSonderausgaben
    /// in eine Ergebnismaske für den Ehepartner
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapKirchensteuerSonderausgabenEhegatte(IResultData resultData, int yearIndex)
    {
      this.MapKirchensteuerSonderausgaben(
        (int)VariableTesterwIntMapping.KirchensteuerSonderausgabenLohnsteuerEhegatteEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerSonderausgabenVorauszahlungEhegatteEWEhe,
        (int)VariableTesterwIntMapping.KirchensteuerNoetigeSteuerSTSteuerpflichtigerEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerZuZahlenSteuerpflichtigerEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerErstattungSteuerpflichtigeEWEHE,
        (int)VariableTesterwIntMapping.KirchensteuerAnUndFuerSteuerpflichtigerEWEHE,
        (int)VariableTesterwIntMapping.KirchensteuerNachFestsetzungBeiSteuerpflichtigerEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerUrspruenglichSteuerpflichtigerEWEHG,
        (int)VariableTesterwIntMapping.KirchensteuerAnUndFuerSteuerpflichtigerEWEHG,
        resultData, yearIndex);

      var kirchensteuerSonderausgaben = resultData as KirchensteuerSonderausgabenResultData;
      if (kirchensteuerSonderausgaben == null)
      {
        return;
      }

      // Under the spouse variant, the taxpayer-named wage church tax is written to the spouse
      // variable.
      this.MapToTesterwInt32(kirchensteuerSonderausgaben.KirchensteuerLohnsteuerSteuerpflichtiger,
        (int)VariableTesterwIntMapping.KirchensteuerLaufendeLohnsteuerEhegatteEW, yearIndex);

      var kirchensteuerVierteljaehrlicheVorauszahlungen
        = kirchensteuerSonderausgaben.KirchensteuerVierteljaehrlicheVorauszahlungen;

      decimal? imVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen
        = kirchensteuerSonderausgaben.ImVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen;

      decimal? sumInzahlungNichtFestzusetzendeGVZ
        = RaltevanMath.Add(kirchensteuerVierteljaehrlicheVorauszahlungen,
          imVorjahrNichtAngesetzteVierteljaehrlicheVorauszahlungen);

      this.MapToTesterwInt32(sumInzahlungNichtFestzusetzendeGVZ,
        (int)VariableTesterwIntMapping.KirchensteuerInzahlungNichtFestzusetzendeVierteljaehrlicheVorauszahlungenEhegatteEW,
        yearIndex);

      // This uses the properties without a person suffix. The variable name says
      // Steuerpflichtiger, but the target is the spouse sum.
      decimal? sumKapitalertragsteuerSteuerpflichtiger
        = RaltevanMath.Add(kirchensteuerSonderausgaben.KirchensteuerAbgeltungKapitalertragsteuer,
          kirchensteuerSonderausgaben.KirchensteuerTarifKapitalertragsteuer);

      this.MapToTesterwInt32(sumKapitalertragsteuerSteuerpflichtiger,
        (int)VariableTesterwIntMapping.KirchensteuerSummeVonAbgeltungKapitalertragsteuerUndTarifKapitalertragsteuerEhegatteEW,
        yearIndex);
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses LandForstwirtschaft für den Steuerpflichtigen
    /// in eine Ergebnismaske
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapLandForstwirtschaft(IResultData resultData, int yearIndex)
    {
      // Each person uses its own input variable for self-employed taxation. Everything else is
      // passed through to the shared mapper.
      this.MapLandForstwirtschaft(
        (int)VariableTesterwIntMapping.LandForstwirtschaftEingabeBesteuerungAlsSelbstAendernGesetzt,
        resultData, yearIndex);
    }

    /// <summary>
    /// Mappt die Daten des Vergleichrechnungsergebnisses LandForstwirtschaft für den Ehegatten
    /// in eine Ergebnismaske
    /// </summary>
    /// <param name="resultData">Ergebnisklasse</param>
    /// <param name="yearIndex">Jahr</param>
    public void MapLandForstwirtschaftEhegatte(IResultData resultData, int yearIndex)
    {
      this.MapLandForstwirtschaft(
        (int)VariableTesterwIntMapping.LandForstwirtschaftEingabeBesteuerungAlsSelbstStaendigEhegatte, resultData, yearIndex);
    }
    #endregion
  }
}
