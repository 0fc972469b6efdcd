using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Stellt das Workitem dar das alle Wizard Seiten behandelt.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlWizardWorkItem")]
	[ActionContext("WorkItem")]
	public class XbrlWizardWorkItem : AnseBaseWorkItem
	{
		#region private members

		/// <summary>
		///  Workitem vom Dialogwizard
		/// </summary>
		private IWizardWorkItem wizardWorkItem;
		/// <summary>
		/// The page work items live as long as the wizard. InitNodes reads their SmartPartPage, and
		/// the event handlers call their Validate methods.
		/// </summary>
		private XbrlPage1WorkItem page1WorkItem;
		private XbrlPage2WorkItem page2WorkItem;
		private XbrlPage3WorkItem page3WorkItem;
		private XbrlPage4WorkItem page4WorkItem;
		private XbrlEndPageWorkItem pageEndWorkItem;
		/// <summary>
		/// Zugriff auf Wizard Seiten Daten
		/// </summary>
		private DataSet dataSetWizard;

		/// <summary>
		/// Hilfsliste um festzustellen ob bei einem Wechsel von Seite 2 auf 3 
		/// neue Dateien erstellt werden muessen.
		/// </summary>
		private readonly List<int> listValuesBefore = new List<int>() { -1, -1 };

		/// <summary>
		/// Interface der Komponente für den XbrlExport
		/// </summary>
		private Interface.IWizardXbrlExportService wizardXbrlExportService;

		#endregion

		#region Constructor

		/// <summary>
		/// Standard Constructor
		/// </summary>
		[InjectionConstructor]
		public XbrlWizardWorkItem( [ServiceDependency] Interface.IWizardXbrlExportService xbrlexportservice ) : base()
		{
			// This service can be null. RunWizard then fails, and the wizard terminates before any
			// page is created.
			this.wizardXbrlExportService = xbrlexportservice;
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Releases the unmanaged and optionally managed resources.
		/// </summary>
		/// <param name="disposing">Determine whether the managed resources should be released.</param>
		protected override void Dispose( bool disposing )
		{
			// Unhooks every handler added in InitWizard, so the wizard work item keeps no
			// reference back to this object.
			if ( disposing && !IsDisposed )
			{
				if ( this.wizardWorkItem != null )
				{
					this.wizardWorkItem.HelpRequested -= this.WizardServiceHelpRequested;
					this.wizardWorkItem.StepSelected -= this.WizardServiceStepSelected;
					this.wizardWorkItem.WizardCanceled -= this.WizardServiceWizardCanceled;
					this.wizardWorkItem.WizardFinished -= this.WizardServiceWizardFinished;
					this.wizardWorkItem.WizardFinishing -= this.WizardServiceWizardFinishing;
					this.wizardWorkItem.UserButtonClicked -= this.WizardUserButtonClicked;
				}
				this.wizardWorkItem = null;
				this.page1WorkItem = null;
				this.page2WorkItem = null;
				this.page3WorkItem = null;
				this.page4WorkItem = null;
				this.pageEndWorkItem = null;
				// The rows are cleared because the page work items hold the same DataSet.
				if ( this.dataSetWizard != null )
				{
					this.dataSetWizard.Clear();
					this.dataSetWizard = null;
				}
				this.wizardXbrlExportService = null;
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus beim Start gerufen. 
		/// </summary>
		protected override void OnRunStarted()
		{
			// The base start runs first so the work item manager and the services are ready for
			// RunWizard.
			base.OnRunStarted();
			
			// Anzeige des Wizard
			RunWizard();
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus beim beenden gerufen. 
		/// </summary>
		protected override void OnTerminated()
		{
			Tracer.Information( TraceCategories.Default, "XbrlWizardWorkItem: OnTerminated" );
			base.OnTerminated();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Helper methode um einen Wizard zu laden
		/// </summary>
		private void RunWizard()
		{
			Tracer.Information( TraceCategories.Default, "XbrlWizardWorkItem: RunWizard" );
			// Any failed step leaves this false, and the work item then terminates itself at the
			// end of the method.
			Boolean success = false;

			this.wizardWorkItem = this.WorkItemManager.GetWorkItem<IWizardWorkItem>( this );
			if ( this.wizardWorkItem != null )
			{
				success = InitWizard();
				if ( success )
				{
					if ( wizardXbrlExportService != null )
					{
						success = false;
						// InitValues has to come before GetValuesForWizardPages, because the
						// DataSet is read straight after it.
						wizardXbrlExportService.InitValues();
						dataSetWizard = wizardXbrlExportService.GetValuesForWizardPages();
						if ( dataSetWizard != null )
						{
							success = true;

							// Erstellen der Workitems für die Wizard-Seiten
							this.page1WorkItem = this.WorkItemManager.GetWorkItem<XbrlPage1WorkItem>( this );
							// The pages are run in wizard order and all share the same DataSet, so
							// edits on one page are visible to the others and to the copy step.
							this.page1WorkItem.Run();
							this.page2WorkItem = this.WorkItemManager.GetWorkItem<XbrlPage2WorkItem>( this );
							this.page2WorkItem.DataSetVariables = dataSetWizard;
							this.page2WorkItem.Run();
							this.page3WorkItem = this.WorkItemManager.GetWorkItem<XbrlPage3WorkItem>( this );
							this.page3WorkItem.SettingsDataSet = dataSetWizard;
							this.page3WorkItem.Run();
							this.page4WorkItem = this.WorkItemManager.GetWorkItem<XbrlPage4WorkItem>( this );
							// The default file name and folder have to be written before page 4
							// receives the data and publishes table 1.
							this.MakeXmlFilename();
							this.page4WorkItem.SettingsDataSet = dataSetWizard;
							this.page4WorkItem.Run();
							this.pageEndWorkItem = this.WorkItemManager.GetWorkItem<XbrlEndPageWorkItem>( this );
							this.pageEndWorkItem.SettingsDataSet = dataSetWizard;
							this.pageEndWorkItem.Run();

							// Anlegen der Wizard "Nodes".
							this.InitNodes();
							SwitchWizardHelp( Services.Get<IHelpManager>(), "anse1016.htm" );
							// Start des Wizards
							this.wizardWorkItem.RunWizard();
						}
					}
				}
			}
			if ( !success )
			{
				// This covers a missing wizard, a failed setup, a missing service or missing data.
				this.Terminate();
			}
		}

		/// <summary>
		/// Wizard einmal initialisieren
		/// </summary>
		/// <returns></returns>
		private bool InitWizard()
		{
			// Any exception during setup leaves the wizard partly configured and reports failure,
			// so the caller terminates.
			Boolean success = true;
			try
			{
				this.wizardWorkItem.Mode = WizardMode.Config;
				this.wizardWorkItem.ShowEndPage = true;
				this.wizardWorkItem.ShowHelpButton = true;
				this.wizardWorkItem.ShowInTaskbar = false;
				this.wizardWorkItem.ShowStartPage = true;
				this.wizardWorkItem.UserButtonVisible = true;
				this.wizardWorkItem.UserButtonEnabled = true;
				this.wizardWorkItem.UserButtonText = this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.WizardUserBtninformation", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" );
				this.wizardWorkItem.Title = this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" );
				this.wizardWorkItem.InfoTextHeight = 40;
				// Every handler subscribed here is unsubscribed in Dispose; keep the two lists the
				// same.
				this.wizardWorkItem.HelpRequested += this.WizardServiceHelpRequested;
				this.wizardWorkItem.StepSelected += this.WizardServiceStepSelected;
				this.wizardWorkItem.WizardCanceled += this.WizardServiceWizardCanceled;
				this.wizardWorkItem.WizardFinished += this.WizardServiceWizardFinished;
				this.wizardWorkItem.WizardFinishing += this.WizardServiceWizardFinishing;
				this.wizardWorkItem.UserButtonClicked += this.WizardUserButtonClicked;
			}
			catch ( Exception )
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Helper Methode um die "Nodes"/Seiten im Index anzulegen
		/// </summary>
		private void InitNodes()
		{
			// Clears the old nodes first, so a repeated call does not add the pages twice.
			this.wizardWorkItem.ClearNodes();

			// Allgemeine Angaben
			this.wizardWorkItem.AddNode(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode1",
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrltNodeAllgemein", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				this.page1WorkItem.SmartPartPage,
				"egal",
				WizardNodeState.Normal,
				null );
			// Zeiträume angeben
			this.wizardWorkItem.AddNode(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode2",
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeZeitraeume", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				this.page2WorkItem.SmartPartPage,
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoZeitraeume", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				WizardNodeState.Normal,
				null );
			// Datenkontrolle
			this.wizardWorkItem.AddNode(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode3",
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeDatenkontrolle", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				this.page3WorkItem.SmartPartPage,
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoDatenkontrolle", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				WizardNodeState.Normal,
				null );
			// Zieldatei
			this.wizardWorkItem.AddNode(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode4",
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeZiel", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				this.page4WorkItem.SmartPartPage,
				this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoZiel", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ),
				WizardNodeState.Normal,
				null );
			// ENDE
			this.wizardWorkItem.AddNode(
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlEndNode",
				"egal",
				this.pageEndWorkItem.SmartPartPage,
				"egal1",
				WizardNodeState.Normal,
				null );
		}

		/// <summary>
		/// Aktualisiert die Zeiträume.
		/// </summary>
		private void UpdatePage2Vars()
		{
			if ( this.dataSetWizard == null || this.dataSetWizard.Tables.Count < 2 )
			{
				return;
			}
			// Skipped when table 1 is missing, because the service works on the selection table.
			wizardXbrlExportService.UpdatePeriods( dataSetWizard );
		}

		/// <summary>
		/// Bilanzstatus.
		/// </summary>
		private int GetSelBilanzstatus()
		{
			// Returns -1 when there is no data. That matches the initial listValuesBefore entries,
			// so the change check sees no difference in that case.
			if ( this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 1 && this.dataSetWizard.Tables[ 1 ] != null && this.dataSetWizard.Tables[ 1 ].Rows.Count > 0 )
			{
				return ( int )this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 0 ];
			}
			return -1;
		}

		/// <summary>
		/// Ausgewaehlt Vorjahre.
		/// </summary>
		private int GetSelYearsbefore()
		{
			if ( this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 1 && this.dataSetWizard.Tables[ 1 ] != null && this.dataSetWizard.Tables[ 1 ].Rows.Count > 0 )
			{
				return ( int )this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 1 ];
			}
			return -1;
		}

		/// <summary>
		/// Erstelle XML-File name.
		/// </summary>
		private void MakeXmlFilename()
		{
			// The date is added as day_month_year. For example, the adviser name "Meier" on 5
			// March 2024 gives Xbrl_Meier_05_03_2024.
			DateTime t = DateTime.Now;
			String progname = GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.ProgNameUnternehmensanalyse", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" );
			// This indexes table 1, row 0 before the existence check below, so it throws if the
			// data is missing. The guard further down protects only the writes.
			String beratername = this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 8 ] as String;
			String filename = "Xbrl_Unternehmensanalyse_";
			// Name order: adviser name, then program name, then the fixed prefix.
			if ( string.IsNullOrEmpty( beratername ) )
			{
				if ( !string.IsNullOrEmpty( progname ) )
				{
					filename = "Xbrl_" + progname + "_";
				}
			}
			else
			{
				filename = "Xbrl_" + beratername + "_";
			}

			filename = filename + t.Day.ToString( "D02" ) + "_" +
														   t.Month.ToString( "D02" ) + "_" +
														   t.Year;
			if ( this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 1 && this.dataSetWizard.Tables[ 1 ] != null && this.dataSetWizard.Tables[ 1 ].Rows.Count > 0 )
			{
				// This overwrites column 8 with the generated name, and column 7 is set to the
				// user's documents folder as the default target.
				this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 8 ] = filename;
				this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 7 ] = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
			}
		}

		/// <summary>
		/// Copy to destination file.
		/// </summary>
		/// <returns>Error message if.</returns>
		private string DoCopyXmlFile()
		{
			// 1 means the data or the paths are missing, 0 means the copy succeeded, and -1 means
			// an exception; its text is returned.
			int ret = 1;
			string retstring = "";
			if ( this.dataSetWizard != null && this.dataSetWizard.Tables.Count > 1 && this.dataSetWizard.Tables[ 1 ] != null && this.dataSetWizard.Tables[ 1 ].Rows.Count > 0 )
			{
				String sourcefile = this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 5 ]  as String;
				String filename = this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 8 ]  as String;

				String path = ( ( int )this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 4 ] == 1 ? this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 6 ] as String : this.dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 7 ] as String );
				try
				{
					if ( !String.IsNullOrEmpty( sourcefile ) && !String.IsNullOrEmpty( filename ) && !String.IsNullOrEmpty( path ) )
					{
						String destfile = Path.Combine( path, filename + ".xml" );
						// Overwrites the target without asking. The user has already confirmed
						// through Validate code 2 in WizardServiceWizardFinishing.
						System.IO.File.Copy( sourcefile, destfile, true );
						ret = 0;
					}
				}
				catch ( Exception e1 )
				{
					ret = -1;
					retstring = e1.Message;
				}
			}
			// On success the result is an empty string, which the end page takes to mean no error.
			if ( ret != 0 )
			{
				if ( ret == 1 )
				{
					// Message aus messagemanager.
					IMessageObject message = this.MessageManager?.GetMessageObject( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100" );
					if ( message != null )
					{
						retstring = message.Text;
					}
				}
				else
				{
					retstring = this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.ExceptionStartMsg", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" ) + "\n" + retstring;
				}
				// This fallback is used when the message catalog has no text or the exception
				// message is empty.
				if ( string.IsNullOrEmpty( retstring ) )
				{
					retstring = this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.PpointUnknownError", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData" );
				}
			}
			return retstring;
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, nachdem der "Finish" Button gedrueckt wurde.
		/// </summary>
		private void WizardServiceWizardFinishing( object sender, WizardCancelSelectionEventArgs e )
		{
			// Checks page 4 again when the user finishes, in case the file appeared or the name
			// changed since the page was left.
			int res = this.page4WorkItem.Validate();
			switch ( res )
			{
			case 0:
				break;
			case 1:
				this.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00147", AnseBaseWorkItem.GetForbiddenCharsFilename(), "" );
				break;
			case 2:
				// Anything other than Yes keeps res at 2, which cancels finishing so the user can
				// change the name.
				if ( this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00148", null ) != ( Torderel.Framework.Messages.MessageResult ) System.Windows.Forms.DialogResult.Yes )
				{
					break;
				}
				res = 0;
				break;
			default:
				this.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100", null, "" );
				break;
			}
			// The copy only happens here. If any check fails, the wizard stays open through
			// e.Cancel.
			if ( res == 0 )
			{
				String s = this.DoCopyXmlFile();
				// Update End Page (Fehlerergebnis)
				this.pageEndWorkItem.UpdateEndPage( s );
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, nachdem der Wizard fertig ist.
		/// </summary>
		private void WizardServiceWizardFinished( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, das den Wizard abgebrochen wurde.
		/// </summary>
		private void WizardServiceWizardCanceled( object sender, WizardCancelSelectionEventArgs e )
		{
			if ( e == null )
				return;

			// Cancelling needs a Yes; any other answer keeps the wizard open.
			if ( this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076", null ) != ( Torderel.Framework.Messages.MessageResult ) System.Windows.Forms.DialogResult.Yes )
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, nachdem der "Weiter" Button gedrueckt wurde.
		/// </summary>
		private void WizardServiceStepSelected( object sender, WizardCancelSelectionEventArgs e )
		{
			// A step without a source or a target node is let through unchecked.
			if ( e?.CurrentNode == null || e.NodeToSelect == null )
			{
				return;
			}
			switch ( e.CurrentNode.Key )
			{
			case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode2":
				// The check runs only on the move from page 2 to page 3; going back is allowed.
				if ( e.NodeToSelect.Key != "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode3" )
				{
					break;
				}
				e.Cancel = !this.page2WorkItem.Validate();
				// The files are rebuilt only when the balance status or the prior years changed.
				// No code shown here updates listValuesBefore after a rebuild.
				if ( !e.Cancel && (
					 this.GetSelBilanzstatus() != this.listValuesBefore[ 0 ] ||
					 this.GetSelYearsbefore() != this.listValuesBefore[ 1 ] ) )
				{
					String filename;
					// Änderte sich die Auswahl, so muss die Tabelle der Variablen neu ermittelt werden.
					int ok = wizardXbrlExportService.CreateHtmlFile( dataSetWizard, out filename );
					// Einer der nachfolgenden Nachrichten soll erscheinen.
					if ( ok == 0 && !String.IsNullOrEmpty( dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 6 ] as string ) )
					{
						break;
					}
					else if ( ok < 0 || string.IsNullOrEmpty( dataSetWizard.Tables[ 1 ].Rows[ 0 ][ 6 ] as string ) )
					{
						this.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00101", null, "" );
						e.Cancel = true;
					}
					else
					{
						if ( string.IsNullOrWhiteSpace( filename ) )
						{
							filename = "";
						}
						object[] par = new object[] { filename };
						this.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00125", par, "" );
					}
				}
				break;
			case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode3":
				if ( e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.XbrlNode4" )
				{
					String res = this.wizardXbrlExportService.CheckXbrlPeriods();
					int ok = -1;
					string parameter = "";
					if ( !string.IsNullOrEmpty( res ) )
					{
						// The result looks like "code;parameter", for example "305;2019". Text
						// that does not parse leaves the code at -1, which shows the generic
						// error.
						int semicolon = res.IndexOf( ';' );
						if ( semicolon != -1 )
						{
							int value;
							if ( Int32.TryParse( res.Substring( 0, semicolon ), out value ) )
							{
								ok = value;
								parameter = res.Substring( semicolon + 1 );
							}
						}
					}
					if ( ok != 0 )
					{
						if ( string.IsNullOrWhiteSpace( parameter ) )
						{
							parameter = "";
						}
						object[] par = new object[] { parameter };
						// The default answer is No, so unknown codes, which only show a message,
						// always block the move to page 4.
						Torderel.Framework.Messages.MessageResult answer = ( Torderel.Framework.Messages.MessageResult ) System.Windows.Forms.DialogResult.No;
						switch ( ok )
						{
						case 228:
							answer = this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00149", null );
							break;
						case 305:
							answer = this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00150", par );
							break;
						case 306:
							answer = this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00151", par );
							break;
						case 328:
							answer = this.ResultMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00152", par );
							break;
						default:
							this.EasyMessageShow( "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100", null, "" );
							break;
						}
						// Known codes show a warning, and the user must answer Yes to continue
						// anyway.
						if ( answer != ( Torderel.Framework.Messages.MessageResult ) System.Windows.Forms.DialogResult.Yes )
						{
							e.Cancel = true;
						}
					}
				}
				break;
			}
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, nachdem der "Help" Button gedrueckt wurde.
		/// </summary>
		private void WizardServiceHelpRequested( object sender, WizardCancelSelectionEventArgs e )
		{
		}

		/// <summary>
		/// Wird von Framework-Backup-Mechanismus gerufen, nachdem der "User" Button gedrueckt wurde.
		/// </summary>
		private void WizardUserButtonClicked( object sender, EventArgs e )
		{
			// Information.
			var action = base.ActionManager.GetAction( "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInformationTextBtnClick" );
			// Does nothing when the action is not registered.
			action?.Execute();
		}
		#endregion

		/// <summary>
		/// Called after data has been fetched. Both saved values are reset to -1 so the next move
		/// from page 2 to page 3 rebuilds the files, unless both selectors still return -1.
		/// </summary>
		public void UpdateAfterDatenholen()
		{
			this.UpdatePage2Vars();
			this.listValuesBefore[ 0 ] = -1;
			this.listValuesBefore[ 1 ] = -1;
		}

	}
}
