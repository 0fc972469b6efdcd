using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;
using System;
using Ausgeben = Torderel.Raltevan.Prognose.Interface.Ausgeben;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Business-Objekt, das die für den LegacyReportGenerator nötigen Aktionen übernimmt.
    /// </summary>
    internal class ReportServicePrivatePersonBusinessObject
    {
        /// <summary>
        /// Holt den TesterwMapperService.
        /// </summary>
        private ITesterwMapperService TesterwMapperService { get; }

        private ReportSpecificTesterwProvider specificTesterwProvider;

        private Interface.TesterwMapperServiceParams testerwMapperParams;

        internal ReportServicePrivatePersonBusinessObject(ITesterwMapperService testerwMapperService)
        {
            this.TesterwMapperService = testerwMapperService;
        }

        /// <summary>
        /// Erzeugt die Auswertungen für eine ganze Reihe von Jahren (Auswertungen vom Typ Vermögen).
        /// </summary>
        internal void CreateReportsVermoegen(Interface.ReportParamsPrivatePerson reportParamsPrivatePerson)
        {
            // The generator is disposed at the end of each call, so every report run uses a fresh
            // generator with its own variables.
            using (var report = new LegacyReportGenerator())
            {
                var firstYear = reportParamsPrivatePerson.BeginYear;
                var lastYear = reportParamsPrivatePerson.EndYear;
                // Both years count, so a range of 2020 to 2024 gives 5 years; an end year before
                // the begin year gives zero or a negative count.
                var countOfYears = lastYear - firstYear + 1;

                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                // The provider must be set before any mapping, because the lazily built mapper
                // parameters capture it, and the mapping writes its variables through it into this
                // report generator.
                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                // Results have to be mapped after Initialize and before generation, so the
                // generator reads the variables of this run.
                this.MapResultDatasToTesterw(reportParamsPrivatePerson.ResultDataContainer);
                report.GenerateReportsVermoegen(firstYear, countOfYears, reportParamsPrivatePerson.TempPath);
            }
        }

        /// <summary>
        /// Erzeugt die kumulativen Auswertungen für eine ganze Reihe von Jahren (Auswertungen vom Typ Vermögen).
        /// </summary>
        internal void CreateCumulativeReportsVermoegen(Interface.ReportParamsPrivatePerson reportParamsPrivatePerson)
        {
            var firstYear = reportParamsPrivatePerson.BeginYear;
            var lastYear = reportParamsPrivatePerson.EndYear;
            var countOfYears = lastYear - firstYear + 1;

            using (var report = new LegacyReportGenerator())
            {
                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                this.MapResultDatasToTesterw(reportParamsPrivatePerson.ResultDataContainer);
                report.GenerateCumulativeReportsVermoegen(firstYear, countOfYears, reportParamsPrivatePerson.TempPath);
            }
        }

        /// <summary>
        /// Erzeugt die Auswertungen für eine ganze Reihe von Jahren (Auswertungen vom Typ Immobilien).
        /// </summary>
        internal void CreateReportsImmobilien(Interface.ReportParamsPrivatePerson reportParamsPrivatePerson, bool isIncludingImmobilien)
        {
            var firstYear = reportParamsPrivatePerson.BeginYear;
            var lastYear = reportParamsPrivatePerson.EndYear;
            var countOfYears = lastYear - firstYear + 1;

            using (var report = new LegacyReportGenerator())
            {
                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                // Grid settings are mapped before the result data, because MapToTesterw always
                // runs them in that order.
                this.MapToTesterw(
                    reportParamsPrivatePerson.GridParams,
                    reportParamsPrivatePerson.ResultDataContainer);

                // Die Auswertung erfolgt für den angegebenen Zeitraum, ab dem ersten Jahr
                if (isIncludingImmobilien)
                {
                    report.GenerateReportsImmobilienMitImmobilien(
                        firstYear,
                        countOfYears,
                        reportParamsPrivatePerson.TempPath,
                        ausgabeSettings?.Ausgabeziele ?? 0);
                }
                else
                {
                    report.GenerateReportsImmobilienOhneImmobilien(
                        firstYear,
                        countOfYears,
                        reportParamsPrivatePerson.TempPath,
                        ausgabeSettings?.Ausgabeziele ?? 0);
                }
            }
        }

        /// <summary>
        /// Erzeugt die Auswertungen für eine ganze Reihe von Jahren (Auswertungen vom Typ Unternehmensplanung).
        /// </summary>
        internal void CreateReportsUnternehmensplanung(Interface.ReportParamsPrivatePerson reportParamsPrivatePerson)
        {
            var firstYear = reportParamsPrivatePerson.BeginYear;
            var lastYear = reportParamsPrivatePerson.EndYear;
            var countOfYears = lastYear - firstYear + 1;

            using (var report = new LegacyReportGenerator())
            {
                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                this.MapToTesterw(
                    reportParamsPrivatePerson.GridParams,
                    reportParamsPrivatePerson.ResultDataContainer);

                report.GenerateReportsUnternehmensplanung(
                    firstYear,
                    countOfYears,
                    reportParamsPrivatePerson.TempPath,
                    ausgabeSettings?.Ausgabeziele ?? 0);
            }
        }

        /// <summary>
        /// Erzeugt die Auswertungen für eine ganze Reihe von Jahren (Auswertungen vom Typ Beteiligter).
        /// </summary>
        internal void CreateReportsBeteiligter(
            Interface.ReportParamsPrivatePerson reportParamsPrivatePerson,
            string name)
        {
            var firstYear = reportParamsPrivatePerson.BeginYear;
            var lastYear = reportParamsPrivatePerson.EndYear;
            var countOfYears = lastYear - firstYear + 1;

            using (var report = new LegacyReportGenerator())
            {
                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                this.MapToTesterw(
                    reportParamsPrivatePerson.GridParams,
                    reportParamsPrivatePerson.ResultDataContainer);

                report.GenerateReportsBeteiligter(
                    firstYear,
                    countOfYears,
                    reportParamsPrivatePerson.TempPath,
                    name);
            }
        }

        /// <summary>
        /// Builds the tax-audit reports for one participant; the name, the legacy temp path and the
        /// audit number come from reportParamsBeteiligter, and ispostcalculation is passed through
        /// unchanged.
        /// </summary>
        internal void CreateReportsBeteiligterBetriebspruefung(Interface.ReportParamsPrivatePerson reportParamsPrivatePerson, Interface.ReportParamsBeteiligterBetriebspruefung reportParamsBeteiligter, bool ispostcalculation)
        {
            var firstYear = reportParamsPrivatePerson.BeginYear;
            var lastYear = reportParamsPrivatePerson.EndYear;
            var countOfYears = lastYear - firstYear + 1;

            using (var report = new LegacyReportGenerator())
            {
                var ausgabeSettings = CreateLegacyAusgebenSettings(reportParamsPrivatePerson.AusgebenSettings);
                report.Initialize(ausgabeSettings, reportParamsPrivatePerson.TempPath);

                this.SetSpecificTesterwProvider(firstYear, lastYear, report);
                this.MapToTesterw(
                    reportParamsPrivatePerson.GridParams,
                    reportParamsPrivatePerson.ResultDataContainer);

                report.GenerateReportsBeteiligterBetriebspruefung(
                    firstYear,
                    countOfYears,
                    reportParamsPrivatePerson.TempPath,
                    reportParamsBeteiligter.Name,
                    ispostcalculation,
                    reportParamsBeteiligter.LegacyUserTempPath,
                    reportParamsBeteiligter.Zmsdnrfuerbpauswertung,
                    ausgabeSettings?.Ausgabeziele ?? 0);
            }
        }

        /// <summary>
        /// Replaces the provider for every report run, which also writes the year range into the
        /// given generator.
        /// </summary>
        private void SetSpecificTesterwProvider(int firstVeranlagungsjahr, int lastVeranlagungsjahr,
            LegacyReportGenerator legacyReportGenerator)
        {
            // The year count is narrowed to short for the variable provider, for example 2020 to
            // 2024 gives 5.
            short? countVz = (short)(lastVeranlagungsjahr - firstVeranlagungsjahr + 1);
            this.specificTesterwProvider = new ReportSpecificTesterwProvider(firstVeranlagungsjahr, countVz,
                legacyReportGenerator);
            this.testerwMapperParams = null;
        }

        /// <summary>
        /// Copies the output settings field by field into the legacy settings type; a null input
        /// yields null, which is then handed on to Initialize.
        /// </summary>
        private static Ausgeben CreateLegacyAusgebenSettings(IAusgeben ausgebenSettings)
        {
            // Callers read Ausgabeziele from the result right after Initialize; for a null here
            // the Immobilien, Unternehmensplanung and Betriebspruefung methods pass 0, the value
            // of settings with no targets set.
            if (ausgebenSettings == null)
            {
                return null;
            }

            return new Ausgeben
            {
                Ausgabeziele = ausgebenSettings.Ausgabeziele,
                Ausrichtung = ausgebenSettings.Ausrichtung,
                Einzelseiten = ausgebenSettings.Einzelseiten,
                Monauswertungenquer = ausgebenSettings.Monauswertungenquer,
                Positionwaehrungskennzeichen = ausgebenSettings.Positionwaehrungskennzeichen,
                Schriftgroesse = ausgebenSettings.Schriftgroesse,
                Seitenrandlinks = ausgebenSettings.Seitenrandlinks,
                Seitenrandrechts = ausgebenSettings.Seitenrandrechts,
                Seitenrandoben = ausgebenSettings.Seitenrandoben,
                Seitenrandunten = ausgebenSettings.Seitenrandunten
            };
        }

        /// <summary>
        /// Maps the grid settings and then the result data into the variables of the current report
        /// generator.
        /// </summary>
        private void MapToTesterw(GridParams gridParams, IResultDataContainer resultDataContainer)
        {
            this.TesterwMapperService.MapFromGridParams(gridParams, this.TesterwMapperParams);
            this.MapResultDatasToTesterw(resultDataContainer);
        }

        /// <summary>
        /// Fills the report variables from the tax calculation results through the mapper service.
        /// </summary>
        private void MapResultDatasToTesterw(IResultDataContainer resultDataContainer)
        {
            // A true result from MapFromResultData is treated as a failure and aborts report
            // generation with an OverflowException, so no report is produced from partly mapped
            // results; a false result lets the caller go on.
            var mappingResult = this.TesterwMapperService.MapFromResultData(resultDataContainer, this.TesterwMapperParams);
            if (mappingResult)
            {
                throw new OverflowException(
                    "Beim Aufbereiten der Ergebnisse aus der Steuerberechnung für die Auswertungen ist ein Problem aufgetreten.");
            }
        }

        private Interface.TesterwMapperServiceParams TesterwMapperParams
        {
            get
            {
                // The mapper parameters are created once per report run and then reused by every
                // later mapping call of that run, so the provider captured here is the one that
                // was set for the current run.
                return this.testerwMapperParams
                       ?? (this.testerwMapperParams = new Interface.TesterwMapperServiceParams(this.specificTesterwProvider, null));
            }
        }
    } // Ende Klasse
} // Ende Namespace
