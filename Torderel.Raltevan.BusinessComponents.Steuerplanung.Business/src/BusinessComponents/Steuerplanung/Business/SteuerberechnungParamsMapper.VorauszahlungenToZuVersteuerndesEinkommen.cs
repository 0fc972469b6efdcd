using System;
using System.Collections.Generic;

using Torderel.Raltevan.TaxCalculation;
using Torderel.Raltevan.LegacyInterfaces;

using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;

using Torderel.Framework.Diagnostics.RealTimeTracing;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    public partial class SteuerberechnungParamsMapper : TesterwMapperBase
    {

        /// <summary>
        /// This method always registers the prepayment params, without the empty check used by the
        /// other mappers. Each params object gets its own clone of StandardParamsObject, so changes
        /// to one do not leak into the others.
        /// </summary>
        private void MapVorauszahlungenParams(int yearIndex)
        {
            // Ermitteln der Daten
            var imVorjahrErmittelteVorausZahlungenFolgejahrBeruecksichtigen = (TesterwProvider.INT_DVAR(236, yearIndex) ?? 1) == 1 ? true : false; //1
            var einkommensteuerVorauszahlungenKorrektur = TesterwProvider.LONG_DVAR(250, yearIndex); //2
            var solidaritaetszuschlagVorauszahlungenKorrektur = TesterwProvider.LONG_DVAR(258, yearIndex); //3
            var kirchensteuerVorauszahlungenKorrektur = (decimal?)TesterwProvider.LONG_DVAR(254, yearIndex); //4
            // The comparison with 1 is false when the value is null, so a missing entry means not
            // requested and no church-tax reduction is read.
            var pruefungEinkommensteuerUndFreibetragNachGuenstigerpruefungBeantragt = TesterwProvider.INT_DVAR(220, yearIndex) == 1; //6
            var guenstigerpruefungWert = TesterwProvider.INT_DVAR(245, yearIndex).GetValueOrDefault();
            // A stored 0 and a stored 1 both count as requested, and a missing value also counts
            // because GetValueOrDefault turns null into 0. Only other stored values turn the check
            // off.
            var guenstigerpruefungWirdBeantragt = guenstigerpruefungWert == 1 || guenstigerpruefungWert == 0; //7
            var steuereinbehaltspruefungWert = TesterwProvider.INT_DVAR(244, yearIndex).GetValueOrDefault();
            // The same rule as above applies: null, 0 and 1 all mean requested.
            var steuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWert == 1 || steuereinbehaltspruefungWert == 0; //8

            //Wenn die Prüfung EStFreibetrag nach Guenstiger-Prüfung beantragt wird, dann muss die festgesetzte KiSt-Vorauszahlung um den gegebenenfalls gutgeschriebenen
            //Freibetrag KiSt gekuerzt werden. Sonst wuerden am Ende zu hohe Vorauszahlungen an die Finanzverwaltung gezahlt.
            decimal? kistGekuerztUmKapErsZuschlag = null;
            // The church-tax prepayment is only reduced when the check is requested and the
            // reduction value exists. The reduction is also passed on separately as
            // KirchensteuerVorauszahlungenKeineSonderausgaben, and it stays null when the check is
            // not requested.
            if (pruefungEinkommensteuerUndFreibetragNachGuenstigerpruefungBeantragt)
            {
                kistGekuerztUmKapErsZuschlag = (decimal?)TesterwProvider.LONG_DVAR(307, yearIndex);
                if (kistGekuerztUmKapErsZuschlag.HasValue)
                {
                    // Example: a prepayment of 800 and a reduction of 120 give 680 passed as
                    // KirchensteuerVorauszahlungen.
                    kirchensteuerVorauszahlungenKorrektur = Torderel.Raltevan.Extension.Math.RaltevanMath.Subtract(kirchensteuerVorauszahlungenKorrektur, kistGekuerztUmKapErsZuschlag);
                }
            }

            // Mappen
            // VorausZahlungenParams
            VorauszahlungenParams vorauszahlungParams = new VorauszahlungenParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                EinkommensteuerVorauszahlungen = (decimal?)einkommensteuerVorauszahlungenKorrektur,
                SolidaritaetszuschlagVorauszahlungen = (decimal?)solidaritaetszuschlagVorauszahlungenKorrektur,
                KirchensteuerVorauszahlungen = kirchensteuerVorauszahlungenKorrektur,
                GuenstigerpruefungWirdBeantragt = guenstigerpruefungWirdBeantragt,
                SteuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWirdBeantragt,
                KirchensteuerVorauszahlungenKeineSonderausgaben = kistGekuerztUmKapErsZuschlag
            };

            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VorauszahlungenParams", vorauszahlungParams);
            // This flag is set after the object was handed to AddValue, so it only reaches the
            // calculation if the dictionary keeps this same instance. Moving the AddValue call
            // below this line keeps the result the same only under that condition.
            vorauszahlungParams.ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen = imVorjahrErmittelteVorausZahlungenFolgejahrBeruecksichtigen;
        }

        /// <summary>
        /// Unlike the taxpayer mapping, this flag is set in the initializer, so it is in place
        /// before the object is added.
        /// </summary>
        private void MapVorauszahlungenParamsEhegatte(int yearIndex)
        {
            // Ermitteln der Daten
            var imVorjahrErmittelteVorausZahlungenFolgejahrBeruecksichtigen = (TesterwProvider.INT_DVAR(236, yearIndex) ?? 1) == 1 ? true : false; //1
            var einkommensteuerVorauszahlungenKorrektur = TesterwProvider.LONG_DVAR(571, yearIndex); //2
            var solidaritaetszuschlagVorauszahlungenKorrektur = TesterwProvider.LONG_DVAR(577, yearIndex); //3
            var kirchensteuerVorauszahlungenKorrektur = (decimal?)TesterwProvider.LONG_DVAR(574, yearIndex); //4
            var pruefungEinkommensteuerUndFreibetragNachGuenstigerpruefungBeantragt = TesterwProvider.INT_DVAR(256, yearIndex) == 1; //6

            decimal? kistGekuerztUmKapErsZuschlag = null;
            // This uses the same reduction as for the taxpayer, but with the spouse's own request
            // flag and reduction field.
            if (pruefungEinkommensteuerUndFreibetragNachGuenstigerpruefungBeantragt)
            {
                kistGekuerztUmKapErsZuschlag = (decimal?)TesterwProvider.LONG_DVAR(595, yearIndex);
                if (kistGekuerztUmKapErsZuschlag.HasValue)
                {
                    kirchensteuerVorauszahlungenKorrektur = Torderel.Raltevan.Extension.Math.RaltevanMath.Subtract(kirchensteuerVorauszahlungenKorrektur, kistGekuerztUmKapErsZuschlag);
                }
            }

            // A missing assessment form is converted as 0.
            var veranlagungsform = ConversionHelper.ConvertVeranlagungsform((int)TesterwProvider.INT_DVAR(134, yearIndex).GetValueOrDefault());
            var guenstigerpruefungWertEhegatte = TesterwProvider.INT_DVAR(245, yearIndex).GetValueOrDefault();
            var guenstigerpruefungWirdBeantragtEhegatte = guenstigerpruefungWertEhegatte == 1 || guenstigerpruefungWertEhegatte == 0;
            var guenstigerpruefungWertSplitting = TesterwProvider.INT_DVAR(275, yearIndex).GetValueOrDefault();
            var guenstigerpruefungWirdBeantragtSplitting = guenstigerpruefungWertSplitting == 1 || guenstigerpruefungWertSplitting == 0;

            // For splitting assessment the favourable-check flag comes from the splitting field.
            // Otherwise it comes from the same field the taxpayer mapping reads. Both use the rule
            // that null, 0 or 1 means requested.
            var guenstigerpruefungWirdBeantragt = (veranlagungsform == Veranlagungsform.Splittingveranlagung) ? guenstigerpruefungWirdBeantragtSplitting : guenstigerpruefungWirdBeantragtEhegatte;
            var steuereinbehaltspruefungWert = TesterwProvider.INT_DVAR(274, yearIndex).GetValueOrDefault();
            // This uses the same rule as above: null, 0 or 1 means requested.
            var steuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWert == 1 || steuereinbehaltspruefungWert == 0; //9

            // Mappen
            // VorausZahlungenParams
            VorauszahlungenParams vorauszahlungParams = new VorauszahlungenParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                ImVorjahrErmittelteVorauszahlungenFolgejahrBeruecksichtigen = imVorjahrErmittelteVorausZahlungenFolgejahrBeruecksichtigen,
                EinkommensteuerVorauszahlungen = (decimal?)einkommensteuerVorauszahlungenKorrektur,
                SolidaritaetszuschlagVorauszahlungen = (decimal?)solidaritaetszuschlagVorauszahlungenKorrektur,
                KirchensteuerVorauszahlungen = kirchensteuerVorauszahlungenKorrektur,
                GuenstigerpruefungWirdBeantragt = guenstigerpruefungWirdBeantragt,
                SteuereinbehaltspruefungWirdBeantragt = steuereinbehaltspruefungWirdBeantragt,
                KirchensteuerVorauszahlungenKeineSonderausgaben = kistGekuerztUmKapErsZuschlag
            };

            // This is added under the same key as the taxpayer's prepayment params. What happens
            // when both are added depends on AddValue.
            SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VorauszahlungenParams", vorauszahlungParams);
        }

        /// <summary>
        /// Das Mapping auf die Eigenschaften von der Klasse <see cref="VorauszahlungenQuartalParams"/>.
        /// </summary>
        /// <param name="yearIndex"></param>
        private void MapVorauszahlungenQuartalParams(int yearIndex)
        {
            // The taxpayer's quarterly params are built and registered by the shared helper,
            // unlike the spouse version below.
            CommonParamMappings.MapAndAddToDictionaryVorauszahlungenQuartalParams(TesterwProvider, SteuerberechnungsParamsDictionary, StandardParamsObject, yearIndex);
        }
        private void MapVorauszahlungenQuartalParamsEhegatte(int yearIndex)
        {
            #region Steuerart
            //Steuerart
                var einkommensteuerVorauszahlungErstesQuartal = TesterwProvider.LONG_DVAR(586, yearIndex); //1
                var einkommensteuerVorauszahlungZweitesQuartal = TesterwProvider.LONG_DVAR(587, yearIndex); //1
                var einkommensteuerVorauszahlungDrittesQuartal = TesterwProvider.LONG_DVAR(588, yearIndex); //1
                var einkommensteuerVorauszahlungViertesQuartal = TesterwProvider.LONG_DVAR(589, yearIndex); //1
                var soliVorauszahlungErstesQuartal = TesterwProvider.LONG_DVAR(596, yearIndex); //1
                var soliVorauszahlungZweitesQuartal = TesterwProvider.LONG_DVAR(597, yearIndex); //1
                var soliVorauszahlungDrittesQuartal = TesterwProvider.LONG_DVAR(598, yearIndex); //1
                var soliVorauszahlungViertesQuartal = TesterwProvider.LONG_DVAR(599, yearIndex); //1
                var kiSTVorauszahlungErstesQuartal = TesterwProvider.LONG_DVAR(591, yearIndex); //1
                var kiSTVorauszahlungZweitesQuartal = TesterwProvider.LONG_DVAR(592, yearIndex); //1
                var kiSTVorauszahlungDrittesQuartal = TesterwProvider.LONG_DVAR(593, yearIndex); //1
                var kiSTVorauszahlungViertesQuartal = TesterwProvider.LONG_DVAR(594, yearIndex); //1

                // The trailing note gives 0 to 4 as the range of the last paid quarter.
                var letztesBezQuartal = TesterwProvider.INT_DVAR(253, yearIndex); //letztesBezQuartal 0-4
                //abweichendeKirchensteuerVorauszahlungen
                var abweichendeKirchensteuerVorauszahlungen = TesterwProvider.INT_DVAR(255, yearIndex) == 1; //abweichendeKirchensteuerVorauszahlungen
                var letztesBezQuartalKirchensteuer = TesterwProvider.INT_DVAR(254, yearIndex); //letztesBezQuartalKirchensteuer

                #endregion

                // Mappen
                // VorausZahlungenParams
                VorauszahlungenQuartalParams vorauszahlungQuartalParams = new VorauszahlungenQuartalParams()
                {
                    StandardData = (StandardParams)StandardParamsObject.Clone(),
                    EinkommensteuerVorauszahlungErstesQuartal = (decimal?)einkommensteuerVorauszahlungErstesQuartal,
                    EinkommensteuerVorauszahlungZweitesQuartal = (decimal?)einkommensteuerVorauszahlungZweitesQuartal,
                    EinkommensteuerVorauszahlungDrittesQuartal = (decimal?)einkommensteuerVorauszahlungDrittesQuartal,
                    EinkommensteuerVorauszahlungViertesQuartal = (decimal?)einkommensteuerVorauszahlungViertesQuartal,

                    SolidaritaetszuschlagVorauszahlungErstesQuartal = (decimal?)soliVorauszahlungErstesQuartal,
                    SolidaritaetszuschlagVorauszahlungZweitesQuartal = (decimal?)soliVorauszahlungZweitesQuartal,
                    SolidaritaetszuschlagVorauszahlungDrittesQuartal = (decimal?)soliVorauszahlungDrittesQuartal,
                    SolidaritaetszuschlagVorauszahlungViertesQuartal = (decimal?)soliVorauszahlungViertesQuartal,

                    KirchensteuerVorauszahlungErstesQuartal = (decimal?)kiSTVorauszahlungErstesQuartal,
                    KirchensteuerVorauszahlungZweitesQuartal = (decimal?)kiSTVorauszahlungZweitesQuartal,
                    KirchensteuerVorauszahlungDrittesQuartal = (decimal?)kiSTVorauszahlungDrittesQuartal,
                    KirchensteuerVorauszahlungViertesQuartal = (decimal?)kiSTVorauszahlungViertesQuartal
                };

                // The empty check runs before the last-paid-quarter and church-tax deviation
                // fields are set, so an object holding only those values counts as empty and is
                // never registered. If it is registered, the three fields below are set afterwards
                // on the same instance.
                if (!MappingHelper.CheckParamIsEmpty(vorauszahlungQuartalParams, new VorauszahlungenQuartalParams()))
                {
                    SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.VorauszahlungenQuartalParams", vorauszahlungQuartalParams);
                }
                vorauszahlungQuartalParams.LetztesBezahltesQuartal = letztesBezQuartal;

                vorauszahlungQuartalParams.AbweichendeKirchensteuerVorauszahlungen = abweichendeKirchensteuerVorauszahlungen;
                vorauszahlungQuartalParams.LetztesBezahltesQuartalKirchensteuer = letztesBezQuartalKirchensteuer;
        }

        private void MapZuVersteuerndesEinkommenParams(int yearIndex)
        {
            // Ermitteln der Daten
            var sonstigerFreibetrag = TesterwProvider.LONG_DVAR(230, yearIndex); //1

            // Mappen
            // ZuVersteuerndesEinkommenParams
            ZuVersteuerndesEinkommenParams zuVersteuerndesEinkommenParams = new ZuVersteuerndesEinkommenParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SonstigerFreibetrag = (decimal?)sonstigerFreibetrag,
            };

            // A value that leaves the object equal to a freshly constructed one is not registered,
            // so a missing allowance adds nothing.
            if (!MappingHelper.CheckParamIsEmpty(zuVersteuerndesEinkommenParams, new ZuVersteuerndesEinkommenParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ZuVersteuerndesEinkommenParams", zuVersteuerndesEinkommenParams);
            }

        }
        private void MapZuVersteuerndesEinkommenParamsEhegatte(int yearIndex)
        {
            // Ermitteln der Daten
            var sonstigerFreibetrag = TesterwProvider.LONG_DVAR(651, yearIndex); //1

            // Mappen
            // ZuVersteuerndesEinkommenParams
            ZuVersteuerndesEinkommenParams zuVersteuerndesEinkommenParams = new ZuVersteuerndesEinkommenParams()
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SonstigerFreibetrag = (decimal?)sonstigerFreibetrag,
            };

            // This applies the same emptiness rule as for the taxpayer, under the same dictionary
            // key.
            if (!MappingHelper.CheckParamIsEmpty(zuVersteuerndesEinkommenParams, new ZuVersteuerndesEinkommenParams()))
            {
                SteuerberechnungsParamsDictionary.AddValue("Torderel.Raltevan.TaxCalculation.ZuVersteuerndesEinkommenParams", zuVersteuerndesEinkommenParams);
            }
        }

        /// <summary>
        /// The caller passes the field number, so one method serves both the taxpayer and the
        /// spouse.
        /// </summary>
        private void MapAbzugsbetragLandForstwirtschaftParams(int testerwAbzugsbetrag, int yearIndex)
        {

            var abzugsbetragLandForstwirtschaft = TesterwProvider.LONG_DVAR(testerwAbzugsbetrag, yearIndex);

            AbzugsbetragLandForstwirtschaftParams abzugsbetragLandForstwirtschaftParams = new AbzugsbetragLandForstwirtschaftParams
            {
                StandardData = (StandardParams)StandardParamsObject.Clone(),
                SelbstermittelterAbzugsbetragLandForstwirtschaft = (decimal?)abzugsbetragLandForstwirtschaft,
            };

            // The empty default instance is given to the helper for comparison, matching the
            // skip-if-default rule of the other mappers.
            MappingHelper.AddParamsObjectToDictionary(SteuerberechnungsParamsDictionary,
                "Torderel.Raltevan.TaxCalculation.AbzugsbetragLandForstwirtschaftParams",
                abzugsbetragLandForstwirtschaftParams,
                new AbzugsbetragLandForstwirtschaftParams());
        }
    }
}
