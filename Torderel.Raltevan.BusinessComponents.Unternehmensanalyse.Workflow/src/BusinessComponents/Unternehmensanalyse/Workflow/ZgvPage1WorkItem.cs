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
	[WorkItem( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvPage1WorkItem" )]
	[ActionContext( "WorkItem" )]
	public class ZgvPage1WorkItem : RaltevanWorkItemBase
	{
		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor( )]
		public ZgvPage1WorkItem()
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
			// Clears the page reference only once, on explicit disposal.
			if ( disposing && !IsDisposed )
			{
				// Beseitigen der Verweise auf gehostete User Controls.
				this.SmartPartPage = null;
			}
			// The base call always runs, even when the local cleanup above is skipped.
			base.Dispose( disposing );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the smart part page.
		/// </summary>
		public ISmartPartPage SmartPartPage
		{
			// Null until the work item has run and after disposal. Anything that reads it must
			// wait until Run has finished.
			get; private set;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Called by the Framework backup mechanism when we start to run.
		/// </summary>
		protected override void OnRunStarted()
		{
			// The base start has to finish before the page is created through the smart part
			// manager.
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we had terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			// Trace only; the base call does the actual termination.
			Tracer.Information( TraceCategories.Default, "ZgvPage1WorkItem: OnTerminated" );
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
			Tracer.Information( TraceCategories.Default, "ZgvPage1WorkItem: RunWizardPage" );
			// Erstellen des SmartParts und der Pages in der Wizard SmartPart
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage1SmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage1SmartPart",
				this);
		}

		#endregion
	}
}
