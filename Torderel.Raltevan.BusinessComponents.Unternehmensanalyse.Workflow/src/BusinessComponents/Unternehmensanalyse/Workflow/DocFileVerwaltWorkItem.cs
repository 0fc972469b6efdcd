using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Services.Interface;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Runs one step of document handling per start, chosen by the kind and status encoded in the
	/// shared state entry. Status 1 prepares, 2 loads, 3 stores back, 4 cleans up, with deviations
	/// per assistant.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DocFileVerwaltWorkItem")]
	[ActionContext("WorkItem")]
	public class DocFileVerwaltWorkItem : ZipHelperBaseWorkItem
	{

		private IAnseFileService anseFileService = null;

		/// <summary>
		/// Minimum length of the flow parameter, covering the two-digit assistant kind plus the
		/// one-digit status.
		/// </summary>
		private const int PositionTrennerAblaufParam = 3;
		private string ausgabepfad = "";
		private string ansetemppfad = "";



		[InjectionConstructor]
		public DocFileVerwaltWorkItem([ServiceDependency] IAnseFileService theAnseFileService)
		{
			anseFileService = theAnseFileService;
		}



		/// <summary>
		/// Referenz auf den Dateiservice freigeben.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				anseFileService = null;
			}

			base.Dispose(disposing);
		}



		/// <summary>
		/// führt Aktion nach Beginn des WorkItems aus
		/// </summary>
		protected override void OnRunStarted()
		{
			base.OnRunStarted();
			RunDocsVerwalt();
		}



		protected override void OnTerminated()
		{
			Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DocFileVerwaltWorkItem: OnTerminated");
			base.OnTerminated();
		}



		private void RunDocsVerwalt()
		{
			Torderel.Framework.Diagnostics.Tracer.Information(TraceCategories.Default, "DocFileVerwaltWorkItem: RunDocsVerwalt");
			// Input and output share this state key; each branch overwrites it with its result
			// code for the caller to read back.
			var ablaufParam = this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] as string;
			if (string.IsNullOrEmpty(ablaufParam) || ablaufParam.Length < PositionTrennerAblaufParam)
				return;
			// The flow parameter is positional: characters 0-1 are the assistant kind and
			// character 2 the flow status; e.g. "023..." selects kind 2, status 3. Anything
			// shorter than three characters or non-numeric there is ignored silently.
			if (!int.TryParse(ablaufParam.Substring(0, 2), out var intAssistentenart) || !int.TryParse(ablaufParam.Substring(2, 1), out var intAblaufstatus))
				return;
			var assistentenart = (Assistent)intAssistentenart;
			switch (assistentenart)
			{
				case Assistent.PowerPoint:
					this.DoAblaufPowerPoint(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.Simulationstool:
					DoAblaufSimulationstool(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.WertenachweisBP:
				case Assistent.BranchenabgleichAnwender:
				case Assistent.BranchenabgleichSchulung:
				case Assistent.BranchenabgleichDWG:
				case Assistent.BranchenreportAnwender:
					DoAblaufBerichte(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.Kundenkontakte:
					DoAblaufExcel(assistentenart, intAblaufstatus);
					break;
				case Assistent.StaerkenSchwaechen:
					DoAblaufStarkSchwach(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.DocsVerwalt:
					DoAblaufBeschreibung(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.DataImport:
					DoAblaufImportError(assistentenart, intAblaufstatus, ablaufParam);
					break;
				case Assistent.FallLoeschen:
					DoAblaufFallDeleteDocsDelete(assistentenart, intAblaufstatus, ablaufParam);
					break;
			}
		}



		/// <summary>
		/// Resolved once from the file service and cached without a trailing separator, so
		/// Path.Combine calls build paths consistently.
		/// </summary>
		private string AusgabePfad
		{
			get
			{
				if (string.IsNullOrEmpty(ausgabepfad))
				{
					string ausgabePfad = this.anseFileService.GetRaltevanPath(5);
					this.ausgabepfad = ausgabePfad.TrimEnd(Path.DirectorySeparatorChar);
				}
				return ausgabepfad;
			}
		}



		/// <summary>
		/// Same lazy caching as AusgabePfad, for the temp folder used as conversion target.
		/// </summary>
		private string AnseTempPfad
		{
			get
			{
				if (string.IsNullOrEmpty(ansetemppfad))
				{
					string ausgabePfad = this.anseFileService.GetRaltevanPath(3);
					this.ansetemppfad = ausgabePfad.TrimEnd(Path.DirectorySeparatorChar);
				}
				return ansetemppfad;
			}
		}



		/// <summary>
		/// Dokumentenverwaltung für die Powerpointelemente:Basisdateien, Präsentation, Report und den Assistent7
		/// </summary>
		/// <param name="assistentenart">ENUM Assistent</param>
		[SuppressMessage("Maintainability", "MA0051:Method is too long", Justification = "Reviewed.")]
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void DoAblaufPowerPoint(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			// Result reported back through the state: "0" ok, "-1" nothing usable was unpacked in
			// step 2, "1" a conversion failed.
			string retvalue = "0";
			switch (ablaufstatus)
			{
				case 1:
					ReadFilesAtBeginFromDb(assistentenart);
					break;
				case 2:
					retvalue = "-1";
					// Character 4 holds the requested Office variant and the file description
					// starts at index 6, hence the minimum length of 7.
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 6 &&
						int.TryParse(ablaufparam.Substring(4, 1), out var officeVariante))
					{
						string fileInfos = this.GetFileInfos(ablaufparam, false, 2);
						var listPptNew = this.anseFileService.ReadFromDb(Assistent.PowerPoint, fileInfos, OfficeFileKennung.Praesentation, 0);
						if (listPptNew != null && listPptNew.Count > 0)
						{
							foreach (IAnseFileData dataPptNew in listPptNew)
							{
								if (String.Compare(Path.GetExtension(dataPptNew.Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
								{
									var list = new List<string>();

									if (!this.UnzipTheFiles(dataPptNew.Dateiname, Path.Combine(this.AusgabePfad, "Praesentationen\\"), list))
										continue;

									retvalue = "0";
									// Only archives stored as legacy format (variant 0) are
									// converted, and only when the caller asks for variant 2.
									if (dataPptNew.OfficeVariante == 0 && officeVariante == 2)
									{

										foreach (string file in list)
										{
											// Files whose name ends in "x" (e.g. .pptx, .xlsx) are
											// already in the new format and are skipped.
											if (!file.EndsWith("X", true, CultureInfo.CurrentCulture))
											{
												var extension = Path.GetExtension(file);
												bool isPpt = !string.IsNullOrEmpty(extension) && string.Compare(extension, ".ppt", StringComparison.OrdinalIgnoreCase) == 0;
												var convertFiles = new[] { Path.Combine(this.AusgabePfad, "Praesentationen\\", file) };
												string generalMessage = "";
												int retvalConvert = DoOfficeConversion(convertFiles, this.AnseTempPfad, false, ref generalMessage, isPpt);
												if (retvalConvert != 0)
												{
													// Result 20000 from the converter is passed over
													// without setting the error result or showing a
													// message.
													if (retvalConvert == 20000)
														continue;
													retvalue = "1";
													this.OfficeConverterErrorMsg(retvalConvert, generalMessage);
													continue;
												}
												// The legacy original is removed only after a
												// successful conversion, so a failed one leaves it
												// in place.
												this.anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, "Praesentationen\\", file));
											}
										}
									}

								}
							}
						}
					}
					break;
				case 3:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 8)
					{
						// Step 3 layout: char 4 zip flag, chars 6 up to the next ";" the case
						// number, the rest the presentation file name; e.g. "013;1;12;Deck.pptx"
						// gives case 12.
						int indexTrenner = ablaufparam.IndexOf(";", 6, StringComparison.CurrentCulture);
						if (indexTrenner != -1 && int.TryParse(ablaufparam.Substring(4, 1), out int isPowerpointZippped) &&
							int.TryParse(ablaufparam.Substring(6, indexTrenner - 6), out int fallnr))
						{
							string singlefilename = ablaufparam.Substring(indexTrenner + 1);
							string singleFileInfos = Path.Combine(this.AusgabePfad, "Praesentationen\\", singlefilename);
							if (File.Exists(singleFileInfos))
							{
								FileInfo fileInfo = new FileInfo(singleFileInfos);
								// Timestamps are stored as integers: date yyyymmdd and time hhmm,
								// e.g. 2023-04-05 14:07 gives 20230405 and 1407.
								int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
								int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
								var files = new List<string>();
								files.Add(singleFileInfos);
								var wertenachweisFilename = this.AddExcelFiles(singleFileInfos, files);
								var simFilename = GetSimFilename(singleFileInfos);
								// Warns about workbooks still open in Excel before they are
								// zipped, so the user can close them first.
								this.CheckOpenExcelFiles(wertenachweisFilename, simFilename);

								if (ZipTheFiles(Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip"), Path.Combine(this.AusgabePfad, "Praesentationen\\"), files))
								{
									// The loose files go only after the zip succeeded; a failed
									// zip keeps everything on disk.
									foreach (string removefilename in files)
									{
										this.anseFileService.DeleteSingleEntry(removefilename);
									}
									// A case number of -1 additionally removes any earlier stored
									// presentation under the same zip name.
									if (fallnr == -1)
									{
										this.anseFileService.DeleteOverridePowerPointByNewName(Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip");
									}

									string fileInfos = "0;0;" + (int)OfficeFileKennung.Praesentation + ";" + fallnr + ";" + isPowerpointZippped + ";" + datum + ";" + uhrzeit + ";zip;" + Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip?";
									int retvalue2 = 0;
									// retvalue2 receives an identifier from the write; if none
									// positive comes back, the given case number is used so the
									// simulation is stored against the same case.
									if (this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, OfficeFileKennung.Praesentation, "", 0, out retvalue2, true) && retvalue2 <= 0 && fallnr > 0)
									{
										retvalue2 = fallnr;
									}

									if (!string.IsNullOrEmpty(simFilename) && File.Exists(simFilename))
									{
										fileInfo = new FileInfo(simFilename);
										datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
										uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
										// .xlsm simulations are stored unzipped with variant 1;
										// the legacy zipped .xls record is then deleted so only
										// one version remains, but only when the case number was
										// reused.
										if (simFilename.EndsWith("M", true, CultureInfo.CurrentCulture))
										{
											fileInfos = "0;0;" + (int)OfficeFileKennung.Simulation + ";" + retvalue2 + ";1;" + datum + ";" + uhrzeit + ";xlsm;" + Path.GetFileName(simFilename) + "?";
											this.anseFileService.WriteSingleFileToDb(Assistent.Simulationstool, fileInfos, OfficeFileKennung.Simulation, "", 0, true);
											this.anseFileService.DeleteSingleEntry(simFilename);
											if (retvalue2 == fallnr)
											{
												fileInfos = "0;0;" + (int)OfficeFileKennung.Simulation + ";" + retvalue2 + ";0;" + datum + ";" + uhrzeit + ";xls;" + Path.GetFileNameWithoutExtension(simFilename)+ ".zip";
												this.anseFileService.DeleteSingleFile(fileInfos, true);
											}
										}
										else
										{
											// Legacy .xls simulations are zipped alone and stored
											// as variant 0; the temporary zip is removed after
											// writing.
											files.Clear();
											files.Add(simFilename);
											if (ZipTheFiles(Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(simFilename) + ".zip"), Path.Combine(this.AusgabePfad, "Praesentationen\\"), files))
											{
												this.anseFileService.DeleteSingleEntry(simFilename);
												fileInfos = "0;0;" + (int)OfficeFileKennung.Simulation + ";" + retvalue2 + ";0;" + datum + ";" + uhrzeit + ";xls;" + Path.GetFileNameWithoutExtension(simFilename) + ".zip?";
												this.anseFileService.WriteSingleFileToDb(Assistent.Simulationstool, fileInfos, OfficeFileKennung.Simulation, "", 0, true);
												this.anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(simFilename) + ".zip"));
											}
										}
									}
									// The presentation zip is only a transport file and is removed
									// once written to the database.
									this.anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip"));
								}
							}
						}
					}
					break;
				case 4:
					ThingsTodoAtTheEnd(assistentenart, 0);
					break;

			}
			// Status 1, 3 and 4 always report "0" here, whatever happened.
			this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = retvalue;
		}



		/// <summary>
		/// Lists workbooks that the file service reports as locked and shows one message naming
		/// them; nothing is shown when none are locked.
		/// </summary>
		private void CheckOpenExcelFiles(string wertenachweisFilename, string simFilename)
		{
			if (anseFileService is null)
			{
				return;
			}

			string wertNachweisName = "";
			string simFileName = "";

			if (!string.IsNullOrEmpty(wertenachweisFilename) && anseFileService.IsFileLocked(new FileInfo(wertenachweisFilename)) != 0)
			{
				wertNachweisName = Path.GetFileName(wertenachweisFilename);
			}

			if (!string.IsNullOrEmpty(simFilename) && anseFileService.IsFileLocked(new FileInfo(simFilename)) != 0)
			{
				simFileName = Path.GetFileName(simFilename);
			}

			string openFiles = "";

			if (!string.IsNullOrEmpty(wertNachweisName))
			{
				openFiles += " - " + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinWertenachweis", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData") + ": " + wertNachweisName + "\n";
			}

			if (!string.IsNullOrEmpty(simFileName))
			{
				openFiles += " - " + GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteSim", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData") + ": " + simFileName + "\n";
			}

			if (!string.IsNullOrEmpty(openFiles))
			{
				object[] parameters = { openFiles };
				EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00485", parameters, "");
			}
		}



		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		[SuppressMessage("Maintainability", "MA0051:Method is too long", Justification = "Reviewed.")]
		private void DoAblaufSimulationstool(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			switch (ablaufstatus)
			{
				case 1:
					ReadFilesAtBeginFromDb(assistentenart);
					break;
				case 2:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 6 && int.TryParse(ablaufparam.Substring(4, 1), out int officeVariante))
					{
						string fileInfos = this.GetFileInfos(ablaufparam, false, 2);
						// A file name starting with "S001" marks a simulation belonging to a
						// presentation and selects its subfolder and identifier.
						var office = this.GetSimulationSubDirInformation(fileInfos, out var subDir);


						var list = this.anseFileService.ReadFromDb(assistentenart, fileInfos, office, 0);
						if (list != null && list.Count > 0 && list[0].OfficeVariante == 0)
						{
							//ggf. muss ich konvertieren
							if (this.UnzipTheFiles(list[0].Dateiname, Path.Combine(this.AusgabePfad, subDir)))
							{
								if (officeVariante == 2)
								{
									string tempfilename = Path.GetFileNameWithoutExtension(list[0].Dateiname);
									string generalMessage = "";
									var convertFiles = new[] { Path.Combine(this.AusgabePfad, subDir, tempfilename + ".xls") };
									var retval = DoOfficeConversion(convertFiles, this.AnseTempPfad, false, ref generalMessage, false);
									if (retval != 0)
									{
										this.OfficeConverterErrorMsg(retval, generalMessage);
										// A failed conversion stops this step and keeps the legacy
										// .xls, so the Crefo update below is skipped.
										return;
									}

									this.anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, subDir, tempfilename + ".xls"));
									this.anseFileService.AktualisiereCrefo(Path.Combine(this.AusgabePfad, subDir), tempfilename + ".xlsm");
								}
							}
						}
					}
					break;
				case 3:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 4)
					{
						// Step 3 layout: from char 4 up to the next ";" the zip flag, the
						// remainder the workbook name.
						int indexTrenner = ablaufparam.IndexOf(";", 4, StringComparison.CurrentCulture);
						if (indexTrenner != -1 && int.TryParse(ablaufparam.Substring(4, indexTrenner - 4), out var isSimulationZippped))
						{
							string singlefilename = ablaufparam.Substring(indexTrenner + 1);
							var office = this.GetSimulationSubDirInformation(singlefilename, out var subDir);
							string singleFileInfos = Path.Combine(this.AusgabePfad, subDir, singlefilename);
							if (File.Exists(singleFileInfos))
							{
								FileInfo fileInfo = new FileInfo(singleFileInfos);
								int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
								int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;

								var files = new List<string>();
								files.Add(singleFileInfos);
								// .xls is stored zipped with variant 0; .xlsm is stored plain with
								// variant 1 and the older zipped .xls record is removed.
								if (singlefilename.EndsWith("xls", true, CultureInfo.CurrentCulture))
								{
									if (ZipTheFiles(Path.Combine(this.AusgabePfad, subDir, Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip"), Path.Combine(this.AusgabePfad, subDir), files))
									{
										string fileInfos = "0;0;" + (int)office + ";" + isSimulationZippped + ";0;" + datum + ";" + uhrzeit + ";xls;" + Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip?";
										this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, office, "", 0, true);
									}
								}
								else if (singlefilename.EndsWith("xlsm", true, CultureInfo.CurrentCulture))
								{
									string fileInfos = "0;0;" + (int)office + ";" + isSimulationZippped + ";1;" + datum + ";" + uhrzeit + ";xlsm;" + singlefilename + "?";
									this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, office, "", 0, true);
									fileInfos = "0;0;" + (int)office + ";" + isSimulationZippped + ";0;" + datum + ";" + uhrzeit + ";xls;" + Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip";
									this.anseFileService.DeleteSingleFile(fileInfos, true);
								}
								// The working copy is always removed at the end of step 3, also
								// when the zip failed.
								this.anseFileService.DeleteSingleEntry(singleFileInfos);
							}

						}
					}
					break;
				case 4:
					ThingsTodoAtTheEnd(assistentenart, 0);
					break;


			}
		}



		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		[SuppressMessage("Maintainability", "MA0051:Method is too long", Justification = "Reviewed.")]
		private void DoAblaufBerichte(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			switch (ablaufstatus)
			{
				case 1:
					// The user report combines two sources, so both are loaded and later both
					// cleaned up.
					if (assistentenart == Assistent.BranchenreportAnwender)
					{
						ReadFilesAtBeginFromDb(Assistent.BranchenabgleichAnwender);
						ReadFilesAtBeginFromDb(Assistent.BranchenabgleichDWG);
					}
					else
					{
						ReadFilesAtBeginFromDb(assistentenart);
					}
					break;
				case 2:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 4)
					{
						int dokTyp = 0;
						int indexTrenner = ablaufparam.IndexOf(";", 4, StringComparison.CurrentCulture);
						if (indexTrenner != -1)
						{
							// Length works out as indexTrenner - 4, the digits between index 4 and
							// the separator, e.g. "022;3;x" yields "3".
							if (int.TryParse(ablaufparam.Substring(4, indexTrenner - PositionTrennerAblaufParam - 1), out int newTyp))
							{
								dokTyp = newTyp;
							}
						}
						string fileInfos = indexTrenner == -1 ? this.GetFileInfos(ablaufparam, false) : this.GetFileInfos(ablaufparam, false, 2);
						var list = this.anseFileService.ReadFromDb(assistentenart, fileInfos, GetSpecificAnwKontext(assistentenart), 0);
						if (list != null && list.Count > 0)
						{
							if (String.Compare(Path.GetExtension(list[0].Dateiname), ".zip", StringComparison.OrdinalIgnoreCase) == 0)
							{
								//es wird ein Bericht, WertenachweisBP oder DWG angeschaut
								//das muss erst konvertiert werden wenn nötig
								var unzippedFiles = new List<string>();
								if (this.UnzipTheFiles(list[0].Dateiname, Path.Combine(this.AusgabePfad, this.GetBerichtSubDir(assistentenart)), unzippedFiles))
								{
									// Only a legacy document with a positive document type is
									// converted; a missing type or a new format stays as unpacked.
									if (dokTyp <= 0 || unzippedFiles.Count <= 0 || unzippedFiles[0].EndsWith("X", true, CultureInfo.CurrentCulture))
										return;
									//es ist wenn es kein doch x ist, wird es auch ins db geschrieben.
									this.BertConvertOfficeAndUpdateDb(assistentenart, unzippedFiles[0]);
								}
							}
							else
							{
								// Unzipped files are converted only for the DWG template context.
								if (dokTyp <= 0 || list[0].Dateiname.EndsWith("X", true, CultureInfo.CurrentCulture) || GetSpecificAnwKontext(assistentenart) != OfficeFileKennung.BranchenabgleichDWG)
									return;
								//es ist wenn es kein doch x ist, wird es auch ins db geschrieben.
								this.BertConvertOfficeAndUpdateDb(assistentenart, list[0].Dateiname);
							}
						}
					}
					break;
				case 3:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 4)
					{
						string onlyfilename = this.GetFileInfos(ablaufparam, false);
						string singleFileInfos = Path.Combine(this.AusgabePfad, this.GetBerichtSubDir(assistentenart), onlyfilename);
						if (File.Exists(singleFileInfos))
						{
							FileInfo fileInfo = new FileInfo(singleFileInfos);
							int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
							int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
							// Documents ending in "x" are stored directly with variant 1; legacy
							// ones are zipped first and stored with variant 0.
							if (singleFileInfos.EndsWith("X", true, CultureInfo.CurrentCulture))
							{
								var fileInfos = $"0;0;{(int)GetSpecificAnwKontext(assistentenart)};-1;1;{datum};{uhrzeit};docx;{Path.GetFileName(singleFileInfos)}?";
								this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, GetSpecificAnwKontext(assistentenart), "", 0, true);
							}
							else
							{
								var files = new List<string>();
								files.Add(singleFileInfos);
								if (ZipTheFiles(Path.Combine(this.AusgabePfad, this.GetBerichtSubDir(assistentenart), Path.GetFileNameWithoutExtension(singleFileInfos) + ".zip"), Path.Combine(this.AusgabePfad, this.GetBerichtSubDir(assistentenart)), files))
								{
									foreach (string removefilename in files)
									{
										this.anseFileService.DeleteSingleEntry(removefilename);
									}

									var fileInfos = $"0;0;{(int)GetSpecificAnwKontext(assistentenart)};-1;0;{datum};{uhrzeit};doc;{Path.GetFileNameWithoutExtension(singleFileInfos)}.zip?";
									this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, GetSpecificAnwKontext(assistentenart), "", 0, true);
								}
							}
						}
					}
					break;
				case 4:
					if (assistentenart == Assistent.BranchenreportAnwender)
					{
						ThingsTodoAtTheEnd(Assistent.BranchenabgleichAnwender);
						ThingsTodoAtTheEnd(Assistent.BranchenabgleichDWG);
					}
					else
					{
						ThingsTodoAtTheEnd(assistentenart);
					}
					break;
				// Status 9 converts the file given from char 4 in place and reports "1" when
				// converted as is, "2" when it needed a temp copy, "-1" on bad input.
				case 9:
					if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 4)
					{
						var filename = new[] { ablaufparam.Substring(4) };
						string generalMessage = "";
						string retval = "0";
						var retvalconvert = DoOfficeConversion(filename, this.AnseTempPfad, true, ref generalMessage, false);
						if (retvalconvert > 0)
						{
							// Results 11 and 50 are retried on a copy in the temp folder; 11 also
							// clears the read-only flag on that copy.
							if (retvalconvert == 11 || retvalconvert == 50)
							{
								if (!string.IsNullOrEmpty(filename[0]))
								{
									var tempWriteDoc = Path.Combine(this.AnseTempPfad, Path.GetFileNameWithoutExtension(filename[0]) + ".doc");
									try
									{
										File.Copy(filename[0], tempWriteDoc, true);
									}
									catch (Exception)
									{
										// A failed copy marks -1 so the error message below is
										// shown instead of retrying.
										retvalconvert = -1;
									}
									if (retvalconvert != -1)
									{
										if (retvalconvert == 11)
										{
											FileAttributes attributes = File.GetAttributes(tempWriteDoc) & ~FileAttributes.ReadOnly;
											File.SetAttributes(tempWriteDoc, attributes);
										}
										filename[0] = tempWriteDoc;
										generalMessage = "";
										retvalconvert = DoOfficeConversion(filename, this.AnseTempPfad, true, ref generalMessage, false);
										if (retvalconvert == 0)
										{
											// Marks success through the temp copy so the caller
											// can tell both paths apart.
											retvalconvert = 1000;
										}
									}
								}
							}
						}
						switch (retvalconvert)
						{
							case 0: //wenn nichts gefunden wird, dann 0
							case 1000: //wenn doc formatiert wird, dann 1000
								retval = retvalconvert == 1000 ? "2" : "1";
								break;
							default:
								this.OfficeConverterErrorMsg(retvalconvert, generalMessage);
								break;
						}
						this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = retval;
					}
					else
					{
						this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = "-1";
					}
					break;


			}
		}



		private void DoAblaufExcel(Assistent assistentenart, int ablaufstatus)
		{
			switch (ablaufstatus)
			{
				case 2:
					// Clears old working files before the single archive is loaded, so stale files
					// cannot be mixed in.
					this.anseFileService.DeleteAllEntries(assistentenart);
					ReadSingleFileFromDb(assistentenart, "AnseExcel.zip", 0);
					if (File.Exists(Path.Combine(this.AusgabePfad, "AnseExcel.zip")))
					{
						var list = new List<string>();
						if (UnzipTheFiles(Path.Combine(this.AusgabePfad, "AnseExcel.zip"), this.AusgabePfad, list))
						{
							foreach (var file in list)
							{
								// Only the first legacy .xls in the archive is converted; the loop
								// ends after it whether conversion succeeded or not.
								if (file.EndsWith("XLS", true, CultureInfo.CurrentCulture))
								{
									string generalMessage = "";
									var filename = new[] { Path.Combine(this.AusgabePfad, file) };
									var retvalconvert = DoOfficeConversion(filename, this.AnseTempPfad, true, ref generalMessage, false);
									if (retvalconvert != 0)
									{
										this.OfficeConverterErrorMsg(retvalconvert, generalMessage);
										break;
									}
									this.anseFileService.DeleteSingleEntry(Path.Combine(this.AusgabePfad, file));
									break;
								}
							}
						}
					}
					break;
				case 3:
					string excelfile = Path.Combine(this.AusgabePfad, "Anse.xlsx");
					//word prüfen ob excel file existiert
					if (File.Exists(excelfile))
					{
						//Dateidatum holen
						FileInfo fileInfo = new FileInfo(excelfile);
						int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
						int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
						var list = new List<string>();
						list.Add(excelfile);
						//word prüfen ob grafik.asc file existiert
						excelfile = Path.Combine(this.AusgabePfad, "grafik.asc");
						if (File.Exists(excelfile))
						{
							list.Add(excelfile);
						}
						if (ZipTheFiles(Path.Combine(this.AusgabePfad, "AnseExcel.zip"), this.AusgabePfad, list))
						{
							string fileInfos = "0;0;" + (int)OfficeFileKennung.KundenkontakteExcel + ";-1;1;" + datum + ";" + uhrzeit + ";zip;" + "AnseExcel.zip" + "?";
							this.WriteSingleFileToDb(assistentenart, fileInfos, "");
						}
					}
					// Cleanup runs even when no workbook exists or zipping failed.
					ThingsTodoAtTheEnd(assistentenart);
					break;
				case 4:
					ThingsTodoAtTheEnd(assistentenart);
					break;


			}
		}



		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void DoAblaufStarkSchwach(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			// Characters from 4 on must be the case number; without a valid one nothing happens.
			int fallnummer = -1;
			if (ablaufparam.Length > 4 && int.TryParse(ablaufparam.Substring(4), out var newFallNr))
			{
				fallnummer = newFallNr;
			}
			if (fallnummer == -1)
				return;
			// Per-case folder, e.g. case 7 gives "F007\Rating\".
			string subDir = "F" + fallnummer.ToString("D03") + "\\Rating\\";
			string fullDir = Path.Combine(this.AusgabePfad, subDir);
			switch (ablaufstatus)
			{
				case 1:
					this.anseFileService.PrepareAssistentenBrowsing(assistentenart, false, fallnummer);
					break;
				case 2:
					this.anseFileService.DeleteAllEntries(assistentenart, fallnummer);
					this.anseFileService.InitDirectories(assistentenart, fallnummer);
					ReadSingleFileFromDb(assistentenart, "SSRating.zip", fallnummer);
					UnzipTheFiles("SSRating.zip", fullDir);
					break;
				case 3:
					//Dateidatum holen
					DateTime currentDate = DateTime.Now;
					// Uses the current time, since the archive is built from a whole folder rather
					// than one file.
					int datum = currentDate.Year * 10000 + currentDate.Month * 100 + currentDate.Day;
					int uhrzeit = currentDate.Hour * 100 + currentDate.Minute;
					if (ZipTheFiles(Path.Combine(fullDir, "SSRating.zip"), fullDir))
					{
						string fileInfos = "0;" + fallnummer.ToString("D03") + ";" + (int)OfficeFileKennung.Starkschwach + ";-1;0;" + datum + ";" + uhrzeit + ";zip;" + "SSRating.zip" + "?";
						this.WriteSingleFileToDb(assistentenart, fileInfos, "", fallnummer);
					}
					ThingsTodoAtTheEnd(assistentenart, fallnummer);
					break;
				case 4:
					ThingsTodoAtTheEnd(assistentenart, fallnummer);
					break;
			}
		}



		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void DoAblaufBeschreibung(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			int fallnummer = -1;
			string filename = "";
			// Layout: chars 4-6 the three-digit case number, char 7 a separator, the file name
			// from char 8.
			if (ablaufparam.Length > 8 && int.TryParse(ablaufparam.Substring(4, 3), out var newFallnummer))
			{
				fallnummer = newFallnummer;
				filename = ablaufparam.Substring(8);
			}
			if (fallnummer == -1 || String.IsNullOrEmpty(filename))
				return;
			string retval = "0";
			switch (ablaufstatus)
			{
				case 2:
					this.anseFileService.DeleteAllEntries(assistentenart, filename);
					IAnseFileData dataData = this.anseFileService.ReadBechreibungsDatei(fallnummer, filename);
					if (!string.IsNullOrEmpty(dataData?.Dateiname))
					{
						// Variant 1 means the content was not stored zipped; the caller gets "2"
						// to show a message, otherwise "1" after unpacking.
						if (dataData?.OfficeVariante == 1)
						{
							retval = "2"; //die Clz konnte nicht halten weil inhalt zu groß, deshalb Meldung 
						}
						else
						{
							if (this.UnzipTheFiles(dataData.Dateiname, this.AusgabePfad))
							{
								retval = "1"; //gezippt, auspacken sucessfull
							}
						}
					}
					this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = retval;
					break;
				case 3:
					//dateiinfo holen
					string fileFullPath = Path.Combine(this.AusgabePfad, filename);
					if (File.Exists(fileFullPath))
					{
						FileInfo fileInfo = new FileInfo(fileFullPath);
						int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
						int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;

						// .rtf descriptions are zipped; other formats are stored plain after
						// removing the older stored description with the same base name.
						if (String.Compare(Path.GetExtension(fileFullPath), ".rtf", StringComparison.OrdinalIgnoreCase) == 0)
						{
							var files = new List<string>();
							files.Add(fileFullPath);
							string zipFilename = Path.GetFileNameWithoutExtension(fileFullPath) + ".zip";
							if (ZipTheFiles(Path.Combine(AusgabePfad, zipFilename), AusgabePfad, files))
							{
								string fileInfos = "0;" + fallnummer.ToString("D03") + ";" + (int)OfficeFileKennung.Beschreibung + ";-1;0;" + datum + ";" + uhrzeit + ";zip;" + zipFilename + "?";
								this.WriteSingleFileToDb(assistentenart, fileInfos, "", fallnummer);
								retval = "1"; //gezippt
							}
						}
						else
						{
							try
							{
								this.anseFileService.DeleteOldBechreibungsDateiIfExists(fallnummer, Path.GetFileNameWithoutExtension(fileFullPath));
							}
							catch (Exception)
							{
								// Deleting fails while the user still has the file open; "-1"
								// stops saving and lets the caller ask to close it.
								retval = "-1"; //Anwender muss Datei vorher noch schließen
							}

							if (string.CompareOrdinal(retval, "0") == 0)
							{
								string fileInfos = "0;" + fallnummer.ToString("D03") + ";" + (int)OfficeFileKennung.Beschreibung + ";-1;1;" + datum + ";" + uhrzeit + ";docx;" + filename + "?";
								this.WriteSingleFileToDb(assistentenart, fileInfos, "", fallnummer);
								retval = "1"; //gespeichert
							}
						}
					}
					this.State["Torderel.Raltevan.ApplicationComponents.Anse.DocsVerwaltAblauf"] = retval;
					this.ThingsTodoAtTheEnd(assistentenart, 0, Path.GetFileNameWithoutExtension(filename));
					break;

			}
		}

		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void DoAblaufImportError(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			string filename = "";
			int fallnummer = 0;
			if (!String.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 4)
			{
				if (int.TryParse(ablaufparam.Substring(4), out int newFallNummer))
				{
					fallnummer = newFallNummer;
				}
				filename = ablaufparam.Substring(4) + "DataImportError.xml";
			}

			// Only numeric IDs above 2000000 are accepted as import logs; the log name is that ID
			// followed by "DataImportError.xml".
			if (string.IsNullOrEmpty(filename) || fallnummer <= 2000000)
				return;
			string fileInfosReadWrite = Path.Combine(this.AnseTempPfad, filename);
			switch (ablaufstatus)
			{
				case 0:
					// Date and time are fixed placeholders in a delete descriptor.
					string fileInfosDelete = "0;0;" + (int)OfficeFileKennung.DataImport + ";" + fallnummer + ";0;20100101;1200;xml;" + filename + "";
					this.anseFileService.DeleteSingleFile(fileInfosDelete, false);
					break;
				case 2:
					this.anseFileService.DeleteSingleEntry(fileInfosReadWrite);
					ReadSingleFileFromDb(assistentenart, filename, 0);
					break;
				case 3:
					//dateiinfo holen
					if (File.Exists(fileInfosReadWrite))
					{
						FileInfo fileInfo = new FileInfo(fileInfosReadWrite);
						int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
						int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
						string fileInfos = "0;0;" + (int)OfficeFileKennung.DataImport + ";" + fallnummer + ";0;" + datum + ";" + uhrzeit + ";xml;" + filename + "?";
						this.WriteSingleFileToDb(assistentenart, fileInfos, AnseTempPfad, 0);
						this.anseFileService.DeleteSingleEntry(fileInfosReadWrite);
					}
					break;
				case 1:
				default:
					break;

			}
		}



		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void DoAblaufFallDeleteDocsDelete(Assistent assistentenart, int ablaufstatus, string ablaufparam)
		{
			// Only status 0 with the case deletion assistant deletes anything.
			if (ablaufstatus != 0)
				return;
			//Damit das FallLoeschenWorkitem immer nur ausgeführt wird wenn es sich um den FallLoeschenAssistent handelt.
			if (assistentenart != Assistent.FallLoeschen)
				return;
			string filename = "";
			int fallnummer = 0;
			if (!string.IsNullOrEmpty(ablaufparam) && ablaufparam.Length > 8 && int.TryParse(ablaufparam.Substring(4, 3), out var newFallnr))
			{
				fallnummer = newFallnr;
				filename = ablaufparam.Substring(8);
			}

			if (fallnummer <= 0)
				return;
			// Both rating archive kinds and, when a name is given, the description zip are removed
			// before the service data for the case.
			string singleFilelnfos = "0;" + fallnummer + ";" + (int)OfficeFileKennung.Starkschwach + ";-1;0;20100101;1200;zip;" + "SSRating.zip";

			this.anseFileService.DeleteSingleFile(singleFilelnfos, false);
			singleFilelnfos = "0;" + fallnummer + ";" + (int)OfficeFileKennung.StarkschwachProzessanalyse + ";-1;0;20100101;1200;zip;" + "SSRating.zip";
			this.anseFileService.DeleteSingleFile(singleFilelnfos, false);
			if (!string.IsNullOrWhiteSpace(filename))
			{
				singleFilelnfos = "0;" + fallnummer + ";" + (int)OfficeFileKennung.Beschreibung + ";-1;0;20100101;1200;rtf;" + filename + ".zip";
				this.anseFileService.DeleteSingleFile(singleFilelnfos, false);
			}

			Services.Get<IWizardStarkSchwachService>()?.DeleteCompleteStarkSchwachDataForFall(fallnummer);
		}



		/// <summary>
		/// Returns the part of the parameter after 4 + dazuZeichen characters, or with withTempPath
		/// the part after the first "|" from there; "" if too short or no "|".
		/// </summary>
		private string GetFileInfos(string ablaufparam, bool withTempPath, int dazuZeichen = 0)
		{
			//word prüfen ob ablaufparem über 4 stellen hinausgeht
			if (ablaufparam.Length > 4 + dazuZeichen)
			{
				if (withTempPath)
				{
					//ist tempdoc von wert, muss erst der FilePfad holen
					int indexTemp = ablaufparam.IndexOf('|', 4 + dazuZeichen);
					if (indexTemp != -1)
					{
						return ablaufparam.Substring(indexTemp + 1);
					}
				}
				else
				{
					return ablaufparam.Substring(4 + dazuZeichen);
				}

			}
			return "";
		}



		private void ReadFilesAtBeginFromDb(Assistent assistentenart)
		{
			this.anseFileService.DeleteAllEntries(assistentenart);
			this.anseFileService.InitDirectories(assistentenart);
			this.anseFileService.PrepareAssistentenBrowsing(assistentenart);
		}



		private void ReadSingleFileFromDb(Assistent assistentenart, string fileinfos, int fallnummer = 0)
		{
			if (!string.IsNullOrEmpty(fileinfos))
			{
				this.anseFileService.ReadFromDb(assistentenart, fileinfos, GetSpecificAnwKontext(assistentenart), fallnummer);
			}
		}



		private void WriteSingleFileToDb(Assistent assistentenart, string fileinfos, string otherpath, int fallnummer = 0)
		{
			if (!string.IsNullOrEmpty(fileinfos))
			{
				this.anseFileService.WriteSingleFileToDb(assistentenart, fileinfos, GetSpecificAnwKontext(assistentenart), otherpath, fallnummer, true);
			}
		}



		/// <summary>
		/// Cleanup scope: by case number if positive, else by file name if given, else the whole
		/// assistant.
		/// </summary>
		private void ThingsTodoAtTheEnd(Assistent assistentenart, int fallnummer = 0, string filename = "")
		{
			if (fallnummer > 0)
			{
				this.anseFileService.DeleteAllEntries(assistentenart, fallnummer);
			}
			else if (!String.IsNullOrEmpty(filename))
			{
				this.anseFileService.DeleteAllEntries(assistentenart, filename);
			}
			else
			{
				this.anseFileService.DeleteAllEntries(assistentenart);
			}
		}



		/// <summary>
		/// Maps an assistant to its stored file identifier; simulationsPath 1 selects the
		/// presentation simulation, other values the full workbook.
		/// </summary>
		private static OfficeFileKennung GetSpecificAnwKontext(Assistent assistentenart, int simulationsPath = 0)
		{
			switch (assistentenart)
			{
				case Assistent.PowerPoint:
					return OfficeFileKennung.Praesentation;
				case Assistent.Simulationstool:
					return simulationsPath == 1 ? OfficeFileKennung.Simulation : OfficeFileKennung.Komplettdatei;
				case Assistent.BranchenabgleichAnwender:
					return OfficeFileKennung.BranchenabgleichAnwender;
				case Assistent.BranchenabgleichSchulung:
					return OfficeFileKennung.BranchenabgleichSchulung;
				case Assistent.BranchenabgleichDWG:
					return OfficeFileKennung.BranchenabgleichDWG;
				case Assistent.WertenachweisBP:
					return OfficeFileKennung.WertenachweisBP;
				case Assistent.Kundenkontakte:
					return OfficeFileKennung.KundenkontakteExcel;
				case Assistent.StaerkenSchwaechen:
					return OfficeFileKennung.Starkschwach;
				case Assistent.DocsVerwalt:
					return OfficeFileKennung.Beschreibung;
				case Assistent.DossierAnlauf:
					return OfficeFileKennung.StarkschwachDossier;
				default:
					return OfficeFileKennung.None;
			}
		}



		private string GetBerichtSubDir(Assistent assistentenart)
		{
			switch (assistentenart)
			{
				case Assistent.BranchenabgleichAnwender:
					return "Berichte\\";
				case Assistent.BranchenabgleichDWG:
					return "Berichte\\Vorlagen\\";
				case Assistent.BranchenabgleichSchulung:
					return "UReport\\";
				case Assistent.WertenachweisBP:
					return "Report\\";
				default:
					return "";
			}
		}



		/// <summary>
		/// Converts a legacy report, stores the new-format file (variant 1) and removes the old
		/// record and the local original.
		/// </summary>
		[SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Reviewed.")]
		private void BertConvertOfficeAndUpdateDb(Assistent assistentenart, string thestartfilename)
		{
			//ok so weit, aber es ist ein doc/ ppt/xls im zip
			string filepath = System.IO.Path.Combine(this.AusgabePfad, this.GetBerichtSubDir(assistentenart), thestartfilename);
			//bevor abgegeben wird, wird die endung geprüft
			var extension = Path.GetExtension(filepath);
			if (File.Exists(filepath) && !string.IsNullOrEmpty(extension))
			{
				string generalMessage = "";
				//Dateidatum holen
				FileInfo fileInfo = new FileInfo(filepath);
				int datum = fileInfo.LastWriteTime.Year * 10000 + fileInfo.LastWriteTime.Month * 100 + fileInfo.LastWriteTime.Day;
				int uhrzeit = fileInfo.LastWriteTime.Hour * 100 + fileInfo.LastWriteTime.Minute;
				//konvertieren, auch wenn es kein doc ist, die Routine versucht es zu konvertieren, doc wird gecheckt ob ein x geht
				//outofram (52) eexception ist ok, dann ist die Datei bereits im x-Format
				var convertfile = new[] { filepath };
				var retvalconvert = DoOfficeConversion(convertfile, this.AnseTempPfad, true, ref generalMessage, false);
				// Result 52 means the file is already in the new format, so it is copied under the
				// "x" name instead.
				if (retvalconvert == 0 || retvalconvert == 52)
				{
					if (retvalconvert == 52)
					{
						File.Copy(filepath, filepath + "x", true);
					}
					//ok es ist doc und geht mit docx
					OfficeFileKennung kontext = GetSpecificAnwKontext(assistentenart);
					// DWG templates keep their own extension with "x" appended (e.g. .dot gives
					// .dotx); other reports are stored as .docx.
					string fileInfos = "0;0;" + (int)kontext + ";-1;1;" + datum + ";" + uhrzeit + ";" + (kontext == OfficeFileKennung.BranchenabgleichDWG ? extension.Substring(1) + "x" : "docx") + ";" + (kontext == OfficeFileKennung.BranchenabgleichDWG ? Path.GetFileName(filepath) + "x" : Path.GetFileNameWithoutExtension(filepath) + ".docx") + "?";
					this.anseFileService.WriteSingleFileToDb(assistentenart, fileInfos, kontext, "", 0, false);
					fileInfos = "0;0;" + (int)kontext + ";-1;0;" + datum + ";" + uhrzeit + ";" + (kontext == OfficeFileKennung.BranchenabgleichDWG ? extension.Substring(1) : "zip") + ";" + (kontext == OfficeFileKennung.BranchenabgleichDWG ? Path.GetFileName(filepath) : Path.GetFileNameWithoutExtension(filepath) + ".zip");
					this.anseFileService.DeleteSingleFile(fileInfos, false);
					this.anseFileService.DeleteSingleEntry(filepath);
				}
				else
				{
					this.OfficeConverterErrorMsg(retvalconvert, generalMessage);
				}
			}
		}



		/// <summary>
		/// Looks for "S001_&lt;presentation name&gt;" next to the presentation, preferring .xlsm
		/// over .xls; "" if neither exists.
		/// </summary>
		private string GetSimFilename(string fullppointfilename)
		{
			if (string.IsNullOrEmpty(fullppointfilename))
				return "";
			string shortnameFileExcel = "S001_" + Path.GetFileNameWithoutExtension(fullppointfilename) + ".xlsm";
			string fileNameFull = Path.Combine(this.AusgabePfad, "Praesentationen\\", shortnameFileExcel);
			if (File.Exists(fileNameFull))
			{
				return fileNameFull;
			}
			shortnameFileExcel = "S001_" + Path.GetFileNameWithoutExtension(fullppointfilename) + ".xls";
			fileNameFull = Path.Combine(this.AusgabePfad, "Praesentationen\\", shortnameFileExcel);
			if (File.Exists(fileNameFull))
			{
				return fileNameFull;
			}
			return "";
		}



		/// <summary>
		/// Adds the value workbook and the "_Slides" workbook to the zip list, each preferring
		/// .xlsx over .xls; returns the value workbook path or "".
		/// </summary>
		private string AddExcelFiles(string fullppointfilename, IList<string> listFilesToZip)
		{
			string fileNameFullReturn = "";
			if (string.IsNullOrEmpty(fullppointfilename))
				return fileNameFullReturn;
			string shortnameFileExcel = Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(fullppointfilename));
			string shortnameFileExcelComplete = shortnameFileExcel + ".xlsx";
			if (File.Exists(shortnameFileExcelComplete))
			{
				listFilesToZip.Add(shortnameFileExcelComplete);
				fileNameFullReturn = shortnameFileExcelComplete;
			}
			else
			{
				shortnameFileExcelComplete = shortnameFileExcel + ".xls";
				if (File.Exists(shortnameFileExcelComplete))
				{
					listFilesToZip.Add(shortnameFileExcelComplete);
					fileNameFullReturn = shortnameFileExcelComplete;
				}
			}
			shortnameFileExcel = Path.Combine(this.AusgabePfad, "Praesentationen\\", Path.GetFileNameWithoutExtension(fullppointfilename) + "_Slides");
			shortnameFileExcelComplete = shortnameFileExcel + ".xlsx";
			if (File.Exists(shortnameFileExcelComplete))
			{
				listFilesToZip.Add(shortnameFileExcelComplete);
			}
			else
			{
				shortnameFileExcelComplete = shortnameFileExcel + ".xls";
				if (File.Exists(shortnameFileExcelComplete))
				{
					listFilesToZip.Add(shortnameFileExcelComplete);
				}
			}
			return fileNameFullReturn;
		}



		private OfficeFileKennung GetSimulationSubDirInformation(string singlefilename, out string subDir)
		{
			int isPowerpoint = 2;
			if (!String.IsNullOrEmpty(singlefilename) && singlefilename.StartsWith("S001", true, CultureInfo.CurrentCulture))
			{
				isPowerpoint = 1;
			}
			subDir = isPowerpoint == 1 ? "Praesentationen\\" : "Simulation\\";

			return isPowerpoint == 1 ? OfficeFileKennung.Simulation : OfficeFileKennung.Komplettdatei;
		}
	}
}
