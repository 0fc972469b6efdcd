using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.Kernel;

using ISmartPartPage = Torderel.Framework.PresentationModel.SmartParts.ISmartPart;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Stellt das Workitem dar der die erste Seite des Assistenten behandelt.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlPage1WorkItem")]
	[ActionContext("WorkItem")]
	public class XbrlPage1WorkItem : RaltevanWorkItemBase
	{
		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor]
		public XbrlPage1WorkItem()
			: base()
		{
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Releases the unmanaged and optionally managed resources.
		/// </summary>
		/// <param name="disposing">Determine whether the managed resources should be released.</param>
		protected override void Dispose( bool disposing )
		{
			// Drops the reference to the hosted page only once, and only on explicit disposal; the
			// finalizer path leaves managed references alone.
			if ( disposing && !IsDisposed )
			{
				// Beseitigen der Verweise auf gehostete User Controls.
				this.SmartPartPage = null;
			}
			// The base call always runs, so a repeated Dispose still reaches the base class even
			// though the guard above skips the local cleanup.
			base.Dispose( disposing );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the smart part page.
		/// </summary>
		public ISmartPartPage SmartPartPage
		{
			// Null until the work item has run and after disposal. The wizard node for this page
			// takes whatever value is here at the time InitNodes runs.
			get; private set;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Called by the Framework backup mechanism when we start to run.
		/// </summary>
		protected override void OnRunStarted()
		{
			// The base start has to finish before the page is created, so the smart part manager
			// and the state are ready when RunWizardPage uses them.
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we had terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			// Trace only; the base call does the actual termination.
			Tracer.Information( TraceCategories.Default, "XbrlPage1WorkItem: OnTerminated" );
			base.OnTerminated();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Helper methode um die Wizard SmartPart page zu laden.
		/// </summary>
		private void RunWizardPage()
		{
			// The same key is passed twice to AddNewSmartPart; keep both arguments the same when
			// renaming the page.
			Tracer.Information( TraceCategories.Default, "XbrlPage1WorkItem: RunWizardPage" );
			// Erstellen des SmartParts und der Pages in der Wizard SmartPart
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage1SmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage1SmartPart",
				this);
		}

		#endregion
	}
}
