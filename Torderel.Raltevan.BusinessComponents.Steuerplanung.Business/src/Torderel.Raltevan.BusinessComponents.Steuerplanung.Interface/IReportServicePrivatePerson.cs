
/*
 * Declares the report entry points of the private tax planning. Each takes a
 * ReportParamsPrivatePerson and returns void, so a caller gets no result back from any of them.
 */
namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Creates the legacy reports of the private tax planning.
    /// </summary>
    public interface IReportServicePrivatePerson
    {
        void CreateReportsVermoegen(ReportParamsPrivatePerson reportParamsPrivatePerson);

        void CreateCumulativeReportsVermoegen(ReportParamsPrivatePerson reportParamsPrivatePerson);

        /// <summary>
        /// This overload takes separate param sets with and without real estate. The next overload
        /// takes a single set plus the bool mitimmobilien.
        /// </summary>
        void CreateReportsImmobilien(ReportParamsPrivatePerson reportParamsPrivatePersonMitImmobilien, ReportParamsPrivatePerson reportParamsPrivatePersonOhneImmobilien);

        void CreateReportsImmobilien(ReportParamsPrivatePerson reportParamsPrivatePerson, bool mitimmobilien);

        void CreateReportsUnternehmensplanung(ReportParamsPrivatePerson reportParamsPrivatePerson);

        void CreateReportsBeteiligter(ReportParamsPrivatePerson reportParamsPrivatePerson, string name);

        /// <summary>
        /// Only this method also takes a ReportParamsBeteiligterBetriebspruefung and the
        /// ispostcalculation flag next to the common params.
        /// </summary>
        void CreateReportsBeteiligterBetriebspruefung(ReportParamsPrivatePerson reportParamsPrivatePerson, ReportParamsBeteiligterBetriebspruefung reportParamsBeteiligterBetriebspruefung, bool ispostcalculation);
    }
}
