using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Contains the Wizard for creating a new document with helper datasets
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepWizardWorkItem")]
	[ActionContext("WorkItem")]
	public class UrepWizardWorkItem : ZipHelperBaseWorkItem
	{
		#region Private Fields

		private IWizardWorkItem wizardWorkItem;

		private UrepPage1WorkItem page1WorkItem;
		private UrepPage2WorkItem page2WorkItem;
		private UrepPage3WorkItem page3WorkItem;
		private UrepPage4WorkItem page4WorkItem;
		private UrepPage5WorkItem page5WorkItem;
		private UrepPage6WorkItem page6WorkItem;
		private UrepPage7WorkItem page7WorkItem;
		private UrepPage8WorkItem page8WorkItem;
		private WizardDummyWorkItem pageDummyWorkItem;

		IList<string> listProt = new List<string>();
		string ausgabepfad = "";

		WizardNode page1Node;

		IWizardUrepService wizardUrepService;
		DataSet dataSetWizard;

		IAnseFileService anseFileService;

		#endregion

		#region Constructors

		/// <summary>
		/// WorkItem constructor
		/// </summary>
		[InjectionConstructor]
		public UrepWizardWorkItem(
			[ServiceDependency] IWizardUrepService service, [ServiceDependency] IAnseFileService docFileService
			)
		{
			this.wizardUrepService = service;
			this.anseFileService = docFileService;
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
			if (disposing && !IsDisposed)
			{
				// release service dependency
				anseFileService = null;

				if (wizardWorkItem != null)
				{
					wizardWorkItem.HelpRequested -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
					wizardWorkItem.StepSelected -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
					wizardWorkItem.WizardCanceled -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
					wizardWorkItem.WizardFinished -= new EventHandler(this.WizardServiceWizardFinished);
					wizardWorkItem.WizardFinishing -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
				}

				// entfernen der internen referenzen
				listProt.Clear();
				listProt = null;

				page1Node = null;

				wizardWorkItem = null;
				page1WorkItem = null;
				page2WorkItem = null;
				page3WorkItem = null;
				page4WorkItem = null;
				page5WorkItem = null;
				page6WorkItem = null;
				page7WorkItem = null;
				page8WorkItem = null;
				pageDummyWorkItem = null;

				if (dataSetWizard != null)
				{
					dataSetWizard.Clear();
					dataSetWizard = null;
				}

				// release service dependency
				wizardUrepService = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Starts the logic of the class
		/// </summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizard();
		}

		/// <summary>
		/// Executes some cleanup logic after the work item has been terminated.
		/// </summary>
		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "UrepWizardWorkItem: OnTerminated");

			// base class call must be the last activity of this method
			base.OnTerminated();
		}

		/// <summary>
		/// Gets the program path.
		/// </summary>
		private string AusgabePfad
		{
			get
			{
				// The path is fetched once and cached with a trailing backslash removed, so
				// Path.Combine adds exactly one separator.
				if (String.IsNullOrEmpty(ausgabepfad))
				{
					var psth = anseFileService.GetRaltevanPath(5);
					ausgabepfad = psth.TrimEnd('\\');
				}
				return ausgabepfad;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Starts the wizard and the wizard pages
		/// </summary>
		private void RunWizard()
		{
			Tracer.Information(TraceCategories.Default, "UrepWizardWorkItem: RunWizard");

			bool isStartingWizard = false;

			// Parameter holen
			var startFromSCN = State["Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardReturnCode"] as string;
			// The return code is read once and then cleared in State, so a stale value from an
			// earlier run never reaches this run; the finish handler writes the new result back
			// under the same key.
			State["Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardReturnCode"] = "";

			// WorkItem für die verschiedenen Pages aller Wizards
			wizardWorkItem = WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
			if(wizardWorkItem != null)
			{
				// Event handlers are attached inside InitWizard, so if it fails nothing is
				// subscribed and the work item terminates below without starting the wizard.
				isStartingWizard = InitWizard();
				if (isStartingWizard && wizardUrepService != null && anseFileService != null)
				{
					// Reset to false until the page data set is loaded; any path that does not
					// reach the pages leads to Terminate.
					isStartingWizard = false;

					// The assistant's file entries are cleared and its directories set up before
					// browsing, so the page data is built from a fresh file list.
					anseFileService.DeleteAllEntries(Assistent.UREP_ANSE);
					anseFileService.InitDirectories(Assistent.UREP_ANSE, 0);

					IList<IAnseFileData> _anseFileData = anseFileService.PrepareAssistentenBrowsing(Assistent.UREP_ANSE);
					wizardUrepService.InitValues();
					DataSet dsData = wizardUrepService.GetValuesForWizardPages(_anseFileData);
					if(dsData != null)
					{
						isStartingWizard = true;
						dataSetWizard = dsData;

						int aktionsid;
						// A non-numeric or empty start code leaves the data set untouched; only a
						// nonzero numeric code is stored in column 21 of the first row of table 2.
						if (int.TryParse(startFromSCN, out aktionsid))
						{
							if(aktionsid != 0)
							{
								// The bounds check guards both writes below: column 21 needs at
								// least 22 columns, which also covers column 13.
								if (dataSetWizard.Tables.Count > 2 && dataSetWizard.Tables[2].Rows.Count > 0 && dataSetWizard.Tables[2].Columns.Count > 21)
								{
									dataSetWizard.Tables[2].Rows[0][21] = aktionsid;
									// Code 2 also forces column 13, the selection read by
									// GetAuswahlValue, to 2, so the wizard opens on the branch for
									// an existing report.
									if(aktionsid == 2)
										dataSetWizard.Tables[2].Rows[0][13] = 2;
								}
							}
						}

						// create and run the first page
						page1WorkItem = WorkItemManager.GetWorkItem<UrepPage1WorkItem>(this);
						page1WorkItem.DataSetVariables = dataSetWizard.Tables[2];
						page1WorkItem.Run();

						// create and run the second page
						page2WorkItem = WorkItemManager.GetWorkItem<UrepPage2WorkItem>(this);
						page2WorkItem.DataSetVariables = dataSetWizard.Tables[0];
						page2WorkItem.Run();

						// create and run the third page
						page3WorkItem = WorkItemManager.GetWorkItem<UrepPage3WorkItem>(this);
						page3WorkItem.DataSetVariables = dataSetWizard;
						page3WorkItem.Run();

						// create and run the fourth page
						page4WorkItem = WorkItemManager.GetWorkItem<UrepPage4WorkItem>(this);
						page4WorkItem.DataSetVariables = dataSetWizard.Tables[2];
						page4WorkItem.Run();

						// create and run the fifth page
						page5WorkItem = WorkItemManager.GetWorkItem<UrepPage5WorkItem>(this);
						page5WorkItem.DataSetVariables = dataSetWizard.Tables[2];
						page5WorkItem.Run();

						// create and run the sixth page
						page6WorkItem = WorkItemManager.GetWorkItem<UrepPage6WorkItem>(this);
						page6WorkItem.DataSetVariables = dataSetWizard.Tables[2];
						page6WorkItem.Run();

						// create and run the seventh page
						page7WorkItem = WorkItemManager.GetWorkItem<UrepPage7WorkItem>(this);
						page7WorkItem.DataSetVariables = dataSetWizard.Tables[3];
						page7WorkItem.Run();

						// create and run the eighth page
						page8WorkItem = WorkItemManager.GetWorkItem<UrepPage8WorkItem>(this);
						// The protocol list must be filled before it is handed to page 8, because
						// the page receives the list itself and later updates change it in place.
						UpdateProtocol();
						page8WorkItem.ListProtocolVariables = listProt;
						page8WorkItem.Run();

						// create and run the dummy page
						pageDummyWorkItem = WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
						pageDummyWorkItem.Run();

						// analysis of the auswahl in the wizard pages for init of the tree structure
						InitNodes(true);

						AnseBaseWorkItem.SwitchWizardHelp(Services.Get<IHelpManager>(), "anse7021.htm");

						// starts then wizard
						wizardWorkItem.RunWizard();
					}
				}
			}

			// Any failure above (no wizard work item, init error, missing service or no data) ends
			// the work item instead of leaving it open without a wizard.
			if (!isStartingWizard)
			{
				Terminate();
			}
		}

		/// <summary>
		/// initializes the wizard
		/// </summary>
		/// <returns></returns>
		private bool InitWizard()
		{
			bool retVal = true;
			try
			{
				// Any exception while configuring or subscribing is swallowed and reported as
				// false, which makes RunWizard terminate.
				wizardWorkItem.Mode = WizardMode.Configuration;
				wizardWorkItem.ShowEndPage = false;
				wizardWorkItem.ShowHelpButton = true;
				wizardWorkItem.ShowInTaskbar = false;
				wizardWorkItem.ShowStartPage = true;
				wizardWorkItem.UserButtonVisible = false;
				wizardWorkItem.UserButtonText = ""; // <not used>;
				wizardWorkItem.UserButtonEnabled = false;
				wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardCaption");
				wizardWorkItem.InfoTextHeight = 40;

				wizardWorkItem.HelpRequested += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
				wizardWorkItem.StepSelected += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
				wizardWorkItem.WizardCanceled += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
				wizardWorkItem.WizardFinished += new EventHandler(this.WizardServiceWizardFinished);
				wizardWorkItem.WizardFinishing += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
			}
			catch (Exception)
			{
				retVal = false;
			}
			return retVal;
		}

		/// <summary>
		/// inits the tree structure of the wizard
		/// </summary>
		/// <param name="isInitialize">if set to <c>true</c> [is initialize].</param>
		private void InitNodes(bool isInitialize)
		{
			// The tree is rebuilt from scratch on every call, so nodes must be added in display
			// order: selection page, branch pages, then the trailing dummy node.
			wizardWorkItem.ClearNodes();
			page1Node = wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode1",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeAuswahl"),
						page1WorkItem.SmartPartPage,
						"egal",
						WizardNodeState.InComplete);

			// Selection 1 adds the year, scheme, option, layout, template and protocol pages; 2
			// and any unknown value fall through to the existing-report branch.
			switch (GetAuswahlValue())
			{
				case 1:	// Neuer Uebertragungsbericht
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode3",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeYearChoose"),
						page3WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoYearChoose"),
						WizardNodeState.InComplete);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode4",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeSchemeChoose"),
						page4WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoSchemeChoose"),
						WizardNodeState.InComplete);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode5",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeOptionChoose"),
						page5WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoOptionChoose"),
						WizardNodeState.InComplete);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode6",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeLayoutChoose"),
						page6WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoLayoutChoose"),
						WizardNodeState.InComplete);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode7",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeVorlageChoose"),
						page7WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoVorlageChoose"),
						WizardNodeState.InComplete);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode8",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeProtocolChoose"),
						page8WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoProtocolChoose"),
						WizardNodeState.InComplete);
					break;
				default:
				case 2:	// Erstelle Layout für vorhandenen Übertragungsbericht
					// Dummy nodes are added already visited and share the empty dummy page; they
					// only pad the tree around the real steps.
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode1",
						"Dummy1",
						pageDummyWorkItem.SmartPartPage,
						"Dummy1",
						WizardNodeState.Visited);
					wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode2",
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeExistingReport"),
						page2WorkItem.SmartPartPage,
						GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoExistingReport"),
						WizardNodeState.InComplete);
					break;
			}

			wizardWorkItem.AddNode(
						"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode2",
						"Dummy2",
						pageDummyWorkItem.SmartPartPage,
						"Dummy2",
						WizardNodeState.Visited);

			// Only a rebuild requested from a page refreshes the shown tree, keeping the first
			// node selected.
			if (!isInitialize)
				wizardWorkItem.UpdateTree(page1Node);
		}

		/// <summary>
		/// Gets the auswahl.
		/// </summary>
		/// <returns></returns>
		private Int16 GetAuswahlValue()
		{
			DataTable dtAuswahl = dataSetWizard.Tables[2];
			// Without a row or column 13 the selection defaults to 1, a new report; the cast
			// throws if the cell is not an Int16.
			if (dtAuswahl != null && dtAuswahl.Columns.Count > 13 && dtAuswahl.Rows.Count > 0)
			{
				return (Int16)dtAuswahl.Rows[0][13];
			}
			return 1;
		}

		/// <summary>
		/// updates the needed values to construct my own protocol
		/// </summary>
		private void UpdateProtocol()
		{
			// Needs the four tables the pages use; otherwise the existing list is left unchanged.
			if (wizardUrepService != null && dataSetWizard != null && dataSetWizard.Tables.Count >= 4)
			{
				var vorlagedatei = GetProtocolTextValue(dataSetWizard.Tables[2], 19);
				AddListProtocolItem(0, vorlagedatei);
				int value = GetProtocolIntValue(dataSetWizard.Tables[2], 4);
				// Column 4 holds a value in hundredths: 1250 is shown as "12,50" and 705 as
				// "7,05"; "D02" pads the remainder to two digits.
				int wholePart = value / 100;
				int hundredths = value % 100;
				AddListProtocolItem(1, wholePart + "," + hundredths.ToString("D02", CultureInfo.InvariantCulture));
				Int16 tValue = GetProtocolShortValue(dataSetWizard.Tables[2], 5);
				// Any value other than 1 is shown as the second choice, including values outside 0
				// and 1.
				AddListProtocolItem(2, tValue == 1 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlSortUp") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlSortDown"));
				tValue = GetProtocolShortValue(dataSetWizard.Tables[2], 1);
				AddListProtocolItem(3, tValue == 1 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJa") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinNein"));
				tValue = GetProtocolShortValue(dataSetWizard.Tables[2], 2);
				AddListProtocolItem(4, tValue == 1 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJa") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinNein"));
				tValue = GetProtocolShortValue(dataSetWizard.Tables[2], 3);
				AddListProtocolItem(5, tValue == 1 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJa") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinNein"));
				tValue = GetProtocolShortValue(dataSetWizard.Tables[2], 6);
				AddListProtocolItem(6, tValue == 1 ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJa") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinNein"));
				var unternehmensname = GetProtocolTextValue(dataSetWizard.Tables[2], 9);
				AddListProtocolItem(7, unternehmensname);
				var anseId = GetProtocolTextValue(dataSetWizard.Tables[2], 10);
				AddListProtocolItem(8, anseId);
				var wirtschPeriodenText = wizardUrepService.GetProtocolPeriods(dataSetWizard);
				AddListProtocolItem(9, wirtschPeriodenText);
			}
		}

		/// <summary>
		/// adds or updates a protocol item
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		private void AddListProtocolItem(int index, string item)
		{
			// Items are addressed by fixed position, so the first call appends entries 0 to 9 in
			// order and later calls overwrite them; calling with a gap would shift later indexes.
			if (index < listProt.Count)
			{
				listProt[index] = item;
			}
			else
			{
				listProt.Add(item);
			}
		}

		/// <summary>
		/// Gets the protocol value for integers
		/// </summary>
		/// <param name="singleTable">The single table.</param>
		/// <param name="index">Column index.</param>
		/// <returns></returns>
		static int GetProtocolIntValue(DataTable singleTable, int index)
		{
			// Without a row or with a column beyond range the value defaults to 1; a cell of
			// another type or DBNull makes the cast throw.
			if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
			{
				return (int)singleTable.Rows[0][index];
			}
			return 1;
		}

		/// <summary>
		/// Gets the protocol value for shorts
		/// </summary>
		/// <param name="singleTable">The single table.</param>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		static Int16 GetProtocolShortValue(DataTable singleTable, int index)
		{
			if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
			{
				return (Int16)singleTable.Rows[0][index];
			}
			return 1;
		}

		/// <summary>
		/// Gets the protocol value for string entries
		/// </summary>
		/// <param name="singleTable">The single table.</param>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		static string GetProtocolTextValue(DataTable singleTable, int index)
		{
			// A DBNull cell makes this cast throw; an empty string is returned only when the row
			// or column is missing.
			if (singleTable.Rows.Count > 0 && index < singleTable.Columns.Count)
			{
				return (string)singleTable.Rows[0][index];
			}
			return "";
		}

		/// <summary>
		/// updates needed loadings if Page 3 for new Ur
		/// </summary>
		private void UpdatePage3Vars()
		{
			if (dataSetWizard == null || dataSetWizard.Tables.Count < 2)
				return;

			wizardUrepService.UpdatePeriods(dataSetWizard);
		}

		#endregion

		#region Wizard Events
		/// <summary>
		/// Wizards the service wizard finished.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void WizardServiceWizardFinished(object sender, EventArgs e)
		{
			string returncode = "";
			string entityName;
			// The return code stays empty unless the page values are saved; an empty code tells
			// the caller that the wizard produced nothing.
			if(wizardUrepService.SetValuesFromWizardPages(dataSetWizard, out entityName))
			{
				if (anseFileService != null)
				{
					// A new report needs no template unpacking and succeeds at once.
					if(GetAuswahlValue() == 1)
					{
						returncode = "1";
					}
					else if(!string.IsNullOrEmpty(entityName))
					{
						IList<IAnseFileData> anseFilesData = anseFileService.ReadFromDb(Assistent.UREP_ANSE, entityName, OfficeFileKennung.UREPVORLAGE);
						if (anseFilesData != null && anseFilesData.Count > 0)
						{
							// Only a zipped template is unpacked into the UReport folder under the
							// output path; any other template file counts as success as it is.
							if (string.Compare(Path.GetExtension(anseFilesData[0].Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
							{
								IList<string> gruppenlist = new List<string>();
								if (UnzipTheFiles(anseFilesData[0].Dateiname, Path.Combine(AusgabePfad, "UReport\\"), gruppenlist))
								{
									returncode = "1";
								}
							}
							else
							{
								returncode = "1";
							}
						}
					}
				}
			}

			State["Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardReturnCode"] = returncode;
		}

		/// <summary>
		/// Wizards the service wizard finishing.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Torderel.Framework.MicroParts.Wizard.WizardCancelSelectionEventArgs"/> instance containing the event data.</param>
		private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e?.CurrentNode == null)
				return;

			if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode2")
			{
				// Finishing on the existing-report page is blocked until page 2 validates.
				e.Cancel = !page2WorkItem.Validate();
			}
		}

		/// <summary>
		/// Service_WizardCanceled
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Torderel.Framework.MicroParts.Wizard.WizardCancelSelectionEventArgs"/> instance containing the event data.</param>
		private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e == null)
				return;

			// Confirming the cancel restores the saved page values; declining keeps the wizard
			// open by cancelling the cancel.
			if (this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076") == MessageResult.Yes)
			{
				// restore saved data and close wizard
				wizardUrepService.SetCancelValueForWizardPages();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Wizards the service step selected.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Torderel.Framework.MicroParts.Wizard.WizardCancelSelectionEventArgs"/> instance containing the event data.</param>
		private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e?.CurrentNode == null)
				return;

			DataTable dataTable;

			string nodekey = e.CurrentNode.Key;
			switch (nodekey)
			{
				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode1":
					// Validation runs only when moving forward from the selection page to the
					// first page of either branch, so going back is never blocked.
					if (
						e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode3" ||
						e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode2"
						)
					{
						e.Cancel = !page1WorkItem.Validate();
					}
					break;

				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode3":
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode4")
					{
						e.Cancel = !page3WorkItem.Validate();
					}
					break;

				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode6":
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode7")
					{
						int checkErrorCode;
						UrepPage6WorkItem _page6WorkItem = page6WorkItem;
						if (dataSetWizard != null && dataSetWizard.Tables.Count > 0)
						{
							dataTable = dataSetWizard.Tables[0];
						}
						else
						{
							dataTable = null;
						}
						checkErrorCode = _page6WorkItem.Validate(dataTable);

						switch (checkErrorCode)
						{
							case 0: // no error
								break;

							case 1: // Wrong characters
								EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00127", AnseBaseWorkItem.GetForbiddenCharsFilename());
								break;

							case 2: // Estimate saving information lost
								// A yes answer to the loss warning clears the code, so the step
								// proceeds despite the warning.
								if (ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00129") == MessageResult.Yes)
								{
									checkErrorCode = 0;
								}
								break;

							default: // unknown error
								EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
								break;
						}

						if (checkErrorCode != 0)
						{
							e.Cancel = true;
						}
					}
					break;
			}

			// The protocol is rebuilt each time page 8 is entered so it reflects the latest
			// choices from earlier pages.
			if (!e.Cancel)
			{
				nodekey = e.NodeToSelect.Key;
				switch (nodekey)
				{
					case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepNode8":
						UpdateProtocol();
						break;
				}
			}
		}

		/// <summary>
		/// Wizards the service help requested.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
		{
		}

		/// <summary>
		/// Reloads the nodes. Is callable from the wizard pages.
		/// </summary>
		public void UpdateNodes()
		{
			InitNodes(false);
		}

		/// <summary>
		/// updates needed widgets after Page 3 accessions via Datenholen
		/// </summary>
		public void UpdateAfterDatenholen()
		{
			UpdatePage3Vars();
		}

		/// <summary>
		/// Asks the message show.
		/// </summary>
		/// <param name="msgid">The msgid.</param>
		/// <returns></returns>
		public int AskMessageShow(string msgid)
		{
			// Maps the dialog result to 1 for yes and 0 for any other answer.
			if (this.ResultMessageShow(msgid) == MessageResult.Yes)
			{
				return 1;
			}
			return 0;
		}

		#endregion
	}
}
