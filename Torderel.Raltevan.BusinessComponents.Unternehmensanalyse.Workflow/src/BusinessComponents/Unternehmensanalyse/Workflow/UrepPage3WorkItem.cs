using System;
using System.Data;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using System.Windows.Forms;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage3 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage3WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage3WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage3WorkItem()
			: base()
		{}

		/// <summary>
		/// Use this method to release managed resources.
		/// </summary>
		/// <param name="disposing"><see langword="true"/> if managed resources should be disposed, <see langword="false"/> otherwise</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (!IsDisposed))
			{
				// Set smartparts explicitly to null
				SmartPartPage = null;
			}

			// Dispose base class
			base.Dispose(disposing);
		}

		#region Properties
		/// <summary>
		/// Gets or sets the SmartPart Page
		/// </summary>
		/// <value>The SmartPart Page</value>
		public ISmartPart SmartPartPage { get; private set; }

		/// <summary>
		/// Gets or sets the dataset variables.
		/// </summary>
		/// <value>The dataset variables.</value>
		public DataSet DataSetVariables { get; set; }
		#endregion Properties

		#region Workflow methods
		/// <summary>
		/// Needs at least four tables. The third table, the org chart, must have a first row whose
		/// columns 15 and 16 are both zero or more.
		/// </summary>
		public bool Validate()
		{
			// Es muessen 4 Tabellen im Daten Set vorhanden sein:
			// Tabelle 1 - Key-Value Informationen
			// Tabelle 2 - Organigramm des Dokuments mit verknuepften Dokumenten.
			// Tabelle 3 - Tabelle der vorhandenen Dokumente (Filtern, Loeschen)
			// Tabelle 4 - Tabelle für verknuepfte Webseiten (in Einzelnen Dokumente)
			if (DataSetVariables != null && DataSetVariables.Tables.Count > 3)
			{
				// OrgChart muss nicht leer sein.
				DataTable dataOrgChart = DataSetVariables.Tables[2];
				// Columns 15 and 16 are read by index, so the table needs at least 17 columns.
				if (dataOrgChart != null && dataOrgChart.Rows.Count > 0 && dataOrgChart.Columns.Count > 16)
				{
					DataRow drChart = dataOrgChart.Rows[0];
					// Both cells are unboxed to Int16; a different stored type or DBNull throws
					// instead of failing the check.
					if (drChart != null && (Int16)drChart[15] >= 0 && (Int16)drChart[16] >= 0)
						return true;
				}
			}

			UrepWizardWorkItem urepwizard = Parent as UrepWizardWorkItem;
			if(urepwizard !=null)
				urepwizard.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071", null, "");

			// Es sind keine Daten in der Dokumentliste vorhanden.
			return false;
		}
		#endregion Workflow methods

		#region Actions
		/// <summary>
		/// After data is fetched, the wizard is refreshed first and the data set is then written
		/// back to State, so State ends up pointing at this page's current DataSetVariables.
		/// </summary>
		[ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenUrep")]
		public void OnDatenHolenEnd()
		{
			UrepWizardWorkItem urepwizard = Parent as UrepWizardWorkItem;
			if(urepwizard!=null)
			{
				urepwizard.UpdateAfterDatenholen();
				// zur Sicherheit hier wiederholen (haette koennen von UpdateAfterDatenholen aktualisiert werden)
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage3Params"] = DataSetVariables;
			}
		}
		#endregion Actions

		#region Protected methods
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage3WorkItem: OnTerminated");
			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage3WorkItem: RunWizardPage");

			// Only a data set with all four tables is stored; otherwise any earlier state entry
			// stays in place.
			if ((DataSetVariables != null) && (DataSetVariables.Tables.Count > 3))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage3Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage3SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage3SmartPart",
				this);

		}
		#endregion Private Methods
	}
}
