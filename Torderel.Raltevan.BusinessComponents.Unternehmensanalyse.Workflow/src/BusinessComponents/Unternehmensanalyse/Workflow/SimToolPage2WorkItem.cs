namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System.Data;
	using System.Diagnostics.CodeAnalysis;

	using Torderel.Framework.ActionModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Messages;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.PresentationModel.SmartParts;
	using Torderel.Framework.WorkItemModel;

	using Microsoft.Win32;

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolPage2WorkItem")]
	[ActionContext("WorkItem")]
	public class SimToolPage2WorkItem : ZipHelperBaseWorkItem
	{
		#region Construction/Destruction

		[InjectionConstructor]
		public SimToolPage2WorkItem()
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

		public DataSet DataSetVariables { private get; set; }

		#endregion

		#region Public

		#endregion

		#region Private

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage2WorkItem: OnTerminated");
			base.OnTerminated();
		}

		/// <summary>
		/// Exactly one row must have Col_Selected set to 1. Zero selected rows shows the "none
		/// selected" message; two or more shows the other one. Fewer than four tables also shows
		/// the "none selected" message, because iSel stays 0.
		/// </summary>
		public bool Validate()
		{
			var iSel = 0;

			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 3))
			{
				// When table 2 has no rows, k defaults to 2, and with that default table 0 is
				// used.
				var k = 2;
				var dtTemp = DataSetVariables.Tables[2];
				if ((dtTemp != null) && (dtTemp.Rows.Count > 0))
				{
					k = (int)dtTemp.Rows[0][0];
				}

				// Comparison type 3 lists its reports in table 3, and every other type uses table
				// 0. Validate, SetRightDataTable and OnDeleteDocs must keep this same choice.
				dtTemp = (k == 3) ? DataSetVariables.Tables[3] : DataSetVariables.Tables[0];
				foreach (DataRow row in dtTemp.Rows)
				{
					// This cast needs Col_Selected to hold a boxed int. A null or DBNull value
					// throws here.
					if ((int)row["Col_Selected"] == 1)
					{
						iSel++;
					}
				}

				if (iSel == 1)
				{
					return true;
				}
			}

			EasyMessageShow((iSel == 0) ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00139" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00118");
			return false;
		}

		/// <summary>
		/// Put the report table that fits the current comparison type into State. This is called
		/// before page 2 is shown, because the type can change after RunWizardPage ran.
		/// </summary>
		public void SetRightDataTable()
		{
			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 3))
			{
				var k = 2;
				var dtTemp = DataSetVariables.Tables[2];
				if ((dtTemp != null) && (dtTemp.Rows.Count > 0))
				{
					k = (int)dtTemp.Rows[0][0];
				}

				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage2Params"] = (k == 3) ? DataSetVariables.Tables[3] : DataSetVariables.Tables[0];
			}
		}

		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "SimToolPage2WorkItem: RunWizardPage");
			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 3))
			{
				// At start-up table 0 is always published. SetRightDataTable swaps in table 3
				// later when the type is 3.
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage2Params"] = DataSetVariables.Tables[0];
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage2SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage2SmartPart", this);
		}

		#endregion

		#region Event-Handler

		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimTooltDeleteTheDocs")]
		public void OnDeleteDocs()
		{
			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 3))
			{
				var k = 2;

				var tab = DataSetVariables.Tables[2];
				if ((tab != null) && (tab.Rows.Count > 0))
				{
					k = (int)tab.Rows[0][0];
				}

				// The table not on display is handed over as dtOther, so the delete also reaches
				// it.
				var dtTemp = (k == 3) ? DataSetVariables.Tables[3] : DataSetVariables.Tables[0];
				var dtOther = (k == 3) ? DataSetVariables.Tables[0] : DataSetVariables.Tables[3];
				DoDocDeleteAction(dtTemp, 0, dtOther);
			}
		}

		#endregion
	}
}
