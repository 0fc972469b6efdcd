namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System.Data;
	using System.Diagnostics.CodeAnalysis;

	using Torderel.Framework.ActionModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.PresentationModel.SmartParts;
	using Torderel.Framework.WorkItemModel;
	using Torderel.Raltevan.Kernel;

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolPage3WorkItem")]
	[ActionContext("WorkItem")]
	public class SimToolPage3WorkItem : RaltevanWorkItemBase
	{
		#region Construction/Destruction

		[InjectionConstructor]
		public SimToolPage3WorkItem()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!IsDisposed)
				{
				}
				base.Dispose(disposing);
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#region Properties

		public ISmartPart SmartPartPage { get; private set; }

		public DataSet DataSetVariables { private get; set; } //Für Page 3

		#endregion

		#region Public

		#endregion

		#region Methode für Presenter

		/// <summary>
		/// Columns 3 and 4 must both be zero or more. Outside type 3, column 6 must also be a
		/// non-blank string. If only the columns pass, the page still fails, but message 00140 is
		/// shown instead of 00071.
		/// </summary>
		public bool Validate()
		{
			var result = false;

			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 2))
			{
				var dtTemp = DataSetVariables.Tables[2];
				if ((dtTemp?.Rows != null) && (dtTemp.Rows.Count > 0) && (dtTemp.Columns.Count > 6))
				{
					var dataRow = dtTemp.Rows[0];
					if (dataRow != null)
					{
						// Column 0 of table 2 holds the comparison type chosen on page 1.
						var k = (int)dataRow[0];
						var s = dataRow[6] as string;
						if (k == 3)
						{
							if (((int)dataRow[3] >= 0) && ((int)dataRow[4] >= 0))
							{
								return true;
							}
						}
						else
						{
							if ((((int)dataRow[3] >= 0) && ((int)dataRow[4] >= 0)) && !string.IsNullOrWhiteSpace(s))
							{
								return true;
							}
							if (((int)dataRow[3] >= 0) && ((int)dataRow[4] >= 0))
							{
								result = true;
							}
						}
					}
				}
			}

			var pSimToolWizardWorkItem = Parent as SimToolWizardWorkItem;
			pSimToolWizardWorkItem?.EasyMessageShow(result ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00140" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071");
			// Every path that does not return early lands here and returns false, including result
			// == true.
			return false;
		}

		#endregion

		#region Event-Handler

		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenSimTool")]
		public void OnDatenHolenEnd()
		{
			var pSimToolWizardWorkItem = Parent as SimToolWizardWorkItem;
			if (pSimToolWizardWorkItem == null)
			{
				return;
			}
			// Refresh the periods first, then publish the data set again so the page shows the
			// updated values.
			pSimToolWizardWorkItem.UpdateAfterDatenholen();
			State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage3Params"] = DataSetVariables;
		}

		#endregion

		#region Private

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage3WorkItem: OnTerminated");
			base.OnTerminated();
		}

		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage3WorkItem: RunWizardPage");
			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage3Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage3SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage3SmartPart", this);
		}

		#endregion
	}
}
