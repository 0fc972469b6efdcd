using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using System.Data;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage7 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage7WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage7WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage7WorkItem()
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
		public DataTable DataSetVariables { get; set; }
		#endregion Properties

		#region Protected methods
		/// <summary>
		/// The base run is started before the page registers its state and opens its SmartPart.
		/// </summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage7WorkItem: OnTerminated");
			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage7WorkItem: RunWizardPage");

			// A null or empty table is not written to State, and the SmartPart opens anyway.
			if ((DataSetVariables != null) && (DataSetVariables.Rows.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage7Params"] = DataSetVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage7SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage7SmartPart",
				this);

		}
		#endregion Private Methods
	}
}
