namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.IO;

	using Torderel.Framework.ActionModel;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.Messages;
	using Torderel.Framework.MicroParts.Wizard;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.PresentationModel.Help;
	using Torderel.Framework.ServiceModel;
	using Torderel.Framework.Services;
	using Torderel.Framework.WorkItemModel;
	using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
	using Torderel.Raltevan.Kernel;

	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolWizardWorkItem")]
	[ActionContext("WorkItem")]
	public class SimToolWizardWorkItem : ZipHelperBaseWorkItem
	{
		#region Fields

		private IWizardWorkItem wizardWorkItem;
		private SimToolPage1WorkItem page1WorkItem;
		private SimToolPage2WorkItem page2WorkItem;
		private SimToolPage3WorkItem page3WorkItem;
		private WizardDummyWorkItem pageDummyWorkItem;
		private WizardNode page1Node;
		private DataSet dataSetWizard;
		private IAnseFileService anseFileService;
		private IWizardSimToolService wizardSimToolService;
		private string ausgabepfad = "";
		private string ansetemppfad = "";

		#endregion

		#region Construction/Destruction

		[InjectionConstructor]
		public SimToolWizardWorkItem([ServiceDependency] IWizardSimToolService simtoolservice, [ServiceDependency] IAnseFileService fileService)
		{
			anseFileService = fileService;
			wizardSimToolService = simtoolservice;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!IsDisposed)
				{
					if (wizardWorkItem != null)
					{
						wizardWorkItem.HelpRequested -= WizardServiceHelpRequested;
						wizardWorkItem.StepSelected -= WizardServiceStepSelected;
						wizardWorkItem.WizardCanceled -= WizardServiceWizardCanceled;
						wizardWorkItem.WizardFinished -= WizardServiceWizardFinished;
						wizardWorkItem.WizardFinishing -= WizardServiceWizardFinishing;
					}

					if (dataSetWizard != null)
					{
						dataSetWizard.Clear();
						dataSetWizard = null;
					}

					page1Node = null;
					anseFileService = null;
					wizardSimToolService = null;

					wizardWorkItem = null;
					page1WorkItem = null;
					page2WorkItem = null;
					page3WorkItem = null;
					pageDummyWorkItem = null;
				}
				base.Dispose(disposing);
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Resolved once and cached without the trailing backslash. Later code adds its own
		/// separator through Path.Combine.
		/// </summary>
		private string AusgabePfad
		{
			get
			{
				if (string.IsNullOrEmpty(ausgabepfad))
				{
					var raltevanPath = anseFileService.GetRaltevanPath((int)RaltevanPath.ArchiveRoot);
					ausgabepfad = raltevanPath.TrimEnd('\\');
				}

				return ausgabepfad;
			}
		}

		private string AnseTempPfad
		{
			get
			{
				if (string.IsNullOrEmpty(ansetemppfad))
				{
					var sRaltevanPath = anseFileService.GetRaltevanPath((int)RaltevanPath.ArchiveTemp);
					ansetemppfad = sRaltevanPath.TrimEnd('\\');
				}

				return ansetemppfad;
			}
		}


		#endregion

		#region Private

		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunWizard();
		}

		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "SimToolWizardWorkItem: OnTerminated");
			base.OnTerminated();
		}

		private void RunWizard()
		{
			Tracer.Information(TraceCategories.Default, "SimToolWizardWorkItem: RunWizard");
			var success = false;
			wizardWorkItem = WorkItemManager.GetWorkItem<IWizardWorkItem>(this);
			if (wizardWorkItem != null)
			{
				success = InitWizard();
				if (success && (anseFileService != null) && (wizardSimToolService != null))
				{
					// Reset so that a null data set from the service terminates the wizard.
					success = false;
					//remove all from database
					anseFileService.DeleteAllEntries(Assistent.Simulationstool);
					anseFileService.InitDirectories(Assistent.Simulationstool, 0); //Verzeichnisse initialisieren

					var allFilesWithPath = anseFileService.PrepareAssistentenBrowsing(Assistent.Simulationstool, true);

					wizardSimToolService.InitValues();

					var loadedDataSet = wizardSimToolService.GetValuesForWizardPages(allFilesWithPath);
					if (loadedDataSet != null)
					{
						success = true;
						dataSetWizard = loadedDataSet;

						page1WorkItem = WorkItemManager.GetWorkItem<SimToolPage1WorkItem>(this);
						// Page 1 gets only table 2, while pages 2 and 3 share the whole data set
						// and see each other's changes.
						page1WorkItem.DataTableVariables = loadedDataSet.Tables[2]; //Page 1
						page1WorkItem.Run();

						page2WorkItem = WorkItemManager.GetWorkItem<SimToolPage2WorkItem>(this);
						page2WorkItem.DataSetVariables = dataSetWizard;
						page2WorkItem.Run();

						page3WorkItem = WorkItemManager.GetWorkItem<SimToolPage3WorkItem>(this);
						page3WorkItem.DataSetVariables = dataSetWizard;
						page3WorkItem.Run();

						pageDummyWorkItem = WorkItemManager.GetWorkItem<WizardDummyWorkItem>(this);
						pageDummyWorkItem.Run();

						// Each page must have run before this call, because the nodes use their
						// SmartPartPage instances.
						InitNodes(true);

						AnseBaseWorkItem.SwitchWizardHelp(Services.Get<IHelpManager>(), "anse7084.htm");
						wizardWorkItem.RunWizard();
					}
				}
			}

			if (!success)
			{
				// Any failure in setup, including missing services, ends this work item, so no
				// half-built wizard is left open.
				Terminate();
			}
		}

		private bool InitWizard()
		{
			var isInit = true;

			try
			{
				wizardWorkItem.Mode = WizardMode.Linear;
				wizardWorkItem.ShowEndPage = false;
				wizardWorkItem.ShowHelpButton = true;
				wizardWorkItem.ShowInTaskbar = false;
				wizardWorkItem.ShowStartPage = true;
				wizardWorkItem.UserButtonVisible = false;
				wizardWorkItem.UserButtonText = "";
				wizardWorkItem.UserButtonEnabled = false;
				wizardWorkItem.Title = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizardCaption", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
				wizardWorkItem.InfoTextHeight = 40;

				wizardWorkItem.HelpRequested += WizardServiceHelpRequested;
				wizardWorkItem.StepSelected += WizardServiceStepSelected;
				wizardWorkItem.WizardCanceled += WizardServiceWizardCanceled;
				wizardWorkItem.WizardFinished += WizardServiceWizardFinished;
				wizardWorkItem.WizardFinishing += WizardServiceWizardFinishing;
			}
			catch (Exception)
			{
				isInit = false;
			}

			return isInit;
		}

		/// <summary>
		/// The steps follow the comparison type. Type 1 shows the year page, type 2 the report
		/// page, and type 3 shows both, report before year. The hidden dummy nodes fill the path so
		/// that types 1 and 2 line up with type 3. The final dummy comes last for every type.
		/// </summary>
		private void InitNodes(bool isInitialize)
		{
			wizardWorkItem.ClearNodes();
			//Steps add (first step)
			page1Node = wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode1", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeAuswahl", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page1WorkItem.SmartPartPage, "egal");
			var iAusw = GetAuswahlValue();
			if (iAusw == 1)
			{
				wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode1", "Dummy1", pageDummyWorkItem.SmartPartPage, "Dummy1", WizardNodeState.Invisible);
				wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode3", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
			}
			else
			{
				if (iAusw == 2)
				{
					wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode1", "Dummy1", pageDummyWorkItem.SmartPartPage, "Dummy1", WizardNodeState.Invisible);
				}
				wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode2", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page2WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolInfoExistingReport", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
				if (iAusw == 3)
				{
					wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode3", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), page3WorkItem.SmartPartPage, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SimToolInfoYearChoose", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));
				}
			}

			wizardWorkItem.AddNode("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DummyNode2", "Dummy2", pageDummyWorkItem.SmartPartPage, "Dummy2", WizardNodeState.Invisible);
			// The first build happens before RunWizard, so the tree is only refreshed on later
			// rebuilds.
			if (!isInitialize)
			{
				wizardWorkItem.UpdateTree(page1Node);
			}
		}

		private void UpdatePage3Vars()
		{
			// UpdatePeriods needs at least tables 0 and 1, so with fewer tables nothing is done.
			if ((dataSetWizard == null) || (dataSetWizard.Tables.Count < 2))
			{
				return;
			}

			wizardSimToolService.UpdatePeriods(dataSetWizard);
		}

		/// <summary>
		/// Reads the comparison type from table 2. When that table is missing, has no rows or has
		/// fewer than two columns, 1 is the default.
		/// </summary>
		private int GetAuswahlValue()
		{
			if ((dataSetWizard != null) && (dataSetWizard.Tables.Count > 2))
			{
				var dtTemp = dataSetWizard.Tables[2]; //Page 1
				if ((dtTemp?.Rows != null) && (dtTemp.Columns.Count > 1) && (dtTemp.Rows.Count > 0))
				{
					return (int)dtTemp.Rows[0][0];
				}
			}
			return 1;
		}

		#endregion

		#region Event-Handler

		private void WizardServiceWizardFinishing(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e?.CurrentNode == null)
			{
				return;
			}

			// user wants to finish
			if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode2")
			{
				// Finishing from a page is allowed only when that page validates. A false result
				// keeps the wizard open.
				e.Cancel = !page2WorkItem.Validate();
				return;
			}

			if (e.CurrentNode.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode3")
			{
				e.Cancel = !page3WorkItem.Validate();
			}
		}

		/// <summary>
		/// Writes the return code "OfficeVariante;Referenzposition" to State. "1;-1" means the
		/// service gave no path, and an empty string means failure or no single match. On a failure
		/// the key is still written, so any earlier value is overwritten.
		/// </summary>
		private void WizardServiceWizardFinished(object sender, EventArgs e)
		{
			var strRes = "";

			if ((wizardSimToolService != null) && wizardSimToolService.SetValuesFromWizardPages(dataSetWizard, out var strPath) && (anseFileService != null))
			{
				if (!string.IsNullOrEmpty(strPath))
				{
					var files = anseFileService.ReadFromDb(Assistent.Simulationstool, strPath, OfficeFileKennung.SimTool, 0); //aktuelle rausholen
					// Only one exact match counts. No match or several matches leave the result
					// empty.
					if ((files != null) && (files.Count == 1))
					{
						strRes = files[0].OfficeVariante + ";" + files[0].Referenzposition;
						if (string.Compare(Path.GetExtension(files[0].Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
						{
							//wenn erweiterte Vergleiche mit zip -> auf jeden Fall erst mal in die lesbaren Files umwandeln
							IList<string> dumpList = new List<string>();
							if (UnzipTheFiles(files[0].Dateiname, Path.Combine(AusgabePfad, "Simulation\\"), dumpList)) //allgemeiner Dateiname (anstatt Worddatei) und Common-Datenbank
							{
								// Only type 3 (comparison) turns the unpacked older .xls into
								// .xlsm. A failed conversion clears the result that was already
								// built.
								if (GetAuswahlValue() == 3) //zweite erfolgreiche Simulation (Vergleich)
								{
									var defaultName = Path.GetFileNameWithoutExtension(files[0].Dateiname);
									var subPath = @"Simulation\";
									// The prefix check ignores case, using the current culture. A
									// matching path reads from the presentation folder and not the
									// simulation folder.
									if (!string.IsNullOrEmpty(strPath) && strPath.StartsWith("S001_", true, CultureInfo.CurrentCulture))
									{
										subPath = @"Praesentationen\";
									}

									var quellDateien = new[] { Path.Combine(AusgabePfad, subPath, defaultName + ".xls") };
									var strMeldung = "";
									var ret = AnseBaseWorkItem.DoOfficeConversion(quellDateien, AnseTempPfad, false, ref strMeldung, false);
									if (ret != 0)
									{
										strRes = "";
										OfficeConverterErrorMsg(ret, strMeldung);
									}
									else
									{
										// The .xls entry is removed only after a successful
										// conversion. The new .xlsm is then registered in the same
										// folder.
										anseFileService.DeleteSingleEntry(Path.Combine(AusgabePfad, subPath, defaultName + ".xls")); //hier noch löschen, weil es nur leichter kopiert werden kann
										anseFileService.AktualisiereCrefo(Path.Combine(AusgabePfad, subPath), defaultName + ".xlsm");
									}
								}
							}
						}
					}
				}
				else
				{
					strRes = "1;-1";
				}
			}

			State["Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizardReturnCode"] = strRes;
		}

		private void WizardServiceWizardCanceled(object sender, WizardCancelSelectionEventArgs e)
		{
			if (e == null)
			{
				return;
			}

			var strRes = ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00076");
			var res = (strRes == MessageResult.Yes);
			if (res)
			{
				// Leaving confirms that all database entries for this wizard are thrown away.
				// Declining the prompt cancels the cancel, so the wizard stays open.
				anseFileService?.DeleteAllEntries(Assistent.Simulationstool);
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void WizardServiceStepSelected(object sender, WizardCancelSelectionEventArgs e)
		{
			if ((e?.CurrentNode == null) || (e.NodeToSelect == null))
			{
				return;
			}

			var sKey = e.CurrentNode.Key;
			switch (sKey)
			{
				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode1":
					// Going forward from page 1 needs page 1 to pass. The right report table is
					// chosen only on the way to page 2.
					if ((e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode2") || (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode3"))
					{
						e.Cancel = !page1WorkItem.Validate();
						if (!e.Cancel && (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode2"))
						{
							page2WorkItem.SetRightDataTable();
						}
					}
					break;

				case "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode2":
					// Only forward moves are checked. Going back from any page is always allowed.
					if (e.NodeToSelect.Key == "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolNode3")
					{
						e.Cancel = !page2WorkItem.Validate();
					}
					break;
			}
		}

		private void WizardServiceHelpRequested(object sender, WizardCancelSelectionEventArgs e)
		{
		}
		#endregion

		public void UpdateNodes()
		{
			InitNodes(false);
		}

		public void UpdateAfterDatenholen()
		{
			UpdatePage3Vars();
		}
	}
}
