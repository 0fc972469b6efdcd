using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Created on demand when IReportServicePrivatePerson is requested.
	/// </summary>
	[Service(typeof(IReportServicePrivatePerson), AddOnDemand = true)]
	public class ReportServicePrivatePerson : RaltevanServiceBase, IReportServicePrivatePerson
	{
		/// <summary>
		/// Filled lazily from RootWorkItem on first use through TesterwMapperService.
		/// </summary>
		ITesterwMapperService testerwMapperService;

		[InjectionConstructor]
		public ReportServicePrivatePerson([ServiceDependency] WorkItem workItem)
		{
			this.RootWorkItem = workItem;
		}

		private WorkItem RootWorkItem { get; }

		/// <summary>
		/// Not synchronized, so concurrent first calls may each resolve the service. The cached
		/// instance is kept afterwards.
		/// </summary>
		private ITesterwMapperService TesterwMapperService => testerwMapperService ?? (testerwMapperService = RootWorkItem.Services.Get<ITesterwMapperService>(true));

		/// <summary>
		/// A failure is logged to the scope and the server trace, and temp files under TempPath are
		/// removed. The exception is not rethrown, so the caller cannot tell a failed report from a
		/// successful one.
		/// </summary>
		public void CreateReportsVermoegen(ReportParamsPrivatePerson reportParamsPrivatePerson)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateReportsVermoegen), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				// Each call gets its own business object. Only the mapper service is shared
				// between calls.
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateReportsVermoegen(reportParamsPrivatePerson);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					// Temp files are removed before the server trace, so partial report output is
					// gone by the time the error is logged.
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					// Runs on both success and failure, so every scope is closed.
					scope.Done();
				}
			}
		}

		public void CreateCumulativeReportsVermoegen(ReportParamsPrivatePerson reportParamsPrivatePerson)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateCumulativeReportsVermoegen), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateCumulativeReportsVermoegen(reportParamsPrivatePerson);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		/// <summary>
		/// Both parameter sets are checked before either run starts. The run without real estate
		/// still happens if the first run fails, because each run catches its own errors.
		/// </summary>
		public void CreateReportsImmobilien(ReportParamsPrivatePerson reportParamsPrivatePersonMitImmobilien,
			ReportParamsPrivatePerson reportParamsPrivatePersonOhneImmobilien)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePersonMitImmobilien, nameof(reportParamsPrivatePersonMitImmobilien));
			Guard.ArgumentNotNull(reportParamsPrivatePersonOhneImmobilien, nameof(reportParamsPrivatePersonOhneImmobilien));

			CreateReportsImmobilien(reportParamsPrivatePersonMitImmobilien, true);
			CreateReportsImmobilien(reportParamsPrivatePersonOhneImmobilien, false);
		}

		/// <summary>
		/// With mitimmobilien true, real estate is included in the report.
		/// </summary>
		public void CreateReportsImmobilien(ReportParamsPrivatePerson reportParamsPrivatePerson, bool mitimmobilien)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateReportsImmobilien), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateReportsImmobilien(reportParamsPrivatePerson, mitimmobilien);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		public void CreateReportsUnternehmensplanung(ReportParamsPrivatePerson reportParamsPrivatePerson)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateReportsUnternehmensplanung), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateReportsUnternehmensplanung(reportParamsPrivatePerson);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		/// <summary>
		/// name is passed on without a null check.
		/// </summary>
		public void CreateReportsBeteiligter(ReportParamsPrivatePerson reportParamsPrivatePerson, string name)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateReportsBeteiligter), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateReportsBeteiligter(reportParamsPrivatePerson, name);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		public void CreateReportsBeteiligterBetriebspruefung(ReportParamsPrivatePerson reportParamsPrivatePerson, ReportParamsBeteiligterBetriebspruefung reportParamsBeteiligterBetriebspruefung, bool ispostcalculation)
		{
			Guard.ArgumentNotNull(reportParamsPrivatePerson, nameof(reportParamsPrivatePerson));

			using (var scope = new TraceScope(OpCode.ReportService.CreateReports, nameof(CreateReportsBeteiligter), reportParamsPrivatePerson.BeginYear, reportParamsPrivatePerson.EndYear))
			{
				var service = this.CreateBusinessObject();

				try
				{
					service.CreateReportsBeteiligterBetriebspruefung(reportParamsPrivatePerson, reportParamsBeteiligterBetriebspruefung, ispostcalculation);
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RemoveReportFiles(reportParamsPrivatePerson.TempPath);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		/// <summary>
		/// Deletion is best effort. Any error is traced and swallowed, so this never throws into
		/// the catch blocks that call it.
		/// </summary>
		public void RemoveReportFiles(string path)
		{
			using (var scope = new TraceScope(OpCode.ReportService.RemoveReportFiles, nameof(RemoveReportFiles)))
			{

				try
				{
					using (var reportCreate = new LegacyReportGenerator())
					{
						reportCreate.DeletesFiles(path);
					}
				}
				catch (Exception ex)
				{
					scope.Error(ex);
					RaltevanServiceBase.ServerTrace(TraceCategories.Default, ex);
				}
				finally
				{
					scope.Done();
				}
			}
		}

		/// <summary>
		/// A fresh instance per report call, built with the lazily resolved mapper service.
		/// </summary>
		private ReportServicePrivatePersonBusinessObject CreateBusinessObject()
		{
			return new ReportServicePrivatePersonBusinessObject(this.TesterwMapperService);
		}
	}
}
