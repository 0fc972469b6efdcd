using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Steuerberechnung.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Registered for ITesterwMapperService and added on demand.
    /// </summary>
    [Service(typeof(ITesterwMapperService), AddOnDemand = true)]
    public class TesterwMapperService : RaltevanServiceBase, ITesterwMapperService
    {
        private ITarifTabellenService tarifTabellenService;
        private readonly WorkItem workItem;
        /// <summary>
        /// Fetched on first use and then kept; the true argument asks the service lookup to require
        /// the service.
        /// </summary>
        public ITarifTabellenService TarifTabellenService => tarifTabellenService ?? (tarifTabellenService = workItem.Services.Get<ITarifTabellenService>(true));

        [InjectionConstructor]
        public TesterwMapperService([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Every public method builds a new business object for the provider given in
        /// serviceParams, so no store state is kept between calls.
        /// </summary>
        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams(TesterwMapperServiceParams serviceParams)
        {
            try
            {
                return CreateBusinessObject(serviceParams).MapToSteuerberechnungParams();
            }
            catch (Exception e)
            {
                // Errors are only traced; the caller gets null and cannot tell an error from the
                // business object's own null.
                ServerTrace(TraceCategories.Default, e);
            }
            return null;
        }

        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligte(int year, int yearIndex, TesterwMapperServiceParams serviceParams)
        {
            try
            {
                return CreateBusinessObject(serviceParams).MapToSteuerberechnungParamsBeteiligte(year, yearIndex);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return null;
        }

        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParamsBeteiligungsergebnisGewerbebetrieb(int year, int yearIndex, int objectIdBetrieb, TesterwMapperServiceParams serviceParams)
        {
            try
            {
                return CreateBusinessObject(serviceParams).MapToSteuerberechnungParamsBeteiligungsergebnisGewerbebetrieb(year, yearIndex, objectIdBetrieb);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return null;
        }

        public RaltevanServiceResultValueBase<SteuerberechnungParams> MapToSteuerberechnungParams(int yearIndex, int veranlagungszeitraum, TesterwMapperServiceParams serviceParams)
        {
            try
            {
                return CreateBusinessObject(serviceParams).MapToSteuerberechnungParams(yearIndex, veranlagungszeitraum);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return null;
        }

        public GridParamsJahr MapToGridParamsSteuergestaltungPrivat(TesterwMapperServiceParams serviceParams)
        {
            try
            {
                return CreateBusinessObject(serviceParams).MapToGridParamsSteuergestaltungPrivat();
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return null;
        }

        public bool MapFromGridParams(GridParams gridParams, TesterwMapperServiceParams serviceParams)
        {
            try
            {
                // true only means no exception was thrown; skipped years are not reported.
                CreateBusinessObject(serviceParams).MapFromGridParams(gridParams);
                return true;
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return false;
        }

        public bool MapFromResultData(IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams)
        {
            // The null check is outside the try, so this exception reaches the caller and is not
            // traced.
            Guard.ArgumentNotNull(resultDataContainer, "resultDataContainer");
            
            var outOfRange = false;
            try
            {
                // Stays false if an exception is thrown, so an error looks like "no value out of
                // range".
                outOfRange = CreateBusinessObject(serviceParams).MapFromResultData(resultDataContainer.ResultsDictionary);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return outOfRange;
        }

        public bool MapFromResultData(int yearIndex, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams)
        {
            Guard.ArgumentNotNull(resultDataContainer, "resultDataContainer");

            var outOfRange = false;
            try
            {
                outOfRange = CreateBusinessObject(serviceParams).MapFromResultData(yearIndex, resultDataContainer.ResultsDictionary);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
            return outOfRange;
        }

        public bool MapFromResultData(int yearIndex, int veranlagungszeitraum, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams)
        {
            Guard.ArgumentNotNull(resultDataContainer, "resultDataContainer");

            // The container check happens here; the overload called next has no guard and passes a
            // null dictionary on, where the business object returns false.
            return MapFromResultData(yearIndex, veranlagungszeitraum, resultDataContainer.ResultsDictionary, serviceParams);
        }

        public bool MapFromResultData(int yearIndex, int veranlagungszeitraum, DataContainerDictionary dataContainerDictionary, TesterwMapperServiceParams serviceParams)
        {
            var outOfRange = false;
            try
            {
                outOfRange = CreateBusinessObject(serviceParams).MapFromResultData(yearIndex, veranlagungszeitraum, dataContainerDictionary);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }

            return outOfRange;
        }
        
        public void MapResultsGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum, IResultDataContainer resultDataContainer, TesterwMapperServiceParams serviceParams)
        {
            // MemberNotNull is used here, while the other methods use ArgumentNotNull.
            Guard.MemberNotNull(resultDataContainer, nameof(resultDataContainer));
            
            try
            {
                CreateBusinessObject(serviceParams).MapFromResultDataGesamtsteuerbelastungBeteiligte(beteiligterIndex, countZeitraum, resultDataContainer.ResultsDictionary);
            }
            catch (Exception e)
            {
                // The method returns void, so a traced error cannot be seen by the caller.
                ServerTrace(TraceCategories.Default, e);
            }
        }
        
        public void ResetResultsGesamtsteuerbelastungBeteiligte(int beteiligterIndex, int countZeitraum, TesterwMapperServiceParams serviceParams)
        {
            try
            {
                CreateBusinessObject(serviceParams).ResetResultsGesamtsteuerbelastungBeteiligte(beteiligterIndex, countZeitraum);
            }
            catch (Exception e)
            {
                ServerTrace(TraceCategories.Default, e);
            }
        }

        private TesterwMapperBusinessObject CreateBusinessObject(TesterwMapperServiceParams testerwMapperServiceParams)
        {
            // TarifTabellenService is resolved here, which fetches it on the first call that
            // creates a business object.
            return new TesterwMapperBusinessObject(testerwMapperServiceParams.TesterwProvider, testerwMapperServiceParams.RaltevanLegacyAnwendung, TarifTabellenService);
        }
    }
}
