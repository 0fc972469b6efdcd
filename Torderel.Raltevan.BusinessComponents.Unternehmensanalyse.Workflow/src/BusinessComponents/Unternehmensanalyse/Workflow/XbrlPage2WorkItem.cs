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
	/// Stellt das Workitem dar der die zweite Seite des Assistenten behandelt.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlPage2WorkItem")]
	[ActionContext("WorkItem")]
	public class XbrlPage2WorkItem : RaltevanWorkItemBase
	{
		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor]
		public XbrlPage2WorkItem()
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
			// Drops the page reference only on the first explicit disposal; a repeated call goes
			// straight to the base.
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
			// Null until this work item has run. The parent reads it when it builds the wizard
			// nodes.
			get; private set;
		}

		/// <summary>
		/// Sets the dataset.
		/// </summary>
		public DataSet DataSetVariables
		{
			// Write-only from outside. The parent assigns the shared wizard DataSet before Run, so
			// RunWizardPage can publish it to the state.
			private get; set;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Helper function to validate
		/// </summary>
		/// <returns>true/false -> ok/fehler</returns>
		public bool Validate()
		{
			// Table 1, row 0 holds the selections. Column 0 is the balance status and column 1 is
			// the prior-year count, and a value below zero means nothing is selected.
			if ( this.DataSetVariables != null && this.DataSetVariables.Tables.Count > 1 )
			{
				DataTable t = this.DataSetVariables.Tables[ 1 ];
				if ( t?.Rows != null && t.Rows.Count > 0 && t.Columns.Count > 2 )
				{
					DataRow dr = t.Rows[ 0 ];
					if ( dr != null )
					{
						// These are direct casts, so a DBNull or a non-int value throws here
						// instead of failing validation.
						if ( ( int )dr[ 0 ] >= 0 && ( int )dr[ 1 ] >= 0 )
						{
							return true;
						}
					}
				}
			}
			( Parent as XbrlWizardWorkItem )?.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00071", null, "" );
			// Every failed check ends here, and the message is shown only when the parent is the
			// XBRL wizard.
			return false;
		}

		/// <summary>
		/// Action Ende Datenholen
		/// </summary>
		[ActionTarget( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenXbrlExport" )]
		public void OnDatenHolenEnd()
		{
			// The action can reach this work item under another parent; in that case it does
			// nothing.
			XbrlWizardWorkItem wizardWorkItem = this.Parent as XbrlWizardWorkItem;
			if ( wizardWorkItem != null )
			{
				// The periods have to be updated before the DataSet is republished, so the page
				// reads the fresh values.
				wizardWorkItem.UpdateAfterDatenholen();
				
				this.State[ "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage2Params" ] = this.DataSetVariables;
			}
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we start to run.
		/// </summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we had terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			Tracer.Information( TraceCategories.Default, "XbrlPage2WorkItem: OnTerminated" );
			base.OnTerminated();
		}

		/// <summary>
		/// Helper methode um die Wizard SmartPart page zu laden.
		/// </summary>
		private void RunWizardPage()
		{
			Tracer.Information( TraceCategories.Default, "XbrlPage2WorkItem: RunWizardPage" );
			// The state key is written only when there is data; without it the page has nothing to
			// read.
			if ( this.DataSetVariables != null && this.DataSetVariables.Tables.Count > 0 )
			{
				// Damit Page2SmartPart etwas im State findet.
				this.State[ "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage2Params" ] = this.DataSetVariables;
			}
			// Erstellen des SmartParts und der Pages in der Wizard SmartPart
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage2SmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage2SmartPart",
				this);
		}

		#endregion
	}
}
