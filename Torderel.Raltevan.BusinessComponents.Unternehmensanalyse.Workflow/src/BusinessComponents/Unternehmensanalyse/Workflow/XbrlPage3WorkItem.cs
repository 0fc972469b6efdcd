using System.Data;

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
	/// Stellt das Workitem dar der die dritte Seite des Assistenten behandelt.
	/// </summary>
	[WorkItem( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlPage3WorkItem" )]
	[ActionContext( "WorkItem" )]
	public class XbrlPage3WorkItem : RaltevanWorkItemBase
	{
		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor( )]
		public XbrlPage3WorkItem()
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
			// Clears the page reference only once and only on explicit disposal.
			if ( disposing && !IsDisposed )
			{
				// Beseitigen der Verweise auf gehostete User Controls.
				this.SmartPartPage = null;
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the smart part page.
		/// </summary>
		public ISmartPartPage SmartPartPage
		{
			// Null until run. The parent passes it to AddNode.
			get; private set;
		}

		/// <summary>
		/// Sets the dataset.
		/// </summary>
		public DataSet SettingsDataSet
		{
			// Only table 1 of this DataSet is passed on to the page, and not the whole set.
			private get; set;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Called by the Framework backup mechanism when we start to run.
		/// </summary>
		protected override void OnRunStarted()
		{
			// The page has to be created after the base start so that the state and the manager
			// are available.
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we had terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			// Trace only; the base call does the termination.
			Tracer.Information( TraceCategories.Default, "XbrlPage3WorkItem: OnTerminated" );
			base.OnTerminated();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Helper methode um die Wizard SmartPart page zu laden.
		/// </summary>
		private void RunWizardPage()
		{
			Tracer.Information( TraceCategories.Default, "XbrlPage3WorkItem: RunWizardPage" );
			// Publishes table 1 only when it has at least one row. With an empty table the page
			// starts without any state entry.
			if ( this.SettingsDataSet != null && this.SettingsDataSet.Tables.Count > 1 && this.SettingsDataSet.Tables[ 1 ] != null && this.SettingsDataSet.Tables[ 1 ].Rows.Count > 0 )
			{
				// Damit Page3SmartPart etwas im State findet.
				this.State[ "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage3Params" ] = this.SettingsDataSet.Tables[ 1 ];
			}
			// Erstellen des SmartParts und der Pages in der Wizard SmartPart
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage3SmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage3SmartPart",
				this);
		}

		#endregion
	}
}
