namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.IO;
	using System.Text;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.ObjectBuilder;
	using Torderel.Framework.ServiceModel;
	using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;
	using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
	using Torderel.Raltevan.Kernel;
	using Torderel.Framework.WorkItemModel;
	using Torderel.Framework.ActionModel;
	using Torderel.Framework.EventModel;
	using Torderel.Framework.PresentationModel.SmartParts;
	using Torderel.Framework.PresentationModel.Workspaces;

	/// <summary>Ablaufsteuerung der Ergebnissicht Stark-Schwach-Analyse</summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DrsLightCallWorkItem")]
	[ActionContext("WorkItem")]
	public class DrsLightCallWorkItem : ZipHelperBaseWorkItem
	{
		/// <summary>The workspace.</summary>
		private IWorkspace workspace;

		/// <summary>Dialoginstanz anzeigen</summary>
		private ISmartPart drsLightCallDlgSmartPart;

		/// <summary>serviceLayer</summary>
		private IWizardStarkSchwachService wizardStarkSchwachService;

		/// <summary>serviceLayer</summary>
		private IAnseFileService anseFileService;

		/// <summary>Datensource</summary>
		private DataSet drslightCallDatasource;

		/// <summary>List mit je Job die JobAuswertungsNummer und die Fallnummer; wird zum lesen und schreiben verwendet</summary>
		private IList<int> listStartParams;

		/// <summary>Fallpfad</summary>
		private string ausgabepfad;

		/// <summary>gerade bearbeitete Fallnummer</summary>
		private int theFallnumber;

		/// <summary>gerade bearbeitete ZmsdId (Sichtweise-Service)</summary>
		private int theZmsdId;

		/// <summary>Kennung neu=1/transformieren=2/vorhandenemitpruefen=3</summary>
		private int newOrexisting = 1;

		/// <summary>die alte Sichtweise</summary>
		private short sichtweiseTransformOld = 1;

		/// <summary>DrsLightCallWorkItem Konstruktor</summary>
		/// <param name="drslightservice">manageTabService Dependency Injection</param>
		/// <param name="fileService">fileService Dependency Injection</param>
		[InjectionConstructor]
		public DrsLightCallWorkItem([ServiceDependency] IWizardStarkSchwachService drslightservice,
		                            [ServiceDependency] IAnseFileService fileService)
		{
			wizardStarkSchwachService = drslightservice;
			anseFileService = fileService;
		}

		/// <summary>Dispose</summary>
		/// <param name="disposing">dispose</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				// UI-Komponenten freigeben
				if (drslightCallDatasource != null)
				{
					drslightCallDatasource.Clear();
					drslightCallDatasource = null;
				}

				// Services freigeben - NICHT mit base.DisposeStoredData()
				wizardStarkSchwachService = null;
				anseFileService = null;
				drsLightCallDlgSmartPart = null;
			}

			//// Basisimplementierung in jedem Fall aufrufen
			base.Dispose(disposing);
		}

		/// <summary>Gets the path Ausgabepfad.</summary>
		private string AusgabePfad
		{
			get
			{
				if (string.IsNullOrEmpty(ausgabepfad))
				{
					var path = anseFileService.GetRaltevanPath(5);
					this.ausgabepfad = path.TrimEnd('\\');
				}

				return this.ausgabepfad;
			}
		}

		/// <summary>This method is called after WorkItem has been currently started. Override this method to initialize your WorkItem after startup.</summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			this.RunCallStarkSchwachDlg();
		}

		/// <summary>This method is called before the WorkItem terminates currently and returns to the previous WorkItem ( <see cref="WorkItem.Parent"/> ). All child WorkItems are already terminated. You should clean-up all added components from the own container. After this method the container will be disposed</summary>
		protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "StdReportDlgWorkItem: OnTerminated");
			base.OnTerminated();
		}

		/// <summary>Run Stark Schwach Dialog</summary>
		private void RunCallStarkSchwachDlg()
		{
			Tracer.Information(TraceCategories.Default, "DrsLightCallWorkItem: DrsLightCallView");
			workspace = CreateSdiWorkspace();
			if (workspace == null)
			{
				return;
			}

			int jobausnummer = -1;
			int fallnummer = -1;
			this.newOrexisting = (Int32)FromAssiKennung.NewAssi;
			// The state entry is expected to hold exactly two values, job evaluation number first
			// and case number second; any other shape leaves both at -1, and the check below then
			// terminates the work item.
			this.listStartParams = this.State["Torderel.Raltevan.ApplicationComponents.Anse.StarkSchwachWizardReturnCode"] as IList<int>;
			if (listStartParams != null && listStartParams.Count == 2)
			{
				jobausnummer = listStartParams[0];
				fallnummer = listStartParams[1];
			}

			//// Zusatzprüfung
			if (jobausnummer <= 0 || fallnummer <= 0 || fallnummer > 999)
			{
				Terminate();
				return;
			}

			theZmsdId = jobausnummer;
			theFallnumber = fallnummer;
			Sichtweisen sichtweise;
			//// lese drs Sichtweise in DB (wird in TransferStarkSchwachWorkItem eingetragen)
			short sichtTrans = wizardStarkSchwachService.GetSichtweiseFromDb(fallnummer, jobausnummer);
			//// nur gültige Sichtweiseangaben sind zugelassen
			if (sichtTrans <= -2 || sichtTrans > (short)Sichtweisen.Erweitert)
			{
				Terminate();
				return;
			}

			//// Vorbelegung Rückgabe ist Abbruch
			if (listStartParams != null)
			{
				listStartParams.Clear();
				listStartParams.Add((Int32)ReturnValue.AssiAbbruch);
			}

			//// falls transformieren nicht möglich -> Situation Erzeugen vorhandene Sichtweise
			if (sichtTrans == -1)
			{
				// The transfer area is cleared and recreated before browsing, so the count checked
				// below reflects only the current archive lookup.
				anseFileService.DeleteAllEntries(Assistent.Transfer, fallnummer);
				anseFileService.InitDirectories(Assistent.Transfer, fallnummer);
				var tempData = anseFileService.PrepareAssistentenBrowsing(
					 Assistent.Transfer, true, fallnummer);
				if (tempData != null && tempData.Count == 1)
				{
					//// hier gibt es alte Daten
					sichtweiseTransformOld = GetOldDataIfExists(fallnummer);
					// -1 means no readable Sichtweise was found in the old archive, so the
					// leftover transfer entries are discarded and a new run starts with Mittel.
					if (sichtweiseTransformOld != -1)
					{
						this.newOrexisting = (Int32)FromAssiKennung.ResumeAssi;
						sichtweise = GetSichtweiseFromValue(sichtweiseTransformOld);
					}
					else
					{
						this.newOrexisting = (Int32)FromAssiKennung.NewAssi;
						sichtweise = Sichtweisen.Mittel;
						anseFileService.DeleteAllEntries(Assistent.Transfer, fallnummer);
					}
				}
				else
				{
					newOrexisting = (Int32)FromAssiKennung.NewAssi;
					sichtweise = Sichtweisen.Mittel;
				}
			}
			else
			{
				sichtweise = GetSichtweiseFromValue(sichtTrans);
				this.newOrexisting = (Int32)FromAssiKennung.ModifyAssi;
			}

			// The using block disposes the DataSet at its end, but the field still refers to it,
			// and its first table is handed on to the smart part through State and read again in
			// OkAction.
			using (drslightCallDatasource = new DataSet())
			{
				drslightCallDatasource.Locale = CultureInfo.CurrentCulture;
				DataTable values = drslightCallDatasource.Tables.Add("Values");
				{
					values.Columns.Add("Col_1", typeof(Int32));
					values.Columns.Add("Col_2", typeof(Int32));
					values.Columns.Add("Col_3", typeof(Int32));

					System.Data.DataRow dr = values.NewRow();
					{
						// Column order is the contract with the dialog: Col_1 holds the
						// Sichtweise, Col_2 the new, resume or modify flag, and Col_3 is always 0.
						dr[0] = (int)sichtweise;
						dr[1] = this.newOrexisting;
						dr[2] = 0;
						values.Rows.Add(dr);
					}
				}
			}

			this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.StarkSchwachCallSettings"] = drslightCallDatasource.Tables[0];
			drsLightCallDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightCallSmartPart",
				"Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DrsLightCallSmartPart",
				this);

			// This must run before Show so that closing the workspace or the smart part also ends
			// this work item.
			RegisterTerminatingResponsibleItems(workspace, drsLightCallDlgSmartPart);
			workspace.Show(drsLightCallDlgSmartPart);
		}

		/// <summary>ok action, wird im presenter ausgeführt</summary>
		[ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightCallDlgOk")]
		public void OkAction()
		{
			// OkAction can be triggered while no dialog data exists, for example when startup
			// terminated early; it then returns without writing anything.
			if (drslightCallDatasource == null
				|| drslightCallDatasource.Tables.Count == 0
				|| drslightCallDatasource.Tables[0]?.Rows == null
				|| drslightCallDatasource.Tables[0].Rows.Count == 0)
			{
				return;
			}

			//// lese Auswertungsnummer, setze fallnummer
			ActionParameter actPar = this.ActionManager.GetActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.DrsLightCallDlgOk");
			IList<int> returnParamList = actPar?.Data as IList<int>;

			if (returnParamList != null && wizardStarkSchwachService != null)
			{
				returnParamList.Clear();
				//// gibt es für dieses Aufrufen transformierte Daten einlesen./Transformieren
				bool isSuccessfullyDone = true;
				// Only the resume case converts old archive data; for new and modify cases
				// isSuccessfullyDone stays true and the chosen Sichtweise is written directly.
				if (newOrexisting == (Int32)FromAssiKennung.ResumeAssi)
				{
					try
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						// Example: case 12 with output path C:\X gives C:\X\F012\Rating\Dokumente,
						// the folder GetOldDataIfExists unpacked into.
						string srcDir = Path.Combine(AusgabePfad, "F" + theFallnumber.ToString("D03"), "Rating\\", "Dokumente");
						isSuccessfullyDone = wizardStarkSchwachService.TransformAccessToMsSql(theFallnumber, theZmsdId, sichtweiseTransformOld, srcDir);
						// Deleting must come after the transform, since the transform still relies
						// on the stored entries and their paths.
						anseFileService?.DeleteAllEntries(Assistent.Transfer, theFallnumber);  //// Vorher muss transformiert werden wegen 90 Datensatz mit vorhandenen Paths
					}
					finally
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
					EasyMessageShow(isSuccessfullyDone ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00506"
						: "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00507");
				}

				//// wenn neu anlegen oder transformieren erfolgreich, dann drs Sichtweise in DB eintragen
				if (isSuccessfullyDone)
				{
					// The dialog writes the chosen Sichtweise back into column 0 of the shared
					// row, which is why that row is read here instead of the preset value.
					int selSichtweise = (int)drslightCallDatasource.Tables[0].Rows[0][0];
					if (wizardStarkSchwachService.WriteSichtweiseToDb(theFallnumber, theZmsdId, (short)selSichtweise))
					{
						returnParamList.Add((Int32)ReturnValue.AssiFinish);

						// The start parameter list is set to finish only after a successful
						// database write, so any failure leaves it at the abort preset.
						if (listStartParams != null)
						{
							this.listStartParams.Clear();
							listStartParams.Add((Int32)ReturnValue.AssiFinish);
						}
					}
					else
					{
						EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00508");
					}
				}
			}
		}

		/// <summary>drssichtweiseValue from Int to enum </summary>
		/// <param name="sichtweiseValue">drs Sichtweiseint from Wizard</param>
		/// <returns>drssichtweise enum</returns>
		private static Sichtweisen GetSichtweiseFromValue(short sichtweiseValue)
		{
			// Unknown values fall back to Mittel, the same value used for a new run.
			switch (sichtweiseValue)
			{
				case 0: return Sichtweisen.Kompakt;
				case 1: return Sichtweisen.Mittel;
				case 2: return Sichtweisen.Erweitert;
				default: return Sichtweisen.Mittel; // alles andere: Sichtweise soll mittel sein
			}
		}

		/// <summary>Liest die alte Sichtweise aus einem vorhandenen Archiv des Falls</summary>
		private short GetOldDataIfExists(int actFallnummer)
		{
			short alteSichtweise = -1;

			// Conversion is tried only when exactly one archive entry exists and its name ends in
			// .zip, checked without regard to case.
			IList<IAnseFileData> anseFileList = anseFileService?.ReadFromDb(
				Assistent.Transfer, "SSRating.zip", OfficeFileKennung.StarkSchwachZip, actFallnummer);

			////// man kann versuchen zu entpacken
			if (anseFileList != null && anseFileList.Count == 1)
			{
				var ext = Path.GetExtension(anseFileList[0].Dateiname);
				if (string.Compare(ext, ".zip", StringComparison.OrdinalIgnoreCase) == 0)
				{
					IList<string> indexFiles = new List<string>();
					if (UnzipTheFiles(anseFileList[0].Dateiname, Path.Combine(AusgabePfad, "F" + actFallnummer.ToString("D03"), "Rating\\"), indexFiles))
					{
						string path = Path.Combine(Path.Combine(AusgabePfad, "F" + actFallnummer.ToString("D03"), "Rating\\", "Dokumente"), "fall.ini");
						if (File.Exists(path))
						{
							string[] fileContent = File.ReadAllLines(path, Encoding.Default);
							foreach (string line in fileContent)
							{
								if (!string.IsNullOrEmpty(line))
								{
									// Only the single digit directly after "Sichtweise=" (11
									// characters) is read, e.g. "Sichtweise=2" gives 2. If several
									// lines match, the last valid one wins.
									int indx = line.IndexOf("Sichtweise=", 0, StringComparison.OrdinalIgnoreCase);
									if (indx != -1
									   &&
										line.Length > (indx + 11)
									   &&
										short.TryParse(line.Substring(indx + 11, 1), out short helpValue)
									   &&
										helpValue >= 0
									   &&
										helpValue <= (short)Sichtweisen.Erweitert
									  )
									{
										alteSichtweise = helpValue;
									}
								}
							}
						}
					}
				}
			}

			return alteSichtweise;
		}
	}
}
