using System;
using System.Data;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Kernel;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Page for loading the text in the last step of the wizard ANSE7 Xbrl_Download
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlEndPageWorkItem")]
	[ActionContext("WorkItem")]
	public class XbrlEndPageWorkItem : RaltevanWorkItemBase
	{
		#region Public Events

		/// <summary>
		/// To update the text on the wizard page
		/// </summary>
		[EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UpdateXbrlEndPageGui", PublicationScope.Descendants)]
		public event EventHandler UpdateXbrlEndPageGui;

		#endregion

		#region Constructors

		/// <summary>
		/// WorkItem constructor
		/// </summary>
		[InjectionConstructor]
		public XbrlEndPageWorkItem()
		{
		}

		#endregion

		#region Base Methods
		/// <summary>
		/// Dispose method
		/// removes all event handlers and frees the local data set
		/// </summary>
		/// <param name="disposing">The disposing.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && IsDisposed == false)
			{
				// entfernen der internen referenzen
				SmartPartPage = null;
			}

			// base class call must be the last activity of this method
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets the smart part page.
		/// </summary>
		/// <value>
		/// The smart part page.
		/// </value>
		public ISmartPart SmartPartPage { get; private set; }

		/// <summary>
		/// Sets the settings data set.
		/// </summary>
		/// <value>
		/// The settings data set.
		/// </value>
		public DataSet SettingsDataSet { private get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Triggers a redraw of the text to show.
		/// </summary>
		/// <param name="errortext">Text to be shown.</param>
		public void UpdateEndPage(string errortext)
		{
			// Subscribers in descendant work items receive the text and redraw; with no subscriber
			// the call does nothing.
			UpdateXbrlEndPageGui?.Invoke(this, new DataEventArgs<string>(errortext));
		}

		/// <summary>
		/// Starts the logic of the class
		/// </summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Executes some cleanup logic after the work item has been terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "XbrlEndPageWorkItem: OnTerminated");

			// base class call must be the last activity of this method
			base.OnTerminated();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Starts the wizard page
		/// </summary>
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "XbrlEndPageWorkItem: RunWizardPage");

			// The end page parameters are put in State only when table 1 has a row, so they must
			// be present before the smart part is created; otherwise the key stays unset.
			if (SettingsDataSet != null &&
				SettingsDataSet.Tables.Count > 1 &&
				SettingsDataSet.Tables[1] != null &&
				SettingsDataSet.Tables[1].Rows.Count > 0)
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardEndPageParams"] = SettingsDataSet.Tables[1];
			}

			// SettingsDataSet has to be assigned before Run, because it is read only here when the
			// page is created.
			SmartPartPage = SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlEndPageSmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlEndPageSmartPart", 
				this
				);
		}

		#endregion
	}
}
