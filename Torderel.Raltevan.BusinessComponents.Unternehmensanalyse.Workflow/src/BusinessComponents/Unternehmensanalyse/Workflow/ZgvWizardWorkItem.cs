using System;
using System.Data;
using System.Globalization;
using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.CC.Interfaces;
using Torderel.Framework.ActionModel;
using Torderel.Framework.MicroParts.Wizard;
using Torderel.Framework.Messages;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvWizardWorkItem"), ActionContext("WorkItem")]
	public class ZgvWizardWorkItem : AnseBaseWorkItem
	{
		private IWizardWorkItem wizardWorkItem;

		private ZgvPage1WorkItem page1WorkItem;

		private ZgvPage2WorkItem page2WorkItem;

		private ZgvPage3WorkItem page3WorkItem;

		private ZgvPage4WorkItem page4WorkItem;

		private ZgvPage5WorkItem page5WorkItem;

		private WizardDummyWorkItem pageDummyWorkItem;

		private DataSet dataSetWizard;

		private DataSet dataSetWizardAtStartup;

		private IWizardZgvService wizardZgvService;

		bool isUploadOk;

		[InjectionConstructor]
		public ZgvWizardWorkItem([ServiceDependency] IWizardZgvService zgvservice)
			: base()
		{
			this.wizardZgvService = zgvservice;
		}

		protected override void Dispose(bool disposing)
		{
			// Handlers are detached before the reference is dropped, so the wizard no longer calls
			// into this disposed object.
			if (disposing && !this.IsDisposed)
			{
				if (this.wizardWorkItem != null)
				{
					this.wizardWorkItem.HelpRequested -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
					this.wizardWorkItem.StepSelected -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
					this.wizardWorkItem.WizardCanceled -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
					this.wizardWorkItem.WizardFinished -= new EventHandler(this.WizardServiceWizardFinished);
					this.wizardWorkItem.WizardFinishing -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
					this.wizardWorkItem.UserButtonClicked -= new EventHandler<WizardCancelSelectionEventArgs>(this.WizardUserButtonClicked);
				}
				page1WorkItem = null;
				page2WorkItem = null;
				page3WorkItem = null;
				page4WorkItem = null;
				page5WorkItem = null;
				pageDummyWorkItem = null;

				this.wizardWorkItem = null;
				if (dataSetWizard != null)
				{
					dataSetWizard.Clear();
					dataSetWizard = null;
				}
				// Only the startup copy is disposed. The live set is just cleared.
				this.dataSetWizardAtStartup?.Dispose();
				this.dataSetWizardAtStartup = null;
				this.wizardZgvService = null;
			}
			base.Dispose(disposing);
		}


		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			this.RunWizard();
		}


		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "ZgvWizardWorkItem: OnTerminated");
			base.OnTerminated();
		}


		private void RunWizard()
		{
			Tracer.Information(TraceCategories.Default, "ZgvWizardWorkItem: RunWizard");
			// This flag is true when the wizard was started; false leads to Terminate below.
			// InitWizard returns true on success, so the naming is inverted.
			bool errorOccurred = false;
			this.wizardWorkItem = this.WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
			if (this.wizardWorkItem != null)
			{
				errorOccurred = InitWizard();

				if (errorOccurred && this.wizardZgvService != null)
				{
					// The flag is reset so that a null data set from the service also terminates
					// the work item.
					errorOccurred = false;
					this.wizardZgvService.InitValues();
					this.dataSetWizard = this.wizardZgvService.GetValuesForWizardPages();
					if (this.dataSetWizard != null)
					{
						errorOccurred = true;
						// A copy is taken before any page gets the live data set.
						// CheckRelevantDataChanged compares against it on cancel.
						this.dataSetWizardAtStartup = this.dataSetWizard.Copy();

						// Pages must exist and be run before InitNodes, which reads each page's
						// SmartPartPage.
						this.page1WorkItem = this.WorkItemManager.GetWorkItem<ZgvPage1WorkItem>(this);
						this.page1WorkItem.Run();
						this.page2WorkItem = this.WorkItemManager.GetWorkItem<ZgvPage2WorkItem>(this);
						this.page2WorkItem.DataSetValues = this.dataSetWizard;
						this.page2WorkItem.Run();
						this.page3WorkItem = this.WorkItemManager.GetWorkItem<ZgvPage3WorkItem>(this);
						this.page3WorkItem.DataSetVariables = this.dataSetWizard;
						this.page3WorkItem.Run();
						this.page4WorkItem = this.WorkItemManager.GetWorkItem<ZgvPage4WorkItem>(this);
						this.page4WorkItem.DataSetValues = this.dataSetWizard;
						this.page4WorkItem.Run();
						this.page5WorkItem = this.WorkItemManager.GetWorkItem<ZgvPage5WorkItem>(this);
						this.page5WorkItem.DataSetValues = this.dataSetWizard;
						this.page5WorkItem.Run();
						this.pageDummyWorkItem = this.WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
						this.pageDummyWorkItem.Run();

						InitNodes();


						SwitchWizardHelp(this.Services.Get<IHelpManager>(), "anse7075.htm");
						this.wizardWorkItem.RunWizard();
					}
				}
			}
			if (!errorOccurred)
			{
				Terminate();
			}
		}


		private bool InitWizard()
		{
			bool bRet = true;
			try
			{
				this.wizardWorkItem.Mode = WizardMode.WizardPage;
				this.wizardWorkItem.ShowEndPage = false;
				this.wizardWorkItem.ShowHelpButton = true;
				this.wizardWorkItem.ShowInTaskbar = false;
				this.wizardWorkItem.ShowStartPage = true;
				this.wizardWorkItem.UserButtonVisible = true;
				this.wizardWorkItem.UserButtonEnabled = true;
				this.wizardWorkItem.UserButtonText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.WizardUserBtnProdukt", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
				this.wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
				this.wizardWorkItem.InfoTextHeight = 40;
				
				this.wizardWorkItem.HelpRequested += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceHelpRequested);
				this.wizardWorkItem.StepSelected += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceStepSelected);
				this.wizardWorkItem.WizardCanceled += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardCanceled);
				this.wizardWorkItem.WizardFinished += new EventHandler(this.WizardServiceWizardFinished);
				this.wizardWorkItem.WizardFinishing += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardServiceWizardFinishing);
				this.wizardWorkItem.UserButtonClicked += new EventHandler<WizardCancelSelectionEventArgs>(this.WizardUserButtonClicked);
			}
			catch (Exception)
			{
				bRet = false;
			}
			return bRet;
		}


		private void InitNodes()
		{
			this.wizardWorkItem.ClearNodes();

 
 			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode1", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeAllgemein", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), this.page1WorkItem.SmartPartPage, "egal", WizardNodeState.Selectable, null);
			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode2", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeUnternehmensdaten", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), this.page2WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoUnternehmensdaten", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Selectable, null);
			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode3", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), this.page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Selectable, null);
			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode4", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeErsteller", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), this.page4WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoErsteller", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Selectable, null);
			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode5", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeDatenansicht", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), this.page5WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoDatenansicht", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), WizardNodeState.Selectable, null);

			// The hidden trailing node has no visible step.
			this.wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode", "Dummy", this.pageDummyWorkItem.SmartPartPage, "Dummy", WizardNodeState.Hidden, null);

		}

		private void UpdatePage3Vars()
		{
			// With no tables the service is not called.
			if (dataSetWizard == null || dataSetWizard.Tables.Count < 1)
			{
				return;
			}
			wizardZgvService.UpdatePeriods(dataSetWizard);
		}

		private string GetVerbundRatingName()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
			{
				DataTable allgTable = dataSetWizard.Tables[2];	// Tabelle Basisinformationen
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					// Column 1 of the base table must hold an Int16. Other types make the cast
					// throw.
					int verbundNr = (Int16)allgTable.Rows[0][1];
					if (verbundNr >= 1 && verbundNr <= 5)
					{
						switch (verbundNr)
						{
							case 1:
								{
									return ("PRIRETRO-Rating");
								}
							case 2:
								{
									return ("TALMEREN-Rating");
								}
							case 3:
								{
									return ("ELRATOR-Rating");
								}
							case 4:
								{
									return ("Selnoro-Rating");
								}
							case 5:
								{
									return ("TORRAREX-Südwest-Rating");
								}
						}
					}

				}
			}
			return ("");
		}
		private string GetVerbundName()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
			{
				DataTable allgTable = dataSetWizard.Tables[2];	// Tabelle Basisinformationen
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					int verbundNr = (Int16)allgTable.Rows[0][1];
					if (verbundNr >= 1 && verbundNr <= 5)
					{
						switch (verbundNr)
						{
							case 1:
								{
									return ("PRIRETRO");
								}
							case 2:
								{
									return ("TALMEREN");
								}
							case 3:
								{
									return ("ELRATOR");
								}
							case 4:
								{
									return ("SELNORO");
								}
							case 5:
								{
									return ("TORRAREX");
								}
						}
					}

				}
			}
			return ("");
		}


		private string GetVerbundMitgliedsNr()
		{

			if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
			{
				DataTable allgTable = dataSetWizard.Tables[2];	// Tabelle Basisinformationen
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					// The member number comes back as null when the column holds DBNull or a
					// non-string.
					return (allgTable.Rows[0][DbTabelConstants.MdtZgvColNames[1]] as string);
				}
			}

			return ("");
		}
		private int GetVerbundRpcId()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
			{
				DataTable allgTable = dataSetWizard.Tables[2];	// Tabelle Basisinformationen
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					int verbundNr = (Int16)allgTable.Rows[0][1];
					if (verbundNr >= 1 && verbundNr <= 5)
					{
						// The rating id is 1000000 plus the group number 1..5, so
						// 1000001..1000005. Any other group number gives -1, and the finishing
						// handler then refuses to upload.
						return ((1000000 + verbundNr));
					}
				}
			}

			return (-1);
		}
		private string GetHighestMonthYearTo()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 0)
			{
				DataTable zeitraumTable = dataSetWizard.Tables[0];	// Tabelle Zeitraum
				if ((zeitraumTable != null) && (zeitraumTable.Rows.Count > 0))
				{
					foreach (DataRow row in zeitraumTable.Rows)
					{
						if (row != null && (Int32)row[0] == 1)
						{
							Int32 dateInt = (Int32)row[3];
							// The value is read as yyyyMMdd. For example, 20231231 gives month 12
							// and year 2023, so the result is "122023". Month is padded to two
							// digits and year to four.
							return ((((dateInt / 100) % 100).ToString("D02") + (dateInt / 10000).ToString("D04")));
        				}
					}
				}
			}
			return ("");
		}

		private bool GetDatesFromTo(out int dateFrom, out int dateTo)
		{
			dateFrom = 0;
			dateTo = 0;
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 0)
			{
				DataTable zeitraumTable = dataSetWizard.Tables[0];	// Tabelle Zeitraum
				if ((zeitraumTable != null) && (zeitraumTable.Rows.Count > 0))
				{
					Int32 dateToCurrent = 0;
					foreach (DataRow row in zeitraumTable.Rows)
					{
						// Only rows whose first column is 1 count. dateFrom is overwritten by
						// every matching row, so it ends up holding the last one's start. dateTo
						// is taken only from the first matching row, through the counter below.
						if (row != null && (Int32)row[0] == 1)
						{
							dateFrom = (Int32)row[2];
							if (dateToCurrent == 0)
								dateTo = (Int32)row[3];
	
							dateToCurrent++;
						}
					}
					// Both dates must be positive. With no matching row, or a zero date, the
					// caller gets false.
					if (dateFrom > 0 && dateTo > 0)
						return (true);
				}
			}
			return (false);
		}
		private string GetXmlFilename()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 1)
			{
				DataTable allgTable = dataSetWizard.Tables[1];
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					// Column 8 of table 1 holds the export file name. It is also required when
					// stepping to page 5.
					string xmlName = allgTable.Rows[0][8] as string;
					if (!string.IsNullOrEmpty(xmlName))
					{
						return (xmlName);
					}
				}
			}
			return ("");
		}

		private string GetVersionFibuBeraterMdt(out int beraternr, out int mdtnr)
		{
			beraternr = 0;
			mdtnr = 0;

			string fibuBeraterMdtVersion = this.wizardZgvService.GetFibuBeraterMdtVersion();

			if (!string.IsNullOrEmpty(fibuBeraterMdtVersion))
			{
				string[] fibuBeraterMdt = fibuBeraterMdtVersion.Split('|');
				// The service value must be "advisor|client|version", with exactly three parts.
				// The two numbers must parse and be greater than zero, and the version must be
				// non-empty. For example, "12|345|v" yields 12, 345 and "v". Any other shape
				// leaves both outs at 0 and returns "".
				if (fibuBeraterMdt.Length == 3)
				{
					int iBeraternr;
					int iMdtnr;
					if (int.TryParse(fibuBeraterMdt[0], out iBeraternr) && int.TryParse(fibuBeraterMdt[1], out iMdtnr) && (iBeraternr > 0) && (iMdtnr > 0))
					{
						if (!string.IsNullOrEmpty(fibuBeraterMdt[2]))
						{
							beraternr = iBeraternr;
							mdtnr = iMdtnr;
							return (fibuBeraterMdt[2]);
						}
					}
				}

			}

			return ("");
		}

		private bool UploadXbrlToRz(string rzData)
		{
			IAnseRzKommService sendeService = this.Services.Get<IAnseRzKommService>();
			IPlugInManager plugInManager = this.Services.Get<IPlugInManager>();
			int rzRetValue = -1;
			string rzErrorText = null;
			if (sendeService != null && plugInManager != null)
			{
				// The manager is a service registered in Services, also when it came from the
				// plug-in loaded below, so it is left to the services and not disposed here.
				ICCManager rzManager = this.Services.Get<ICCManager>();
				try
				{

					// When no communication manager is registered, the UI-less plug-in is loaded
					// and activated, and the lookup is repeated.
					if (rzManager == null)
					{
						plugInManager.LoadPlugIn("Torderel.CC.WithoutUI");
						plugInManager.ActivatePlugIns();
						rzManager = this.Services.Get<ICCManager>();
					}

					if (rzManager != null)
					{
						rzRetValue = sendeService.SendRzRequest(rzManager, rzData);
					}
				}
				catch (Exception rzEx)
				{
					rzErrorText = rzEx.Message;
					rzRetValue = -1;
				}

			}
			// Only -1 counts as failure. Any other return code is shown in the success message.
			if (rzRetValue != -1)
			{
				object[] messageparam = { rzRetValue };
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.01104", messageparam); // AnseMessageNumbers.RZ_Upload_OK
				return (true);
			}
			if (rzErrorText == null)
			{
				// A null message is replaced by an empty one, so the failure message always gets a
				// parameter.
				rzErrorText = string.Empty;
			}
			object[] messageparamErr = { rzErrorText };
			this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.01105", messageparamErr); // AnseMessageNumbers.RZ_Upload_NOK
			return (false);
		}


		//
		// Xml-File Danach Daten des letztens Uploads speichern
		//
		private void SaveSendeDaten()
		{
			int dateFrom, dateTo;
			if (GetDatesFromTo(out dateFrom, out dateTo))
			{
				string verbundName = GetVerbundName();
				string verbundMitglieds = GetVerbundMitgliedsNr();
				string xmlName = GetXmlFilename();
				// Group name, member number and file name must all be present. Otherwise the
				// internal error message is shown instead of a save.
				if (!string.IsNullOrEmpty(verbundName) && !string.IsNullOrEmpty(verbundMitglieds) && !string.IsNullOrEmpty(xmlName))
				{
					if (!this.wizardZgvService.SaveSendeDaten(dateFrom, dateTo, xmlName, verbundName, verbundMitglieds))
					{
						this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00156");		// ANSE_DB_WRITE_ERROR
					}
					return;
				}
			}
			this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100"); // AnseMessageNumbers.WIZARD_STD_INTERNAL_ERROR

		}

		private void SaveDlgDbdaten()
		{
			if (wizardZgvService != null && !this.wizardZgvService.SaveDlgDbDaten(dataSetWizard))
			{
				object[] messageparam = { "Unknown Error" };
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00019",messageparam); // AnseMessageNumbers.WIZARD_DLGDB_UPDATE;			
			}

		}

		//
		// Wertvergleich momentaner Zgv-Datensatz gegen bei Wizardstart eingelesenem Zgv-Datensatz
		//
		private bool CheckRelevantDataChanged()
		{
			bool bRet = false;
			// Both sets must have the same number of tables, at least four. Otherwise no change is
			// reported.
			if (dataSetWizard != null && dataSetWizard.Tables.Count >= 4 && 
				dataSetWizardAtStartup != null && dataSetWizardAtStartup.Tables.Count == dataSetWizard.Tables.Count)
			{
				// Only row 0 of table 2 (member number and group) and, for advisor data, columns
				// 1..4 of table 3 row 0 are compared. Other edits do not trigger the save
				// question.
				DataRow sysDataAct = dataSetWizard.Tables[2].Rows[0];
				DataRow sysDataUrsprung = dataSetWizardAtStartup.Tables[2].Rows[0];
				if (HasTextChangedInColField(sysDataAct[DbTabelConstants.MdtZgvColNames[1]] as string, sysDataUrsprung[DbTabelConstants.MdtZgvColNames[1]] as string))
				{
					return true;
				}
				else if ((Int16)sysDataAct[DbTabelConstants.MdtZgvColNames[2]] != (Int16)sysDataUrsprung[DbTabelConstants.MdtZgvColNames[2]])
				{
					return true;
				}

				if (GetRadioSelectKanzleiDaten() == (int)KanzleiDatenSelect.BetreuerDaten)
				{
					sysDataAct = dataSetWizard.Tables[3].Rows[0];
					sysDataUrsprung = dataSetWizardAtStartup.Tables[3].Rows[0];
					for (int i = 1; i < 5; i++)
					{
						if (HasTextChangedInColField((sysDataAct[i] as string), (sysDataUrsprung[i] as string)))
						{
							return (true);
						}
					}
				}

			}
			return (bRet);
		}

		private int GetRadioSelectKanzleiDaten()
		{
			int bRet = (int) KanzleiDatenSelect.DatenHolen;
			// This reads table 1 without checking the data set for null. When column 9 is absent
			// the default DatenHolen is used.
			DataTable sendeTable = dataSetWizard.Tables[1];
			if (sendeTable?.Rows != null && sendeTable.Rows.Count > 0 && sendeTable.Columns.Count > 9)
			{
				bRet = (Int32)sendeTable.Rows[0][9];
			}
			return (bRet);
		}

		private bool KanzleiPlzNotEmptyActAndAtStartup()
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 3 && dataSetWizard.Tables[3] != null && dataSetWizard.Tables[3].Rows.Count > 0 && dataSetWizardAtStartup != null && dataSetWizardAtStartup.Tables.Count > 3 && dataSetWizardAtStartup.Tables[3] != null && dataSetWizardAtStartup.Tables[3].Rows.Count > 0)
			{
				DataRow sysDataAct = dataSetWizard.Tables[3].Rows[0];
				DataRow sysDataUrsprung = dataSetWizardAtStartup.Tables[3].Rows[0];
				if (sysDataAct != null && sysDataUrsprung != null)
				{
					string actPlz = sysDataAct[DbTabelConstants.MdtAllgZgvColNames[4]] as string;
					string originPlz = sysDataUrsprung[DbTabelConstants.MdtAllgZgvColNames[4]] as string;
					if (!string.IsNullOrEmpty(actPlz) && !string.IsNullOrEmpty(originPlz))
					{
						return (true);
					}
				}

			}
			return (false);
		}

		// Eventhandler

		private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
		{
			// The flag is reset on every finishing attempt. This keeps a previous successful
			// upload from causing SaveSendeDaten after a later failed one.
			isUploadOk = false;
			int iSendError = this.wizardZgvService.CheckXmlOnError();
			// Any nonzero check result cancels finishing, so the wizard stays open and nothing is
			// uploaded.
			if (iSendError != 0)
			{
				e.Cancel = true;
				switch (iSendError)
				{
					case 228:		// SendeErrState.WRONG_SMALLEUR
						{
							this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00149");	// ANSE_ERROR_CHECK_KLEINESTEUR
							break;
						}
					case 336:		// SendeErrState.WRONG_CF_SMALLEUR
						{
							this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00155");	// ANSE_ERROR_CHECKCF_KLEINESTEUR
							break;
						}
					default:
						{
							this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100"); // AnseMessageNumbers.WIZARD_STD_INTERNAL_ERROR
							break;
						}
				}
			}
			else if (!e.Cancel)
			{
				// XBRL-Daten das Http-Request an RZ-Server schicken
				int beraternr, mdtnr;
				string verbundName = GetVerbundRatingName();
				int verbundRpcId = GetVerbundRpcId();
				// The value is MMyyyy taken from the first period row flagged 1. An empty string
				// stops the upload below.
				string highestMonthYearTo = GetHighestMonthYearTo();
				string xmlName = GetXmlFilename();
				string rzData;
				string fibuBeraterMdtVersion = GetVersionFibuBeraterMdt(out beraternr, out mdtnr);

				if(!string.IsNullOrEmpty(verbundName) &&
							(verbundRpcId > 0) &&
							!string.IsNullOrEmpty(highestMonthYearTo) &&
							!string.IsNullOrEmpty(xmlName) &&
							!string.IsNullOrEmpty(fibuBeraterMdtVersion))
				{
					// Order id is "JA" + MMyyyy + the rating id padded to eight digits + "T". For
					// example, 122023 and 1000003 give "JA12202301000003T".
					string rpcId = "JA" + highestMonthYearTo + verbundRpcId.ToString("D08") + "T";
					// Invariant culture keeps the advisor and client numbers free of locale group
					// separators in the XML. Year takes the text after the first two characters of
					// MMyyyy, so "122023" gives "2023".
					rzData = string.Format(CultureInfo.InvariantCulture,
							"<AnseRzData><Header><Title>{0}</Title><Berater>{1}</Berater><Mandant>{2}</Mandant><Version>{3}</Version></Header>" +
							"<AnseRzOrder><OrderName>JA{4}</OrderName>" +
							"<Year>{5}</Year>" +
							"<AnseRzOrderData><Rpc>000{6}</Rpc>" +
							"<File>{7}</File><Binary>1</Binary></AnseRzOrderData></AnseRzOrder></AnseRzData>",
							verbundName, beraternr, mdtnr, fibuBeraterMdtVersion,
							highestMonthYearTo, highestMonthYearTo.Substring(2), rpcId, xmlName);
				    
					isUploadOk = UploadXbrlToRz(rzData);
				}
				else
				{
					this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100"); // AnseMessageNumbers.WIZARD_STD_INTERNAL_ERROR

				}
			}
		}

		private void WizardServiceWizardFinished(object sender, EventArgs e)
		{
			// Send data are stored only after a successful upload. Dialogue data are stored in any
			// case.
			if (isUploadOk)
			{
				SaveSendeDaten();
			}
			SaveDlgDbdaten();
		}

		private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e == null)
			{
				return;
			}
			bool isPage4ValidationError = false;

			// The first answer is whether to leave the wizard. Anything but Yes cancels the cancel
			// and keeps the wizard open.
			MessageResult result = this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076");	// ANSE_QUEST_SAVE_ON_CANCEL_WIZARD
			if (result == MessageResult.Yes)
			{
				// When nothing relevant changed, Yes simply closes without saving.
				if (CheckRelevantDataChanged())
				{
					MessageResult resultDS083 = this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00098");		// ANSE_QUEST_SAVE_ON_DATACHANGE
					if (resultDS083 == MessageResult.Yes)
					{
						if (GetRadioSelectKanzleiDaten() == (int)KanzleiDatenSelect.BetreuerDaten)
						{
							if (KanzleiPlzNotEmptyActAndAtStartup())
							{
								// The page 4 check runs only when advisor data are selected and
								// the postal code was set both at startup and now. A failed check
								// blocks saving and keeps the wizard open.
								if (page4WorkItem.Validate(true) > 0)
								{
									this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00164");	// ANSE_KANZLEI_ABBRUCH_ERROR
									isPage4ValidationError = true;
								}
							}
						}
						if (!isPage4ValidationError)
						{
							SaveDlgDbdaten();
						}
					}
				}
				// Closing proceeds unless the page 4 check failed. In that case the code falls
				// through to set Cancel.
				if (!isPage4ValidationError)
				{
					return;
				}
			}
			e.Cancel = true;
		}

		private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e == null || e.CurrentNode == null || e.NodeToSelect == null)
				return;
			switch (e.CurrentNode.Key)
			{
				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode2":
					// Validation runs only when moving forward to the next page. Going back or
					// jumping elsewhere is not checked.
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode3" && this.page2WorkItem.Validate() > 0)
					{
						e.Cancel = true;
					}
					break;
				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode3":
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode4")
					{
						e.Cancel = !this.page3WorkItem.Validate();
					}
					break;
				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode4":
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZgvNode5")
					{
						if (this.page4WorkItem.Validate(false) > 0)
						{
							e.Cancel = true;
							return;
						}
						string fileErrorName;
						// A negative result or a missing value in column 7 or 8 blocks the step to
						// page 5. A positive result only shows a warning naming the file, and
						// navigation continues.
						int loadHtmlOk = this.wizardZgvService.CreateHtmlFile(dataSetWizard, out fileErrorName);
						if ((loadHtmlOk != 0) || (string.IsNullOrEmpty(dataSetWizard.Tables[1].Rows[0][7] as string)) || (string.IsNullOrEmpty(dataSetWizard.Tables[1].Rows[0][8] as string)))
						{
							if ((loadHtmlOk < 0) || (string.IsNullOrEmpty(dataSetWizard.Tables[1].Rows[0][7] as string)) || (string.IsNullOrEmpty(dataSetWizard.Tables[1].Rows[0][8] as string)))
							{
								this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00101"); // AnseMessageNumbers.WIZARD_STD_DATENABHOLFEHLER
								e.Cancel = true;
								return;
							}
							else
							{
								if (String.IsNullOrWhiteSpace(fileErrorName))
									fileErrorName = "";
								object[] messageparam = { fileErrorName };
								this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00125", messageparam); // AnseMessageNumbers.WIZARD_CREATEHTML_ERROR

							}
						}
					}
					break;
			}
		}

		private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
		{

		}

		void WizardUserButtonClicked(object sender, EventArgs e)
		{
			if (dataSetWizard != null && dataSetWizard.Tables.Count > 2)
			{
				DataTable allgTable = dataSetWizard.Tables[2];	// Tabelle Basisinformationen
				if ((allgTable != null) && (allgTable.Rows.Count > 0))
				{
					int verbundNr = (Int16)allgTable.Rows[0][1];
					if (verbundNr >= 1 && verbundNr <= 5)
					{
						string fileName = "";
						switch (verbundNr)
						{
							case 1:
								{
									fileName = "PRIRETRO_PRODUKTBESCHREIBUNG.PDF";
									break;
								}
							case 2:
								{
									fileName = "TALMEREN_PRODUKTBESCHREIBUNG.PDF";
									break;
								}
							case 3:
								{
									fileName = "ELRATOR_PRODUKTBESCHREIBUNG.PDF";
									break;
								}
							case 4:
								{
									fileName = "SELNORO_PRODUKTBESCHREIBUNG.PDF";
									break;
								}
							case 5:
								{
									fileName = "TORRAREX_PRODUKTBESCHREIBUNG.PDF";
									break;
								}
						}
						ActionParameter param = null;
						try
						{
							// The parameter is removed in finally even when the action is missing
							// or throws, so no stale parameter stays registered.
							param = this.ActionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.ZgvProduktBtnClick",null, null, fileName);
							var objAction = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.ZgvProduktBtnClick");
							if (objAction == null)
							{
								return;
							}
							objAction.Execute();
						}
						finally
						{
							if (param != null)
							{
								this.ActionManager.RemoveActionParameter(param);
							}
						}

					}
					else
					{
						// Group numbers outside 1..5 have no product description.
						this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00154"); // AnseMessageNumbers.ZGV_FILENAME_ERROR
					}
				}
			}
		}

		public void UpdateAfterDatenholen()
		{
			this.UpdatePage3Vars();
		}

		public void UpdateKanzleiDaten()
		{
			if (dataSetWizard == null || dataSetWizard.Tables.Count < 1)
			{
				return;
			}
			this.wizardZgvService.UpdateKanzleiDaten(dataSetWizard);
		}

	}
}
