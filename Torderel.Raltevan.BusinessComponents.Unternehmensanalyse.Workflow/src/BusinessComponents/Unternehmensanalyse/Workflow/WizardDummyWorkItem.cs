using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Page for empty loading in the wizard
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.WizardDummyWorkItem")]
	[ActionContext("WorkItem")]
	public class WizardDummyWorkItem : RaltevanWorkItemBase
	{
		#region Constructors

		/// <summary>
		/// WorkItem constructor
		/// </summary>
		[InjectionConstructor]
		public WizardDummyWorkItem()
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
			if (disposing && this.IsDisposed == false)
			{
				// Drops the reference to the page so it is not kept after disposal.
				this.SmartPartPage = null;
			}

			// base class call must be the last activity of this method
			base.Dispose(disposing);
		}

		/// <summary>
		/// SmartPartPage
		/// </summary>
		public ISmartPart SmartPartPage { get; set; }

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
			Tracer.Information(TraceCategories.Default, "WizardDummyWorkItem: OnTerminated");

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
			Tracer.Information(TraceCategories.Default, "WizardDummyWorkItem: RunWizardPage");

			// The page exists only after Run, so the wizard must run this work item before any
			// node uses SmartPartPage.
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.WizardDummySmartPart", 
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.WizardDummySmartPart",
				this
			);
		}
		#endregion
	}
}
