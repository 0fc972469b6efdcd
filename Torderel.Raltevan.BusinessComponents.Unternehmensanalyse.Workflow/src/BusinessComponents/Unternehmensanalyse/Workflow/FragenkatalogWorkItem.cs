using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using Torderel.IrwBasis.Kernel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.Interface;

using Torderel.Framework.ActionModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.Model;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.AbstractBases;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Util;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Forms.TabControls;
using Torderel.Framework.Windows.Forms.Themes;
using Torderel.Framework.Windows.Forms.ToolWindows;

using Torderel.Framework.MicroParts;

using Torderel.ConfigDB;

using Torderel.Framework.Security;
using Torderel.Framework.Security.SecurityMessages;

using Torderel.Raltevan.Windows.Forms;

using Torderel.Raltevan.OpenXml.Word;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FragenkatalogWorkItem"), ActionContext("WorkItem")]
	public partial class FragenkatalogWorkItem : ZipHelperBaseWorkItem
	{
		private Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace = null;
		private Torderel.Framework.PresentationModel.SmartParts.ISmartPart fragenKatalogSmartPart = null;
		private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IWizardStarkSchwachService theStarkSchwachService = null;
		private Torderel.Framework.Security.ISecurityManager securityManager = null;

		private IList<int> listSettings = null; //dlg settings: [0]: selected question, Fragenkatalogblatt: 0=normal,1 only Input rows(nur eingegebene Sachverhalte), 2: only Question(nur fragen without answers); [1]: Fragenkatalogblatt: -1 do not prints the Fragenkatalogblatt,[2]: Bewertungsdokumentation>Fragenkatalogblatt: 1=nein, 0=ja.

                                                              //code during printing, nur kopf-fuss
        private bool nukoausgebenactiv = false;

		private IDrsLightAllData allDataFragenkatalog = null;

		private bool isZipFileReadFromDb = false;
		private bool isNewFileOnDisc = false;
		private bool isFileOpenedOnDisc = false;

		//path for saving the setings about selecting the starttabe, it sits in ApplicationData
		private string settingsFilename = "";

		private bool isWordPdfDruckDmsInAction = false;

        private const int FactorPixelToTwips = 15;

        private const int WidthColumnFragenId = 1500;

        private const int WidthColumnDescription = 9000;

        private const int WidthColumnEigenBeraterFremd = 825;

        private const int WidthColumnQualitaticFirst = 1800; 

        private const int WidthColumnQualitaticSecond = 12000;

        private const int WidthColumnAusgabeQuestion = 6000;

        private const int WidthColumnAusgabeAnswer = 6000;

		#region Constructors
		[InjectionConstructor]
		public FragenkatalogWorkItem([ServiceDependency] IWizardStarkSchwachService starkSchwachService) : base()
		{
			theStarkSchwachService = starkSchwachService;

			FirstFileOpenCall = true;
		}
		#endregion

		#region Overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!this.IsDisposed)
				{
					if(listSettings != null)
					{
						listSettings.Clear();
						listSettings = null;
					}

					if(allDataFragenkatalog != null)
					{
						allDataFragenkatalog.DictCalcRootItem.Clear();
						allDataFragenkatalog = null;
					}

                    fragenKatalogSmartPart = null;
					theStarkSchwachService = null;
					securityManager = null;
					workspace = null;
				}
			}

			base.Dispose(disposing);
		}

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunFragenkatalog();
		}

		protected override void OnTerminatingResponsibleSmartPartClosed(object sender, WorkspaceEventArgs e)
		{
			// Only the closing of this work item's own questionnaire view triggers the cleanup;
			// other views in the workspace go straight past.
			if(fragenKatalogSmartPart?.PlatformObject == e?.SmartPart)
			{
				Tracer.Information(TraceCategories.Default, "FragenkatalogWorkItem: OnTerminatingResponsibleSmartPartClosed");

				try
				{
					// Temp files are written back only when this session added a file to disc or
					// unpacked the archive from the database; otherwise the stored archive is left
					// untouched.
					if(isNewFileOnDisc || isZipFileReadFromDb)
					{
						if (allDataFragenkatalog != null && !string.IsNullOrEmpty(allDataFragenkatalog.RaltevanTempAusgabePath210) && !string.IsNullOrEmpty(allDataFragenkatalog.RaltevanTempOpenDocsPath210))
						{
							// Only files the user opened from the list are checked against the
							// opened-documents folder; without an open call that folder is
							// ignored.
							if (Directory.Exists(allDataFragenkatalog.RaltevanTempOpenDocsPath210) && isFileOpenedOnDisc)
							{
								// The first call, with a null list, returns the files still held
								// open by the user; an empty or null result means nothing is
								// locked.
								IList<string> foundExistingOpenedDocByUserList = theStarkSchwachService.CopyOpenedDocs(allDataFragenkatalog.RaltevanTempOpenDocsPath210, allDataFragenkatalog.RaltevanTempAusgabePath210, null);
	
								//if not null: restore the files(copy them from OpenedDoc to File folder) and inform the user to close these files
								if(foundExistingOpenedDocByUserList != null && foundExistingOpenedDocByUserList.Count > 0)
								{
									string filenameList = "";
									foreach(var aFile in foundExistingOpenedDocByUserList)
									{
										filenameList = filenameList + aFile + "\n";
									}

									object[] arrObjects = new object[] { filenameList };
									// The user is told which files are still open before the
									// second copy pass, so they get the chance to close them
									// first.
									EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00509", arrObjects);
	
									// The second pass gets the list returned by the first one, so
									// only those files are copied back into the output folder.
									theStarkSchwachService.CopyOpenedDocs(allDataFragenkatalog.RaltevanTempOpenDocsPath210, allDataFragenkatalog.RaltevanTempAusgabePath210, foundExistingOpenedDocByUserList);
								}
							}
	
							// An empty output folder produces no archive, so closing without
							// attachments writes nothing to the database.
							if (Directory.Exists(allDataFragenkatalog.RaltevanTempAusgabePath210) && Directory.GetFiles(allDataFragenkatalog.RaltevanTempAusgabePath210, "*.*", SearchOption.TopDirectoryOnly).Length > 0)
							{
								string theZipFile = Path.Combine(allDataFragenkatalog.RaltevanTempAusgabePath210, "drsFiles.zip");
								// The archive is written into the same folder it packs; the
								// database write runs only when zipping succeeded.
								if(ZipTheFiles(theZipFile, allDataFragenkatalog.RaltevanTempAusgabePath210, null))
								{
									theStarkSchwachService?.WriteAllFilesFromDiscToDb(allDataFragenkatalog.Fallnummer, allDataFragenkatalog.ZmsdId, theZipFile, allDataFragenkatalog.SichtweiseStart);
								}
							}
						}
	
					}
				}catch(Exception ex)
				{
					Tracer.Information(TraceCategories.Default, "FragenkatalogWorkItem: saving the attachments failed: " + ex.Message);
				}

				try
				{
					// The start tab settings are saved even when no file handling was needed or
					// the file steps above failed.
					WriteUserSettingsStarttabe();
				}catch(Exception ex)
				{
					Tracer.Information(TraceCategories.Default, "FragenkatalogWorkItem: saving the start tab settings failed: " + ex.Message);
				}

				// The base close handling runs even when the file or settings steps threw, so the
				// questionnaire view always closes.
				base.OnTerminatingResponsibleSmartPartClosed(sender, e);
			}
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "FragenkatalogWorkItem: OnTerminated");
			
			base.OnTerminated();
		}

		protected override void OnDeactivating(CancelEventArgs args)
		{
			if (args != null)
			{
				// Deactivation is always cancelled, so this work item stays active while its view
				// is open.
				args.Cancel = true;
				base.OnDeactivating(args);
			}
		}
		#endregion

		/// <summary>
		/// refactored the method, problem is the unuseful long method and spaghetti code
		/// </summary>
		private void RunFragenkatalog()
		{
			Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "FragenkatalogWorkItem: RunAnseCockPit");

			workspace = base.Workspaces.Get(base.DefaultWorkspaceKey);
			if (workspace == null)
			{
				throw new KeyNotFoundException("DefaultWorkspaceKeyNotExists");
			}

			int actualZmsdId = 0;
			int actualKnotenId = -1;

			// The state parameter must be a list of exactly two ints, knoten id first and zmsd id
			// second; any other shape leaves both ids invalid and the work item terminates.
			var tempState = base.State["Torderel.Raltevan.ApplicationComponents.Anse.FagenkatalogStateParam"] as IList<int>;

			if(tempState != null)
			{
				if(tempState.Count == 2)
				{
					actualKnotenId = tempState[0];
					actualZmsdId = tempState[1];
				}
			}

			// Both ids must be positive; 0 or -1 from a missing state parameter ends the run
			// before any data is loaded.
			if ((theStarkSchwachService == null) || (actualZmsdId <= 0) || (actualKnotenId <=0) )
			{
				base.Terminate();
				return;
			}

			var securityManager = base.Services?.Get<IConfigDBManager>();
			var apsDbComp = securityManager?.ConfigDB.GetComponent("W0000210");

			// Without the installed component W0000210 and its program path, no data is loaded and
			// the work item terminates further down.
			if(apsDbComp != null && apsDbComp.IsSuccessfullyInstalled())
			{
				string progPath = apsDbComp.ProgPath;

				if (!string.IsNullOrEmpty(progPath))
				{
					// The code that follows reads allDataFragenkatalog without a null check before
					// the shared check further down, so GetDatas is expected to return an object
					// here.
					allDataFragenkatalog = theStarkSchwachService.GetDatas(actualZmsdId, actualKnotenId, progPath);

					var appdataEnv = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    // If the local application data folder cannot be found, no settings file is
                    // used, and start tabs are neither loaded nor saved.
                    if (!string.IsNullOrEmpty(appdataEnv))
                    {
                        allDataFragenkatalog.EnvironmentApplicationDataRaltevanFolder = Path.Combine(appdataEnv, "Torderel\\Daten\\W0000002");

                        // One settings file per zmsd id and Fallnummer, e.g. zmsd 42 and case 7
                        // gives "Anse210_42_7.settings".
                        string filename = "Anse210_" + allDataFragenkatalog.ZmsdId + "_" + allDataFragenkatalog.Fallnummer + ".settings";
                        settingsFilename = Path.Combine(allDataFragenkatalog.EnvironmentApplicationDataRaltevanFolder, filename);

						FillUserSettingsStarttabe();
                    }
				}
			}
			else
			{
				allDataFragenkatalog = null;
			}

			if(allDataFragenkatalog == null)
			{
				base.Terminate();
				return;
			}

			// Index 0 starts at 1 (only rows with input) and index 1 starts at 0 (the sheet is
			// printed); the property pane gets this same list and can change it.
			listSettings = new List<int>() { 1, 0 };

            // check if the print was activated for the document; for the Fragenkatalog do not care, in the moment there is no x-ed blatt
            nukoausgebenactiv = NukoAusgebenCheck();

			// In header/footer-only mode the attachment sheet is switched off; the same flag also
			// disables all four output actions in the status handlers.
			if (nukoausgebenactiv)
            {
                listSettings[1] = -1; //no print of the Anlage-x-blatt
            }

			allDataFragenkatalog.ResourceTextEigen = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightEigen", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
			allDataFragenkatalog.ResourceTextBerater = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBerater", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
			allDataFragenkatalog.ResourceTextFremd = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFremd", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            allDataFragenkatalog.ResourceNotAnswered = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNotAnsweredText", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");

			//hand over to the dlg/to the smartpart
			State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenkatalogInits"] = allDataFragenkatalog;

			fragenKatalogSmartPart =  SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenKatalogSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenKatalogSmartPart", this);
            
			// The view is registered as the responsible part, so closing it runs
			// OnTerminatingResponsibleSmartPartClosed and ends the work item.
			RegisterTerminatingResponsibleItems(workspace, fragenKatalogSmartPart);
			workspace.Show(fragenKatalogSmartPart);

			var helpWin = base.WorkItemManager.GetWorkItem<IHelpExplorerWorkItem>(this);
			helpWin?.CreateToolWindow(fragenKatalogSmartPart);

			var propertyWin = base.WorkItemManager.GetWorkItem<IPropertyExplorerWorkItem>(this);
			if (propertyWin != null)
			{   //hand over to the dlg/to the smartpart
				// The settings list is shared by reference, so changes in the property pane are
				// visible to WordPdfPrintDokorg without copying them back.
				State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenkatalogPropertySettings"] = listSettings;
				propertyWin.CreateToolWindow(fragenKatalogSmartPart, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenKatalogPropSmartPart");
			}
		}

		public bool FirstFileOpenCall
		{ get; set; }

		/// <summary>
		/// This always returns false; callers learn the result only through the flags it sets.
		/// </summary>
		public bool UpdateDbFiles(DataTable singletable, string fragenId, int refId)
		{
			if((theStarkSchwachService != null) && (singletable != null) && (allDataFragenkatalog != null))
			{
				//has OpenDocs files been modified
				if(isFileOpenedOnDisc && !string.IsNullOrEmpty(allDataFragenkatalog.RaltevanTempAusgabePath210) && !string.IsNullOrEmpty(allDataFragenkatalog.RaltevanTempOpenDocsPath210))
				{
					if(Directory.Exists(allDataFragenkatalog.RaltevanTempOpenDocsPath210))
					{
						//copy the newly files(with full path)
						theStarkSchwachService.CopyOpenedDocs(allDataFragenkatalog.RaltevanTempOpenDocsPath210, allDataFragenkatalog.RaltevanTempAusgabePath210, null);
					}
				}

				// The result is a bit field: 0x04 means files were removed, 0x01 means a new file
				// was stored on disc.
				int worked = theStarkSchwachService.WriteFileInfoDataToDb(allDataFragenkatalog.Fallnummer, allDataFragenkatalog.ZmsdId, fragenId, allDataFragenkatalog.SichtweiseStart, refId, allDataFragenkatalog.RaltevanTempAusgabePath210, singletable);

				if ((worked & 0x04) == 0x04)
				{
					if(!string.IsNullOrEmpty(allDataFragenkatalog.RaltevanTempAusgabePath210))
					{
						// Once the output folder holds no files any more, the stored archive for
						// this view is deleted, so an empty archive never stays behind.
						if(Directory.GetFiles(allDataFragenkatalog.RaltevanTempAusgabePath210, "*.*", SearchOption.TopDirectoryOnly).Length == 0)
						{
							//all files have been deleted -> go for the ZIP file
							theStarkSchwachService.DeleteDrsFallDataSichtFile(allDataFragenkatalog.ZmsdId, allDataFragenkatalog.Fallnummer, allDataFragenkatalog.SichtweiseStart);
						}
					}
				}

				if((worked & 0x01) == 0x01)
				{
					// This flag is never reset, so the archive is written back on close once any
					// file was added in this session.
					isNewFileOnDisc = true;
				}
			}

			return false;
		}

		public void UpdateOpenDoc()
		{
			isFileOpenedOnDisc = true;
		}

		//------------Actions---------------------------

		[ActionTarget("Torderel.Raltevan.Common.Drucken")]
		public void PrintTheFragenkatalog()
		{
			// The action codes map to the forwhat argument: 0 Word, 1 PDF, 2 document archive, 3
			// print.
			WordPdfPrintDokorg(3);
		}

		[ActionTarget("Torderel.Raltevan.Common.Weitergeben")]
		public void CockpitToWord()
		{
			WordPdfPrintDokorg(0);
		}

		[ActionTarget("Torderel.Raltevan.Common.Exportieren")]
		public void CockpitToPdf()
		{
			WordPdfPrintDokorg(1);
		}

		[ActionTarget("Torderel.Raltevan.Common.Dokumentenverwaltung")]
		public void CockpitToDokOrgPdf()
		{
			WordPdfPrintDokorg(2);
		}

		[ActionStatus("Torderel.Raltevan.Common.Drucken")]
		public void PrintTheCockpitStatus(CommandStatusQueryResult status)
		{
			if (status == null)
			{
				return;
			}

			status.Executable = (!nukoausgebenactiv);

			status.Visible = true;
		}

		[ActionStatus("Torderel.Raltevan.Common.Weitergeben")]
		public void CockpitToWordStatus(CommandStatusQueryResult status)
		{
			if (status == null)
			{
				return;
			}

			status.Executable = (!nukoausgebenactiv);

			status.Visible = true;
		}

		[ActionStatus("Torderel.Raltevan.Common.Exportieren")]
		public void CockpitToPdfStatus(CommandStatusQueryResult status)
		{
			if (status == null)
			{
				return;
			}

			status.Executable = (!nukoausgebenactiv);

			status.Visible = true;
		}

		[ActionStatus("Torderel.Raltevan.Common.Dokumentenverwaltung")]
		public void CockpitToDokOrgPdfStatus(CommandStatusQueryResult status)
		{
			if (status == null)
			{
				return;
			}

			status.Executable = (!nukoausgebenactiv);

			status.Visible = true;
		}

		[ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFilesForFragenId")]
		public void CallTheFileDlg()
		{
			ActionParameter colorComponentAsJson = ActionManager.GetActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFilesForFragenId");
			if ((colorComponentAsJson?.Data != null) && (allDataFragenkatalog != null))
			{
				var myParameterString = colorComponentAsJson.Data as string;

				if (!string.IsNullOrEmpty(myParameterString) && theStarkSchwachService != null && allDataFragenkatalog != null)
				{
					// The expected parameter is "knotenId|text"; any other number of parts is
					// ignored without a message.
					var actValue = myParameterString.Split('|');

					if (actValue.Length == 2)
					{
						if (int.TryParse(actValue[0], out int knotenId) && !string.IsNullOrEmpty(actValue[1]))
						{
							var theFilesFromDb = theStarkSchwachService.GetFileDataFromDb(knotenId);
							if (theFilesFromDb == null)
							{
								EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00510");
								return;
							}

							//read all Files from Db only if not read and there is a dms
							//-> we want to have the files in one ZIP and not 1000x a single file
							//  and we want the Parallel-Arbeitende user to see every file
							if ((!isZipFileReadFromDb) && !string.IsNullOrEmpty(allDataFragenkatalog.CompPath210))
							{
								isZipFileReadFromDb = theStarkSchwachService.ReadAllFilesFromDbToDisc(allDataFragenkatalog.Fallnummer, allDataFragenkatalog.ZmsdId, allDataFragenkatalog.SichtweiseStart, allDataFragenkatalog.RaltevanTempAusgabePath210);

								if (isZipFileReadFromDb)
								{
									string theZipFile = Path.Combine(allDataFragenkatalog.RaltevanTempAusgabePath210, "drs.zip");
									if (!UnzipTheFiles(theZipFile, allDataFragenkatalog.RaltevanTempAusgabePath210, null))
									{
										isZipFileReadFromDb = false;
									}
								}
							}

							// An existing child work item is reused, so repeated calls don't stack
							// up file dialogs.
							FilesForFragenIdWorkItem filesForFragenIdWorkItem = base.WorkItems.Get<FilesForFragenIdWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FilesForFragenIdWorkItem") ?? base.WorkItems.AddNew<FilesForFragenIdWorkItem>("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FilesForFragenIdWorkItem");
							if (filesForFragenIdWorkItem != null)
							{
								filesForFragenIdWorkItem.SetAllFiles(theFilesFromDb);
								filesForFragenIdWorkItem.Setinits(actValue[1], allDataFragenkatalog.RaltevanTempAusgabePath210, allDataFragenkatalog.RaltevanTempOpenDocsPath210, knotenId, FirstFileOpenCall);
								((WorkItem)filesForFragenIdWorkItem).Run();
							}
						}
					}
				}
			}
		}

		[ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightSaveDataToDb")]
		public void SaveToDb()
		{
			ActionParameter colorComponentAsJson = ActionManager.GetActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightSaveDataToDb");
			if ((colorComponentAsJson?.Data != null) && (allDataFragenkatalog != null))
			{
				var myParameterString = colorComponentAsJson.Data as string;

				if (!string.IsNullOrEmpty(myParameterString))
				{
					// The expected parameter is "knotenid|actCalc|calc1|calc2"; calc2 is
					// everything after the third separator and may itself contain '|'.
					var indexShortData = myParameterString.IndexOf('|');
					if(indexShortData != -1)
					{
						var indexShortNewId = myParameterString.IndexOf('|', indexShortData+1);

						if (indexShortNewId != -1)
						{
							var immerValue2Index = myParameterString.IndexOf('|', indexShortNewId + 1);

							if (immerValue2Index != -1)
							{
								// A knotenid or actCalc that does not parse drops the save without
								// any message.
								if(int.TryParse(myParameterString.Substring(0, indexShortData), out int knotenid) && short.TryParse(myParameterString.Substring(indexShortData + 1, indexShortNewId- indexShortData-1), out short actCalc))
								{
									var calcvalue = myParameterString.Substring(indexShortNewId + 1, immerValue2Index- indexShortNewId-1);
									var calcvalue2 = myParameterString.Substring(immerValue2Index + 1);

									//of = Person the knotenid is based, zmsd is the company id and also part of the theKey, short (actCalc) for the actual Calculation Value, calc1, calc2, then ST/SC, and the ST-Sichtweise (starttaben-sichtweise: des initialen knotens)
									//at this point: the used database ops on tStkSchwaKalkDaten are Delete, Insert and Update
									theStarkSchwachService.WriteDataToDb(allDataFragenkatalog.Fallnummer, allDataFragenkatalog.ZmsdId, knotenid, calcvalue, calcvalue2, (short)allDataFragenkatalog.SichtweiseStart, actCalc);
								}
							}
						}
					}
				}
			}
		}

		[EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FragenkatalogSelTaben", Torderel.Framework.EventModel.PublicationScope.Module)]
		public event EventHandler<Torderel.Framework.EventModel.DataEventArgs<IList<int>>> FragenkatalogNachWord;

		//Load settings per user
		private void FillUserSettingsStarttabe()
		{
			if (!string.IsNullOrEmpty(settingsFilename) && allDataFragenkatalog != null)
			{   //read out from AppDataFolder
				if (File.Exists(settingsFilename))
				{
					XmlDocument xmlDoc = new XmlDocument();
					// No external entities or DTDs are resolved while loading the settings file.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(settingsFilename);

					XmlElement root = xmlDoc.DocumentElement;
					if (root == null)
						return;

					if (root.HasChildNodes)
					{
						foreach (XmlNode theChild in root.ChildNodes)
						{
							XmlAttributeCollection theAttributes = theChild.Attributes;
							if (theAttributes != null)
							{
								var theKnotenId = theAttributes.GetNamedItem("knotenid");
								var theStarttabe = theAttributes.GetNamedItem("starttabe");

								//knotenid to perdon, starttabe
								if (theKnotenId != null && theStarttabe != null)
								{
									// Entries with missing or non-numeric attributes are skipped;
									// if a knoten id appears twice, the later entry wins.
									if(int.TryParse(theKnotenId.Value, out int theKnotenIdAsInt) && short.TryParse(theStarttabe.Value, out short theStarttabeAsShort))
									{
										allDataFragenkatalog.DictUserStartTaben[theKnotenIdAsInt] = theStarttabeAsShort;
									}
                                }
							}
						}
					}
				}
			}
		}

		private void WriteUserSettingsStarttabe()
		{
			//possible formats, whole file as xml or per person a row -> now per person a row
			if (string.IsNullOrEmpty(settingsFilename) || (allDataFragenkatalog?.DictUserStartTaben == null))
				return;

			// An empty dictionary leaves an existing file unchanged instead of overwriting it with
			// an empty list.
			if (allDataFragenkatalog.DictUserStartTaben.Count > 0)
			{
				string thePath = Path.GetDirectoryName(settingsFilename);
				if (!string.IsNullOrEmpty(thePath))
				{
					if (!Directory.Exists(thePath))
					{
						Directory.CreateDirectory(thePath);
					}

					// The whole file is rewritten from the dictionary on every save, one Info
					// element per knoten id.
					using (XmlTextWriter textWriter = new XmlTextWriter(settingsFilename, Encoding.UTF8))
					{
						textWriter.WriteStartDocument();
						textWriter.WriteStartElement("W0000210_Settings");

						//write the users: per user one entry: knotenid (int as string), starttabe (short as string)
						foreach (var item in allDataFragenkatalog.DictUserStartTaben)
						{
							textWriter.WriteStartElement("Info");
							textWriter.WriteAttributeString("knotenid", item.Key.ToString("D"));
							textWriter.WriteAttributeString("starttabe", item.Value.ToString("D"));
							textWriter.WriteEndElement();
						}

						textWriter.WriteEndElement();
					}
				}
			}
		}

		private void WordPdfPrintDokorg(int forwhat) //0 word, 1 pdf, 2 dms, 3 drucken
		{
			// Without a temp path and an output path, every output action does nothing and shows
			// no message.
			if (string.IsNullOrEmpty(allDataFragenkatalog?.RaltevanTempPath) || string.IsNullOrEmpty(allDataFragenkatalog?.RaltevanAusgabePath))
			{
				return;
			}

			// This guards against re-entry while a run is already going, for example a second
			// toolbar click; the flag is set before any dialog can show.
			if (isWordPdfDruckDmsInAction)
			{
				return;
			}

			// Without a subscriber the selected row cannot be found out, so nothing is created.
			EventHandler<DataEventArgs<IList<int>>> eventHandler = FragenkatalogNachWord;
			if (eventHandler == null)
			{
				return;
			}

            //first hard set to true, in order to prevent push th toolbar buttons in the same moment
            //(exit same moment: created pdf is not directed to the dms)
			isWordPdfDruckDmsInAction = true;

			int returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseSomethingCouldNotBeCreated;
			string returnValue2Text = "";

			try
			{
				List<int> selectedKnotenIdAndLayout = new List<int>();

				int actToBeKnotenId = -1;
				int acttabenRang = -1;

				//[0]: knotenid, and only if Kopplung is set: [1]:actualtabenRang

                //the dlg catches the selected Row und tabenRang
				eventHandler(this, new DataEventArgs<IList<int>>(selectedKnotenIdAndLayout));

                if (selectedKnotenIdAndLayout.Count >= 1)
				{
					actToBeKnotenId = selectedKnotenIdAndLayout[0];

					//get the tabenrang if it is not set to independent (2)
					if ((listSettings != null) && (listSettings.Count > 0) && (selectedKnotenIdAndLayout.Count >= 2))
					{
						// The setting value 2 means independent, so the tab rank stays at -1 and
						// the selected tab is not used.
						if (listSettings[0] != 2)
						{
							acttabenRang = selectedKnotenIdAndLayout[1];
						}
					}
				}

				string kopfFussValues = theStarkSchwachService?.GetKopfFussValues();
				IList<string> kopfFussDotPfade = theStarkSchwachService?.GetKopfDotPfade();

				string ausgabePath = theStarkSchwachService?.GetAusgabePath();

				//PDF NAME
				string pdfFileNamefull = "";
				if (forwhat == (int)RaltevanActionAction.pdfExport)
				{
					pdfFileNamefull = GetPdfNameFromFileDialog(out bool hasAnyResult);
					// The export stops at this point whenever hasAnyResult is true, so the flag is
					// reset before returning.
					if (hasAnyResult)
					{
						isWordPdfDruckDmsInAction = false;
						return;
					}
				}

				string wordFileNameFull = "";

				//create word-file, do it before calling the wait-dlg: could happen that in the dlg, user closes the the opened file over days, so do create it now
				if (forwhat == (int)RaltevanActionAction.wordExport)
				{
					DateTime now = DateTime.Now;
					// One file name per day without zero padding, e.g. 5 March 2024 gives
					// "StarkSchwachBewertung_5_3_2024.docx"; a second export on the same day
					// targets the same file.
					string nowDayMonthYear = now.Day + "_" + now.Month + "_" + now.Year;
					wordFileNameFull = Path.Combine(allDataFragenkatalog.RaltevanAusgabePath, "StarkSchwachBewertung_" + nowDayMonthYear + ".docx");
					returnValue = FileCreationCanBeMade(wordFileNameFull);
				}
				else
				{
					//create a temp file in the tempPath, as if we want output word
					string justTempPath = Path.Combine(allDataFragenkatalog.RaltevanTempPath, Path.GetRandomFileName());

					string actDirName = Path.GetDirectoryName(justTempPath);
					string actWithOutExt = Path.GetFileNameWithoutExtension(justTempPath);

					if (!string.IsNullOrEmpty(actDirName) && !string.IsNullOrEmpty(actWithOutExt))
					{
						wordFileNameFull = Path.Combine(actDirName, actWithOutExt + ".docx");
						returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseAllGo;
					}
					else //should never happen
					{
						returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseTempFileCouldNotBeCreated;
					}
				}

				if (returnValue == (int)RaltevanActionValue.StarkeSchwachenanalyseAllGo)
				{
                    IEinstellungsService einstellungsService = base.Services?.Get<IEinstellungsService>();
                    IEinstellungsDatenAll allSettings = einstellungsService?.GetAllDaten()?.Value;

                    bool hasKopfFusszeileValues = GetKopfFussAuswahlInformationen(allSettings, kopfFussDotPfade, out string foundKopfFussFilename);


                    // When a header/footer template is set up but its file is missing, output is
                    // refused with an error instead of being produced without it.
                    if(hasKopfFusszeileValues == false || (!string.IsNullOrEmpty(foundKopfFussFilename) && File.Exists(foundKopfFussFilename)))
                    {
                        string tempKopfFussFilename = "";
                        if (hasKopfFusszeileValues)
                        {
                            if (!string.IsNullOrEmpty(ausgabePath))
                            {
                                tempKopfFussFilename = Path.Combine(ausgabePath, Path.GetFileName(foundKopfFussFilename));
                                try
                                {
                                    // The template is copied before use, so the bookmark
                                    // replacement in ReplaceKopfFussBookmarks edits the copy and
                                    // not the configured original.
                                    File.Copy(foundKopfFussFilename, tempKopfFussFilename, true);
                                }
                                catch (Exception) { tempKopfFussFilename = string.Empty; }
                            }
                        }

                        //only if everything is ok: start the collection of the pdf or dms process

                        if (!hasKopfFusszeileValues || (!string.IsNullOrEmpty(tempKopfFussFilename) && File.Exists(tempKopfFussFilename)))
                        {
                            IRaltevanWaitDlgInOwnThread actHoldOnLabel = null;

                            try
                            {
                                // a text within the 'wait' dialog
                                string progressTextInfo = "Weitergabe der Fragenkatalog-Auswertung...";
                                string res = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextWordPdfDmsDrsLight", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                                if (!string.IsNullOrEmpty(res))
                                {
                                    progressTextInfo = res;
                                }

                                if (forwhat == (int)RaltevanActionAction.wordExport || forwhat == (int)RaltevanActionAction.openWithoutSaveExportD)
                                {
                                    actHoldOnLabel = ShowWaitDlg(progressTextInfo);

                                    returnValue = WordDocumentCreation(wordFileNameFull, actToBeKnotenId, acttabenRang, hasKopfFusszeileValues, kopfFussValues, tempKopfFussFilename, out returnValue2Text);

                                    if(returnValue == (int)RaltevanActionValue.StarkeSchwachenanalyseAllGo)
                                    {
                                        if (hasKopfFusszeileValues)
                                        {
                                            new DvtToOpenXml("ANSE").Merge(wordFileNameFull, tempKopfFussFilename, null);
                                        }

                                        var pathProcessStart = new ProcessStartInfo(wordFileNameFull);

                                        if (forwhat == (int)RaltevanActionAction.openWithoutSaveExportD) //print dokumentXX * drucken
                                        {
                                            // Printing goes through the shell "Print" verb of the
                                            // .docx file; the wait dialog stays open until that
                                            // process ends or the time limit runs out.
                                            pathProcessStart.Verb = "Print";
                                            pathProcessStart.CreateNoWindow = true;
                                            pathProcessStart.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        else //0
                                        {
                                            // For a Word export the wait dialog closes before Word
                                            // opens, so it does not block the document window.
                                            if (actHoldOnLabel != null)
                                            {
                                                actHoldOnLabel.Close();
                                            }
                                            actHoldOnLabel = null;
                                        }

                                        using (var exeProcess = new Process())
                                        {
                                            exeProcess.StartInfo = pathProcessStart;
                                            exeProcess.Start();
                                            // The wait is limited to 300000 ms, i.e. 5 minutes,
                                            // after which the code moves on even if the process is
                                            // still running.
                                            exeProcess.WaitForExit(300000); //max 5 Min
                                        }
                                    }
                                }
                                else if (forwhat == (int)RaltevanActionAction.pdfExport || forwhat == (int)RaltevanActionAction.dmsExportD) //Export pdf or Dokorg-Export, direct PDF50
                                {
                                    int actPdfProfil = -1;
                                    if (listSettings != null)
                                    {
                                        // The PDF profile is read only when the settings list has
                                        // at least 8 entries; the list built in RunFragenkatalog
                                        // has two, so the default from all settings applies unless
                                        // the list grows.
                                        if (listSettings.Count >= 8)
                                        {
                                            actPdfProfil = listSettings[7];
                                        }
                                    }

                                    if (forwhat == (int)RaltevanActionAction.dmsExportD) //Dokorg PDf50 Auswertung
                                    {
                                        // For the document archive the PDF goes to a random temp
                                        // file, which AfterPdfCleanupFiles is handed afterwards.
                                        pdfFileNamefull = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
                                    }

                                    //from settings or from all settings
                                    //-1 is "do not", 0 is "PDF50"
                                    if(actPdfProfil <= 0)
                                    {
                                        if(allSettings?.TabeAusgeben != null)
                                        {
                                            actPdfProfil = allSettings.TabeAusgeben.StandardPDFProfil;
                                        }
                                    }

                                    if (string.IsNullOrEmpty(pdfFileNamefull))
                                    {
                                        returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseFilenameProblems;
                                    }
                                    else
                                    {
                                        returnValue = PdfCreation(hasKopfFusszeileValues, actToBeKnotenId, acttabenRang, kopfFussValues, actPdfProfil, wordFileNameFull, tempKopfFussFilename, pdfFileNamefull, progressTextInfo, out returnValue2Text);
                                        if (returnValue == (int)RaltevanActionValue.StarkeSchwachenanalyseAllGo)
                                        {
                                            if (forwhat == (int)RaltevanActionAction.dmsExportD) //Export in DMS
                                            {
                                                returnValue = DmsAufruf(pdfFileNamefull);
                                            }
                                        }
                                    }
                                    AnseBaseWorkItem.AfterPdfCleanupFiles(forwhat == (int)RaltevanActionAction.dmsExportD, pdfFileNamefull);
                                }
                                else
                                {
                                    //should never happen
                                    returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseSomethingCouldNotBeCreated;
                                }
                            }
                            catch (Exception) { returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseSomethingCouldNotBeCreated; }
                            finally
                            {
                                if (actHoldOnLabel != null)
                                {
                                    actHoldOnLabel.Close();
                                }
                            }

                            // The copied template is removed even when creation failed; the
                            // configured original file is kept.
                            if (hasKopfFusszeileValues && !string.IsNullOrEmpty(tempKopfFussFilename))
                            {
                                try
                                {
                                    File.Delete(tempKopfFussFilename);
                                }
                                catch (Exception) { };
                            }
                        }
                        else
                        {
                            returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseSomethingCouldNotBeCreated;
                        }
                    }
                    else
                    {
                        returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseSomethingCouldNotBeCreated;
                    }
				}
			}
			catch (Exception) { isWordPdfDruckDmsInAction = false; }

			if (returnValue != (int)RaltevanActionValue.StarkeSchwachenanalyseAllGo && returnValue != (int)RaltevanActionValue.StarkeSchwachenanalyseCanceled)
			{
                // Code "1" from the document builder is mapped to its own message instead of the
                // general error.
                if(returnValue == (int)RaltevanActionValue.StarkeSchwachenanalyseConvertAllTabTxt)
                {
                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00511", null);
                }
                else
                {
					ShowError(returnValue, returnValue2Text);
				}
			}

			isWordPdfDruckDmsInAction = false;
		}


		private int WordDocumentCreation(string filename, int theKnotenId, int acttabenRang, bool useKopFussZeile, string kopfFussValues, string tempKopfFussFilename, out string wordresult)
		{
			int returnValue = 0;

			wordresult = CreateOpenXmlFile(filename, theKnotenId, acttabenRang);
			 
			if (!string.IsNullOrEmpty(wordresult))
			{
                // A non-empty result means failure: exactly "1" is the tab-text conversion case,
                // and any other text is passed on as the error detail.
                if(string.CompareOrdinal(wordresult, "1") == 0)
                {
					returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseConvertAllTabTxt;
				}
				else
				{
					returnValue = (int)RaltevanActionValue.StarkeSchwachenanalyseTheFileCouldNotBeCreated;
				}
			}
			else
			{
				 
				// Bookmarks are filled only after the main document was built successfully, and
				// the merge in the caller relies on that.
				if (useKopFussZeile)
				{
					ReplaceKopfFussBookmarks(kopfFussValues, tempKopfFussFilename);
				} 
			}

			return returnValue;
		}
    }
}
