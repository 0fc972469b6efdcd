using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.ReferenzSystem;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Extension.Serialization.Json;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
   /// <summary>
   /// Registered on demand, so the container creates the service only when it is first requested.
   /// </summary>
   [Service(typeof (ISteuerplanungPrivatBerechnungDataService), AddOnDemand = true)]
   public class SteuerplanungPrivatBerechnungDataService : RaltevanServiceBase, ISteuerplanungPrivatBerechnungDataService
   {
      private readonly WorkItem rootWorkItem;
      private ISteuerplanungPrivatMigrationReaderService migrationReaderService;
      private ITesterwMapperService testerwMapperService;

      /// <summary>
      /// The reader service is resolved lazily from the root work item on first use and cached
      /// afterwards.
      /// </summary>
      private ISteuerplanungPrivatMigrationReaderService MigrationReaderService => this.migrationReaderService ?? (this.migrationReaderService = this.rootWorkItem.Services.Get<ISteuerplanungPrivatMigrationReaderService>());

      /// <summary>
      /// The mapper service is resolved lazily and cached in the same way.
      /// </summary>
      private ITesterwMapperService TesterwMapperService => this.testerwMapperService ?? (this.testerwMapperService = this.rootWorkItem.Services.Get<ITesterwMapperService>());

      public SteuerplanungPrivatBerechnungDataService([ServiceDependency] WorkItem workItem)
      {
         this.rootWorkItem = workItem;
      }

      /// <summary>
      /// Loads one stored period and maps it to tax parameters and a single grid year at index 0.
      /// </summary>
      public RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof (datapath));
         Guard.ArgumentNotNull((object) zeitraumIdParameter, nameof (zeitraumIdParameter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof (zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc) OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof (GetZeitraumData), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               provider = this.MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               // A missing period is not an error. The caller gets empty calculation parameters
               // and a null GridParams.
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);
               RaltevanServiceResultValueBase<SteuerberechnungParams> steuerberechnungParams = this.TesterwMapperService.MapToSteuerberechnungParams(mapperServiceParams);

               var yearIndex = 0;
               GridParamsJahr gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParams);
               GridParams gridParams = new GridParams();
               gridParams.AddGridParamsJahr(yearIndex, gridParamsSteuergestaltungPrivat);

               return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
               {
                  SteuerberechnungParams = steuerberechnungParams.Value,
                  GridParams = gridParams
               });
            }
            catch (Exception e)
            {
               // The error is traced with the period key and then rethrown unchanged, so callers
               // still see the original exception.
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", (object) zeitraumIdParameter.Objektnr, (object) zeitraumIdParameter.Jahrvon, (object) zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               // The provider is disposed on every path, including the early return and the
               // rethrow.
               provider?.Dispose();
            }
         }
      }

      /// <summary>
      /// Builds the parameters for the requested period, with selected values carried over from the
      /// following period. The grid holds the requested period at index 0 and the following period
      /// at index 1.
      /// </summary>
      public RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataWithYearAfter(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, RaltevanObjektIdentifierParameter zeitraumIdParameterYearAfter)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof (datapath));
         Guard.ArgumentNotNull((object) zeitraumIdParameter, nameof (zeitraumIdParameter));
         Guard.ArgumentNotNull((object)zeitraumIdParameterYearAfter, nameof(zeitraumIdParameterYearAfter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof (zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         ISteuerplanungPrivatTesterwProvider providerYearAfter = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc)OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof(GetZeitraumData), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               // The following year is loaded first. If it is missing, an empty result is returned
               // and the requested period is never read.
               provider = MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameterYearAfter);
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);

               // These nine values are read from the following year's period before it is
               // replaced. They are written into the requested period below, at different variable
               // indexes, before mapping.
               var ptfoersa = provider.INT_DVAR(235, 0);
               var ptband = provider.LONG_DVAR(529, 0);
               var ptzeit = provider.LONG_DVAR(850, 0);
               var ptkn = provider.LONG_DVAR(522, 0);
               var ptznrs = provider.LONG_DVAR(847, 0);
               var ptan = provider.LONG_DVAR(649, 0);
               var ptzbil = provider.LONG_DVAR(661, 0);
               var ptpk = provider.LONG_DVAR(207, 0);
               var ptzpers = provider.LONG_DVAR(633, 0);

               // This reassignment replaces the year-after provider, which is kept in its own local
               // so the finally block disposes both. All values needed from the year after
               // must already be read into locals above.
               providerYearAfter = provider;
               provider = MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               // The requested period missing also yields empty parameters without a grid. The
               // carried-over values are then dropped.
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }

               // Each write here pairs with one read above: 235 goes to 221, 529 to 174, 850 to
               // 601, 522 to 175, 847 to 602, 649 to 176, 661 to 603, 207 to 177 and 633 to 604.
               // Keep both lists in the same order when adding or removing a value.
               provider.INT_DVAR(221, 0, ptfoersa);
               provider.LONG_DVAR(174, 0, ptband);
               provider.LONG_DVAR(601, 0, ptzeit);
               provider.LONG_DVAR(175, 0, ptkn);
               provider.LONG_DVAR(602, 0, ptznrs);
               provider.LONG_DVAR(176, 0, ptan);
               provider.LONG_DVAR(603, 0, ptzbil);
               provider.LONG_DVAR(177, 0, ptpk);
               provider.LONG_DVAR(604, 0, ptzpers);

               // This mapper input wraps the requested period with the carried-over values. It
               // feeds the tax parameters and grid year 0. The earlier mapperServiceParams still
               // wraps the year-after provider and feeds grid year 1.
               TesterwMapperServiceParams mapperServiceParamsYearAfter = new TesterwMapperServiceParams(provider, null);
               RaltevanServiceResultValueBase<SteuerberechnungParams> steuerberechnungParams = this.TesterwMapperService.MapToSteuerberechnungParams(mapperServiceParamsYearAfter);

               var yearIndex = 0;
               GridParamsJahr gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParamsYearAfter);
               GridParams gridParams = new GridParams();
               gridParams.AddGridParamsJahr(yearIndex, gridParamsSteuergestaltungPrivat);

               // Grid year 1 is mapped from the year-after provider, which by now has been
               // replaced in the local variable. Its mapper input was built before the reload.
               yearIndex = 1;
               gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParams);
               gridParams.AddGridParamsJahr(yearIndex, gridParamsSteuergestaltungPrivat);

               return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
               {
                  SteuerberechnungParams = steuerberechnungParams.Value,
                  GridParams = gridParams
               });
            }
            catch (Exception e)
            {
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", (object)zeitraumIdParameter.Objektnr, (object)zeitraumIdParameter.Jahrvon, (object)zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               provider?.Dispose();
               if (!ReferenceEquals(providerYearAfter, provider))
                  providerYearAfter?.Dispose();
            }
         }
      }

      /// <summary>
      /// Loads one period and, for post-calculation, applies overrides for column yearIndex from a
      /// JSON file in userTempPath before mapping.
      /// </summary>
      public RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataBeteiligte(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, bool isPostCalculation, string userTempPath, int yearIndex)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof (datapath));
         Guard.ArgumentNotNull((object) zeitraumIdParameter, nameof (zeitraumIdParameter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof (zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc) OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof (GetZeitraumDataBeteiligte), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               provider = this.MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }
               // Overrides are applied before mapping, so both the tax parameters and the grid
               // reflect them.
               if (isPostCalculation)
               {
                  // The file name pads zmsdnr to six digits. For example, zmsdnr 42 gives
                  // "STEUNach000042Fest.json". A missing file makes the StreamReader throw, and
                  // the catch block traces and rethrows that error.
                  var pathName = $"STEUNach{zmsdnr:D6}Fest.json";
                  using (var reader = new StreamReader(Path.Combine(userTempPath, pathName)))
                  {
                     foreach (var fest in reader.ReadToEnd().DeserializeItJson<List<FestellungForSteu>>())
                     {
                        // Only entries whose Spalte equals yearIndex are applied. Entries for
                        // other columns are skipped. An empty list leaves the provider unchanged.
                        if (fest.Spalte != yearIndex)
                           continue;

                        switch ((VariablenTyp)fest.Typ)
                        {
                           case VariablenTyp.FLOAT:
                              // Values are parsed with the invariant culture, so the decimal
                              // separator must be a dot whatever the user's locale is. A value
                              // that cannot be parsed throws a FormatException, which is then
                              // rethrown.
                              provider.FLOAT_DVAR(fest.Index, 0, float.Parse(fest.Wert, CultureInfo.InvariantCulture));
                              break;
                           case VariablenTyp.LONG:
                              // The LONG type is parsed as a 32-bit int. A value outside the int
                              // range throws an OverflowException.
                              provider.LONG_DVAR(fest.Index, 0, int.Parse(fest.Wert, CultureInfo.InvariantCulture));
                              break;
                           default:
                              // Any other variable type aborts the whole call. Overrides applied
                              // before the failing entry are discarded with the provider.
                              throw new InvalidOperationException(
                                 "Exception reading json file.");
                        }
                     }
                  }
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);
               RaltevanServiceResultValueBase<SteuerberechnungParams> steuerberechnungParams = this.TesterwMapperService.MapToSteuerberechnungParams(mapperServiceParams);
               // The grid always holds a single year at index 0 here. yearIndex only selects which
               // override entries apply.
               var zero = 0;
               GridParamsJahr gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParams);
               GridParams gridParams = new GridParams();
               gridParams.AddGridParamsJahr(zero, gridParamsSteuergestaltungPrivat);
               
               return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat()
               {
                  SteuerberechnungParams = steuerberechnungParams.Value,
                  GridParams = gridParams
               });
            }
            catch (Exception e)
            {
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               provider?.Dispose();
            }
         }
      }

      /// <summary>
      /// Combines the year-after carry-over with the post-calculation overrides. The result has one
      /// grid year at index 0.
      /// </summary>
      public RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat> GetZeitraumDataBeteiligteWithYearAfter(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter, RaltevanObjektIdentifierParameter zeitraumIdParameterYearAfter, bool isPostCalculation, string userTempPath, int yearIndex)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof(datapath));
         Guard.ArgumentNotNull((object)zeitraumIdParameter, nameof(zeitraumIdParameter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof(zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc)OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof(GetZeitraumDataBeteiligte), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               provider = MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameterYearAfter);
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }

               // These nine values are read from the following year's period. They must be taken
               // before the provider is replaced, because only the requested period is loaded
               // afterwards.
               var ptfoersa = provider.INT_DVAR(235, 0);
               var ptband = provider.LONG_DVAR(529, 0);
               var ptzeit = provider.LONG_DVAR(850, 0);
               var ptkn = provider.LONG_DVAR(522, 0);
               var ptznrs = provider.LONG_DVAR(847, 0);
               var ptan = provider.LONG_DVAR(649, 0);
               var ptzbil = provider.LONG_DVAR(661, 0);
               var ptpk = provider.LONG_DVAR(207, 0);
               var ptzpers = provider.LONG_DVAR(633, 0);

               // The year-after provider is disposed here before it is replaced, so the finally
               // block disposes only the requested period's provider.
               var providerYearAfter = provider;
               provider = null;
               providerYearAfter.Dispose();
               provider = MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               if (provider == null)
               {
                  return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat
                  {
                     SteuerberechnungParams = new SteuerberechnungParams()
                  });
               }

               // The carried-over values are written before the post-calculation overrides are
               // applied. An override for the same index therefore wins over a carried-over value.
               provider.INT_DVAR(221, 0, ptfoersa);
               provider.LONG_DVAR(174, 0, ptband);
               provider.LONG_DVAR(601, 0, ptzeit);
               provider.LONG_DVAR(175, 0, ptkn);
               provider.LONG_DVAR(602, 0, ptznrs);
               provider.LONG_DVAR(176, 0, ptan);
               provider.LONG_DVAR(603, 0, ptzbil);
               provider.LONG_DVAR(177, 0, ptpk);
               provider.LONG_DVAR(604, 0, ptzpers);
               // Overrides are applied after loading and before mapping, so the mapped parameters
               // and the grid reflect them. Nothing is written back to the stored period here.
               if (isPostCalculation)
               {
                  var pathName = $"STEUNach{zmsdnr:D6}Fest.json";
                  using (var reader = new StreamReader(Path.Combine(userTempPath, pathName)))
                  {
                     foreach (var fest in reader.ReadToEnd().DeserializeItJson<List<FestellungForSteu>>())
                     {
                        // Only overrides for the requested column are applied. Entries for other
                        // columns are skipped.
                        if (fest.Spalte != yearIndex)
                           continue;

                        switch ((VariablenTyp)fest.Typ)
                        {
                           case VariablenTyp.FLOAT:
                              // Parsing uses the invariant culture, so the decimal separator is a
                              // dot. A value that cannot be parsed throws, and the exception is
                              // traced and rethrown.
                              provider.FLOAT_DVAR(fest.Index, 0, float.Parse(fest.Wert, CultureInfo.InvariantCulture));
                              break;
                           case VariablenTyp.LONG:
                              // The LONG type is parsed as a 32-bit int. A value outside that
                              // range throws.
                              provider.LONG_DVAR(fest.Index, 0, int.Parse(fest.Wert, CultureInfo.InvariantCulture));
                              break;
                           default:
                              // Unknown variable types abort the call rather than being skipped.
                              throw new InvalidOperationException(
                                 "Exception reading json file.");
                        }
                     }
                  }
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);
               RaltevanServiceResultValueBase<SteuerberechnungParams> steuerberechnungParams = this.TesterwMapperService.MapToSteuerberechnungParams(mapperServiceParams);
               // The result holds one grid year at index 0, even though two periods were read.
               var zero = 0;
               GridParamsJahr gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParams);
               GridParams gridParams = new GridParams();
               gridParams.AddGridParamsJahr(zero, gridParamsSteuergestaltungPrivat);

               return new RaltevanServiceResultValueBase<ZeitraumParamsSteuerplanungPrivat>(new ZeitraumParamsSteuerplanungPrivat()
               {
                  SteuerberechnungParams = steuerberechnungParams.Value,
                  GridParams = gridParams
               });
            }
            catch (Exception e)
            {
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               provider?.Dispose();
            }
         }
      }

      /// <summary>
      /// Returns only the mapped tax calculation parameters for one period.
      /// </summary>
      public RaltevanServiceResultValueBase<SteuerberechnungParams> GetZeitraumSteuerberechnungParamsData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof (datapath));
         Guard.ArgumentNotNull((object) zeitraumIdParameter, nameof (zeitraumIdParameter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof (zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc) OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof (GetZeitraumData), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               provider = this.MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               if (provider == null)
               {
                  // A missing period yields default calculation parameters rather than an error.
                  return new RaltevanServiceResultValueBase<SteuerberechnungParams>(new SteuerberechnungParams());
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);
               return this.TesterwMapperService.MapToSteuerberechnungParams(mapperServiceParams);
            }
            catch (Exception e)
            {
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", (object) zeitraumIdParameter.Objektnr, (object) zeitraumIdParameter.Jahrvon, (object) zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               provider?.Dispose();
            }
         }
      }

      /// <summary>
      /// Returns only the grid data for one period, stored as year index 0.
      /// </summary>
      public RaltevanServiceResultValueBase<GridParams> GetZeitraumGridParamsData(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter)
      {
         Guard.ArgumentNotNullOrEmptyString(datapath, nameof (datapath));
         Guard.ArgumentNotNull((object) zeitraumIdParameter, nameof (zeitraumIdParameter));
         Guard.ArgumentMatchesCondition(zmsdnr > 0, nameof (zmsdnr));

         ISteuerplanungPrivatTesterwProvider provider = null;
         using (TraceScope traceScope = new TraceScope((OpCodeDesc) OpCode.SteuerplanungPrivatBerechnungDataService.GetZeitraumData, nameof (GetZeitraumData), zeitraumIdParameter.Objektnr, zeitraumIdParameter.Jahrvon, zeitraumIdParameter.Jahrbis))
         {
            try
            {
               provider = this.MigrationReaderService.LoadZeitraum(datapath, zmsdnr, zeitraumIdParameter);
               if (provider == null)
               {
                  // A missing period yields a result without a grid value instead of an empty
                  // GridParams.
                  return new RaltevanServiceResultValueBase<GridParams>();
               }

               TesterwMapperServiceParams mapperServiceParams = new TesterwMapperServiceParams(provider, null);
               GridParamsJahr gridParamsSteuergestaltungPrivat = TesterwMapperService.MapToGridParamsSteuergestaltungPrivat(mapperServiceParams);

               GridParams gridParams = new GridParams();
               gridParams.AddGridParamsJahr(0, gridParamsSteuergestaltungPrivat);

               return new RaltevanServiceResultValueBase<GridParams>(gridParams);
            }
            catch (Exception e)
            {
               traceScope.Error(e);
               traceScope.ExtraTrace(string.Format("Failed to read Zeitraum {0} - {1} - {2}", (object) zeitraumIdParameter.Objektnr, (object) zeitraumIdParameter.Jahrvon, (object) zeitraumIdParameter.Jahrbis));
               traceScope.Done();
               throw;
            }
            finally
            {
               provider?.Dispose();
            }
         }
      }
   }
}
