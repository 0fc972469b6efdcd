using System.Collections.Generic;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using System.Collections;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// WorkItem class for the UrepPage8 SmartPart.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepPage8WorkItem")]
	[ActionContext("WorkItem")]
	public class UrepPage8WorkItem : RaltevanWorkItemBase
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		[InjectionConstructor]
		public UrepPage8WorkItem()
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
		/// Gets or sets the private variables for the development report.
		/// </summary>
		/// <value>The private variables for dev report.</value>
		public IList<string> ListProtocolVariables { get; set; }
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
			Tracer.Information(TraceCategories.Default, "UrepPage8WorkItem: OnTerminated");
			base.OnTerminated();
		}
		#endregion Protected methods

		#region Private Methods
		private void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "UrepPage8WorkItem: RunWizardPage");

			// Only a non-empty list is stored; the list itself goes into State, so later changes
			// to it are visible through State.
			if ((ListProtocolVariables != null) && (ListProtocolVariables.Count > 0))
			{
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage8Params"] = ListProtocolVariables;
			}

			SmartPartPage = SmartPartManager.AddNewSmartPart(
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage8SmartPart",
				@"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage8SmartPart",
				this);

		}
		#endregion Private Methods
	}
}
