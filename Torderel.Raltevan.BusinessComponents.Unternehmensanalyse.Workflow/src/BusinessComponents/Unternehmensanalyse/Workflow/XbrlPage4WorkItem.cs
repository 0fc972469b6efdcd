using System.Data;
using System.IO;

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
	/// Stellt das Workitem dar der die vierte Seite des Assistenten behandelt.
	/// </summary>
	[WorkItem( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlPage4WorkItem" )]
	[ActionContext( "WorkItem" )]
	public class XbrlPage4WorkItem : RaltevanWorkItemBase
	{
		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor( )]
		public XbrlPage4WorkItem()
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
			// Releases the hosted page once, on explicit disposal only.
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
			// Null until run. The parent uses it for the target-file node.
			get; private set;
		}

		/// <summary>
		/// Sets the dataset.
		/// </summary>
		public DataSet SettingsDataSet
		{
			// The parent must set this before Run. MakeXmlFilename fills columns 7 and 8 first, so
			// the page shows the default name and folder.
			private get; set;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Helper function to validate
		/// </summary>
		/// <returns>0 ok, 1 kein Dateiname, 2 Datei existiert bereits, -1 fehler</returns>
		public int Validate()
		{
			// Return codes: 0 ok, 1 no file name, 2 the target already exists, -1 missing data or
			// no folder.
			if ( this.SettingsDataSet != null && this.SettingsDataSet.Tables.Count > 1 )
			{
				DataTable t = this.SettingsDataSet.Tables[ 1 ];
				if ( t?.Rows != null && t.Rows.Count > 0 && t.Columns.Count > 7 )
				{
					DataRow dr = t.Rows[ 0 ];
					if ( dr != null )
					{
						// Column 4 picks the folder: 1 means column 6, anything else means column
						// 7. DoCopyXmlFile builds the path the same way, so the two must change
						// together.
						string filename = dr[ 8 ] as string;
						string path = ( ( int )dr[ 4 ] == 1 ? dr[ 6 ] as string : dr[ 7 ] as string );
						// A blank name is checked before the folder, so a missing name reports 1
						// even when there is no folder.
						if ( string.IsNullOrWhiteSpace( filename ) )
						{
							return 1;
						}
						if ( !string.IsNullOrEmpty( path ) )
						{
							// ".xml" is appended here and in DoCopyXmlFile, so the existence check
							// looks at exactly the file that gets copied.
							if ( File.Exists( Path.Combine( path, filename + ".xml" ) ) )
							{
								return 2;
							}
							return 0;
						}
					}
				}
			}
			// This is also reached when the selected folder is empty.
			return -1;
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we start to run.
		/// </summary>
		protected override void OnRunStarted()
		{
			// The page is created only after the base start has run.
			base.OnRunStarted();
			RunWizardPage();
		}

		/// <summary>
		/// Called by the Framework backup mechanism when we had terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			// Trace only; the base call terminates.
			Tracer.Information( TraceCategories.Default, "XbrlPage4WorkItem: OnTerminated" );
			base.OnTerminated();
		}

		/// <summary>
		/// Helper methode um die Wizard SmartPart page zu laden.
		/// </summary>
		private void RunWizardPage()
		{
			// Publishes table 1 as this page's parameters only when it has rows.
			Tracer.Information( TraceCategories.Default, "XbrlPage4WorkItem: RunWizardPage" );
			if ( this.SettingsDataSet != null && this.SettingsDataSet.Tables.Count > 1 && this.SettingsDataSet.Tables[ 1 ] != null && this.SettingsDataSet.Tables[ 1 ].Rows.Count > 0 )
			{
				// Damit Page4SmartPart etwas im State findet.
				this.State[ "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage4Params" ] = this.SettingsDataSet.Tables[ 1 ];
			}
			// Erstellen des SmartParts und der Pages in der Wizard SmartPart
			this.SmartPartPage = this.SmartPartManager.AddNewSmartPart(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage4SmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage4SmartPart",
				this);
		}

		#endregion
	}
}
