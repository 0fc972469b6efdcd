using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ActionModel.ActionMenu;
using Torderel.Framework.ActionModel.ActionMenu.Xml;
using Torderel.Framework.ActionModel.ActionToolbar;
using Torderel.Framework.ActionModel.ActionToolbar.Xml;
using Torderel.Framework.EventModel;
using Torderel.Framework.EventModel.Events;
using Torderel.Framework.Help;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Persistence;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.SystemComponents.Report.Interface;
using Torderel.Raltevan.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using TORDEREL.PDFIntegration.Interop.PDFDirectorBase;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Torderel.Raltevan.OpenXml.Word;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	///<WorkItemDescription>
	/// Anwendung Unternehmensanalyse
	///</WorkItemDescription>
	[Torderel.Framework.WorkItemModel.WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseBaseWorkItem")]
	[Torderel.Framework.ActionModel.ActionContext("WorkItem")]

	public class AnseBaseWorkItem : RaltevanWorkItemBase
	{
		#region Constructors
		[InjectionConstructor]
		public AnseBaseWorkItem() { }
		#endregion

		#region Methods
		// Beispiel für die Ableitung der Dispose-Methode...
		protected override void Dispose(bool disposing)
		{
			// Falls das Arbeitsobjekt noch nicht freigegeben wurde sind die Ressourcen freizugeben...
			if (disposing && !IsDisposed)
			{
				resourceDataManager = null;
			} // if (disposing && !IsDisposed)

			base.Dispose(disposing);
		} // protected override void Dispose(bool disposing)
		#endregion

		#region private memberfuncs

		public string GetResourceText(string resourcekey, string resourceHandlerKey = "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData")
		{
			// The manager is resolved lazily and cached. It is cleared in Dispose so that it is
			// not held after the work item is released.
			if (resourceDataManager == null)
			{
				resourceDataManager = Services?.Get<IResourceDataManager>();
			}

			string retVal = resourceDataManager?.Get<string>(resourcekey + "_Text", resourceHandlerKey);
			// A missing key, a missing service or an empty resource all come back as "", never
			// null.
			if (!string.IsNullOrEmpty(retVal))
			{
				return retVal;
			}
			else
			{
				return "";
			}
		}

		public Image GetResourceImage(string resourceKey, string resourceHandlerKey = "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData")
		{
			if (resourceDataManager == null)
			{
				// This uses the Get overload with true, unlike GetResourceText, so the two methods
				// may fail differently when the service is absent.
				resourceDataManager = Services?.Get<IResourceDataManager>(true);
			}

			return resourceDataManager?.Get<Image>(resourceKey + "_Image", resourceHandlerKey);
		}
		public void EasyMessageShow(string msgid, object[] textparams = null, string othericon = "")
		{
			if (MessageManager != null)
			{
				IMessageObject msgobj = GetMessageObjForOtherIcon(msgid, othericon);
				// A message object exists only when othericon is given. It carries the alternative
				// icon, and its text parameters are set on it before it is shown.
				if (textparams != null)
				{
					if (msgobj != null)
					{
						msgobj.SetTextParams(textparams);
						MessageManager.Show(this, msgobj);
					}
					else
					{
						MessageManager.Show(this, msgid, textparams);
					}
				}
				else
				{
					if (msgobj != null)
					{
						MessageManager.Show(this, msgobj);
					}
					else
					{
						MessageManager.Show(this, msgid);
					}
				}
			}
		}

		/// <summary>
		/// Zeigt eine Modale Liste von Meldungen an, welche ohne Ressource.dll auskommt. Der Default MessageCategory ist auf Liste
		/// </summary>
		/// <param name="listMsgId">Liste der Message Ids</param>
		/// <param name="messageCategory">Messages des Categories UK</param>
		public void MoreMessagesShow(IEnumerable<string> listMsgId, string messageCategory = "Raltevan.Unternehmensanalyse.ModalListMessageListener")
		{
			if (MessageManager != null && listMsgId != null)
			{
				IMessageCollection mc = MessageManager.CreateMessageCollection();
				foreach (string msgid in listMsgId)
				{
					IMessageObject msobj = MessageManager.GetMessageObject(msgid);
					if (msobj != null)
                    {
						mc.Add(msobj);
					}
				}
				// Ids without a message object are skipped; if none are found, nothing is shown.
				if (mc.Count > 0)
                {
					MessageManager.Show(this, mc, messageCategory);
				}
			}
		}

		public Torderel.Framework.Messages.MessageResult ResultMessageShow(string msgid, object[] textparams = null)
		{
			Torderel.Framework.Messages.MessageResult retMsgRes;

			if (MessageManager == null)
			{
				// Without a message manager, the default result is returned. FileCreationCanBeMade
				// treats that as "no retry".
				return default(Torderel.Framework.Messages.MessageResult);
			}

			if (textparams != null)
			{
				retMsgRes = MessageManager.Show<Torderel.Framework.Messages.MessageResult>(this, msgid, textparams);
			}
			else
			{
				retMsgRes = MessageManager.Show<Torderel.Framework.Messages.MessageResult>(this, msgid);
			}

			return retMsgRes;
		}

		public string GetJahresText(int dateVon, int dateBis)
		{
			string retVal;
			// The values are dates packed as yyyyMMdd. 20230701 to 20240630 gives "2023/24", and
			// 20240101 to 20241231 gives "2024".
			int jahrvon = dateVon / 10000;
			int jahrbis = dateBis / 10000;
			if (jahrvon != jahrbis)
			{
				// The second year keeps only its last two digits, so 2009 becomes "09".
				retVal = jahrvon.ToString() + "/" + (jahrbis % 100).ToString("D2", CultureInfo.InvariantCulture);
			}
			else
			{
				retVal = jahrvon.ToString(CultureInfo.InvariantCulture);
			}
			return retVal;
		}

		public static object[] GetForbiddenCharsFilename()
		{
			object[] msgparam = new object[1];
			msgparam[0] = @"\ / : * ? "" < > |";
			return msgparam;
		}

		protected string GetPdfNameFromFileDialog(out bool cancel)
		{
			cancel = false;
			string pdffilename;
			string filter = GetResourceText("Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.SelectablePdfFiles", "Torderel.Raltevan.SystemComponents.ResourceData");
			string winheading = GetResourceText("Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.SelectPdfExportFile", "Torderel.Raltevan.SystemComponents.ResourceData");
			using (SaveFileDialog dlgsave = new SaveFileDialog())
			{
				dlgsave.Title = winheading;
				IEinstellungsDatenAll einstellungsDatenAll = Services?.Get<IEinstellungsService>(true).GetAllDaten()?.Value;
				// If the settings or the path are missing, the initial directory is set to null
				// and the dialog picks its own start folder.
				dlgsave.InitialDirectory = einstellungsDatenAll?.TabeAusgeben?.Pfadpdfdatei;
				dlgsave.Filter = filter;
				DialogResult retdiares = dlgsave.ShowDialog();
				if (retdiares != DialogResult.OK)
				{
					cancel = true;
					return "";
				}
				else
				{
					pdffilename = dlgsave.FileName;
				}
			}
			return pdffilename;
		}

		public static string[] GetPeriodInfos(string stringtosplit)
		{
			string[] retInfos = new string[8]; // String Array zerteilt in: Start-, Endedatum, Kontenrahmen, Abkz., Stammnummer, BA-Nummer, Abteilung, Kanzleiflag
			// This is a fixed-column record. The string must be at least 100 characters long (the
			// field at 78 spans 22), or Substring throws. The dates and the flag are kept
			// untrimmed.
			retInfos[0] = stringtosplit.Substring(0, 10);
			retInfos[1] = stringtosplit.Substring(12, 10);
			retInfos[2] = stringtosplit.Substring(78, 22).TrimEnd(new char[] { ' ' });
			retInfos[3] = stringtosplit.Substring(31, 2).TrimEnd(new char[] { ' ' });
			retInfos[4] = stringtosplit.Substring(36, 5).TrimEnd(new char[] { ' ' });
			retInfos[5] = stringtosplit.Substring(43, 25).TrimEnd(new char[] { ' ' });
			retInfos[6] = stringtosplit.Substring(74, 2).TrimEnd(new char[] { ' ' });
			retInfos[7] = stringtosplit.Substring(24, 1);
			return retInfos;
		}
		public static int DoOfficeConversion(string[] singlePathes, string temppath, bool bDeleteMakros, ref string errortext, bool powerpointCall = false)
		{
			clOfficeKonverterService conv = new clOfficeKonverterService();
			offConvErfolg[] conSucc;
			offConvFehler[] conErr;
			// When there is an error, its code is returned as a positive value (at least 1). 10000
			// means neither a success nor an error was reported, 20000 means PowerPoint returned
			// hint code 3, and 0 means the conversion was committed.
			conv.Konvertierungsauftrag(singlePathes, out conSucc, out conErr, null, null, null, temppath, "", false, 3, 0, bDeleteMakros);
			if (conErr.GetLength(0) > 0)
			{
				CreateErrorText(conErr, ref errortext);
				// A non-positive error code is raised to 1, so callers can treat any non-zero
				// result as failure.
				if (conErr[0].iFehlercode <= 0)
				{
					conErr[0].iFehlercode = 1;
				}
				return conErr[0].iFehlercode;
			}
			else if (conSucc.GetLength(0) <= 0)
			{
				errortext = "\nFehler im Konvertierungsmodul. Kein Fehler, aber auch keine Konvertierung.";
				return 10000;
			}
			else
			{
				// This return comes before Commit, so with PowerPoint hint code 3 the conversion
				// is never committed.
				if (powerpointCall && conSucc[0].iHinweiscode == 3)
				{
					return 20000;
				}
				conErr = conv.Commit(conSucc, "");
				if (conErr.GetLength(0) > 0)
				{
					CreateErrorText(conErr, ref errortext);
					if (conErr[0].iFehlercode <= 0)
					{
						conErr[0].iFehlercode = 1;
					}
					return conErr[0].iFehlercode;
				}
			}
			return 0;
		}
		public void CheckPlz(string plz, IList<string> listErrors)
		{
			if (listErrors == null)
			{
				return;
			}
			if (string.IsNullOrWhiteSpace(plz))
			{
				listErrors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00110");
				return;
			}
			// All three failures add the same message id, so an empty, a wrong-length and a "00"
			// code all report the same message.
			if (plz.Length != 5)
			{
				listErrors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00110");
				return;
			}
			else
			{
				// Five-character codes starting with "00" are rejected. The characters are not
				// checked for being digits.
				if (plz[0] == '0' && plz[1] == '0')
				{
					listErrors.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00110");
				}
			}
		}
		public bool HasTextChangedInColField(string text1, string text2)
		{
			// Two nulls count as unchanged. One null against a value, even against an empty
			// string, counts as changed.
			if (text1 != null || text2 != null)
			{
				if ((text1 == null || text2 == null) || String.Compare(text1, text2, StringComparison.Ordinal) != 0)
				{
					return true;
				}
			}
			return false;
		}
		public static void SwitchWizardHelp(IHelpManager helpManager, string newHelpKey)
		{
			IHelpInfo helpInfoWizard = helpManager?.GetHelpInfo("Torderel.Framework.MicroParts.Wizard.WizardView.WizardView");
			if (helpInfoWizard?.HelpLinkRefs != null && helpInfoWizard.HelpLinkRefs.Count > 0)
			{
				IHelpLinkRef helpLinkRef = helpInfoWizard.HelpLinkRefs[0];
				if (helpLinkRef?.HelpLink?.CustomParameters != null)
				{
					if (helpLinkRef.HelpLink.CustomParameters.ContainsKey("helpKey"))
					{
						helpLinkRef.HelpLink.CustomParameters["helpKey"] = newHelpKey;
						// The fallback parameter is set only when "helpKey" already exists, so
						// both parameters stay in step.
						helpLinkRef.HelpLink.CustomParameters["LexinformFallbackPathParameter"] = "-topic " + newHelpKey;
					}
				}
			}
		}
		/// <summary>
		/// Wait-Dialog anzeigen
		/// </summary>
		/// <returns>IWaitDialog</returns>
		public IRaltevanWaitDlgInOwnThread ShowWaitDlg(string waitDlgStatustext)
		{
			IRaltevanWaitDlgInOwnThread waitdlg = null;
			IRaltevanWaitDialogManager wpwdm = Services?.Get<IRaltevanWaitDialogManager>();
			if (wpwdm != null)
			{
				// The dialog runs endless progress in its own thread. The caller owns the returned
				// dialog and must close it, and it may be null.
				waitdlg = wpwdm.CreateWaitDialogInOwnThread(this, RaltevanProgressStyle.Endless, false, false, false);
				if (waitdlg != null)
				{
					waitdlg.StatusText = waitDlgStatustext;
					waitdlg.Show();
				}
			}
			return waitdlg;
		} //ShowWaitDlg()

		public bool GetKopfFussAuswahlInformationen(IEinstellungsDatenAll einstellungsDatenAll, IList<string> listKopfDotPfade, out string kopfFussFilename)
		{
			// einstellungsDatenAll aus Workitem stammend!
			bool useKopffuss = true;
			kopfFussFilename = "";
			if (einstellungsDatenAll?.TabeAuswertungen != null)
			{
				// 1 means no template is used. 2, 3 and 4 take the paths at index 0, 1 and 2. Any
				// other value keeps useKopffuss true with an empty file name.
				int vorlageKopffuss = einstellungsDatenAll.TabeAuswertungen.Vorlagekopffuss;
				switch (vorlageKopffuss)
				{
					case 1: // MIT_VORLAGE
						useKopffuss = false;
						break;
					case 2: // STANDARD
						if (listKopfDotPfade != null && listKopfDotPfade.Count > 0 && !string.IsNullOrEmpty(listKopfDotPfade[0]))
						{
							kopfFussFilename = Path.Combine(listKopfDotPfade[0], "StandardKopf.dotx");
						}
						break;
					case 3: // ANSE
						if (listKopfDotPfade != null && listKopfDotPfade.Count > 1 && !string.IsNullOrEmpty(listKopfDotPfade[1]))
						{
							kopfFussFilename = Path.Combine(listKopfDotPfade[1], "ANSEKopf.dotx");
							// falls die Datei noch nicht existiert, also aus CompanyFile kopieren, falls Dir vorhanden
							if (!File.Exists(kopfFussFilename) && !string.IsNullOrEmpty(listKopfDotPfade[0]))
							{
								string comfpath = Path.Combine(listKopfDotPfade[0], "ANSE", "ANSEKopf.dotx");
								try
								{
									File.Copy(comfpath, kopfFussFilename);
								}
								catch (Exception)
								{
									kopfFussFilename = string.Empty;
								}
							}
						}
						break;
					case 4: // Kanzlei
						if (listKopfDotPfade != null && listKopfDotPfade.Count > 2 && !string.IsNullOrEmpty(listKopfDotPfade[2]))
						{
							kopfFussFilename = Path.Combine(listKopfDotPfade[2], "KanzleiKopf.dotx");
							// falls die Datei noch nicht existiert, also aus CompanyFile kopieren, falls Dir vorhanden
							if (!File.Exists(kopfFussFilename) && !string.IsNullOrEmpty(listKopfDotPfade[0]))
							{
								string comfpath = Path.Combine(listKopfDotPfade[0], "StandardKopf.dotx");
								try
								{
									File.Copy(comfpath, kopfFussFilename);
								}
								catch (Exception)
								{
									kopfFussFilename = string.Empty;
								}
							}
						}
						break;
					default:
						break;
				}
				// ab hier anders als in PaketManager, da hier kein specificType übergeben wird, also entweder STANDARD oder ANSE angewendet wird.
			}
			else
			{
				useKopffuss = false;
			}
			return useKopffuss;
		}
		public void ReplaceKopfFussBookmarks(string kopfFussValues, string tempKopfFussFilename)
		{
			Dictionary<string, string> dictKopfFussValues = InterpretXml(kopfFussValues);
			using (WordprocessingDocument doc = WordprocessingDocument.Open(tempKopfFussFilename, true))
			{
				// Einsammeln der alten Bookmarks und Replace mit neuen Texten
				Dictionary<string, BookmarkStart> bookmarkMap = new Dictionary<string, BookmarkStart>();
				if (doc.MainDocumentPart.HeaderParts != null)
				{
					foreach (HeaderPart headerPart in doc.MainDocumentPart.HeaderParts)
					{
						IEnumerable<BookmarkStart> bookmarkStartTags = headerPart.RootElement.Descendants<BookmarkStart>();
						foreach (BookmarkStart bm in bookmarkStartTags)
						{
							// The map is keyed by bookmark name, so if the same name appears in
							// several header parts, only the last one found gets replaced.
							bookmarkMap[bm.Name] = bm;
						}
					}
				}
				ReplaceBookMarks(bookmarkMap, dictKopfFussValues);
				// Headers and footers are handled in separate passes, so a bookmark name used in
				// both gets replaced in each.
				bookmarkMap.Clear();

				if (doc.MainDocumentPart.FooterParts != null)
				{
					foreach (FooterPart footerPart in doc.MainDocumentPart.FooterParts)
					{
						IEnumerable<BookmarkStart> bookmarkStartTags = footerPart.RootElement.Descendants<BookmarkStart>();
						foreach (BookmarkStart bm in bookmarkStartTags)
						{
							bookmarkMap[bm.Name] = bm;
						}
					}
				}
				ReplaceBookMarks(bookmarkMap, dictKopfFussValues);
			}
		}

		// Aus der annahme heraus, dass fuer die 3 Berichte jede Einstellung bereits korrekt vorgenommen wurde (Anse->PDF-Ausgabe) vereinfache ich die Routine 
        // und habe bewußt die Sonderfall Behandlung von EINERLaserPrintout beibehalten
        public static void PurePdfErzeugung(PDFParamset paramSetMitInterface, string docxFilename, string dotxVorlageFilename, string pdffilename)
        {
            // Only the printer-driver path (PDFTool "1") produces a PDF here; any other tool
            // setting, or a null paramset, leaves the method without effect and no PDF is written.
            if (paramSetMitInterface?.ParamDisplay?.PDFTool?.ToString().Equals("1") == true) // Printdriver
            {
                string origPrinterName;
                // The unique name comes back through origPrinterName and is used for creating,
                // merging to and deleting the temporary printer, so all three steps must use the
                // same variable.
                paramSetMitInterface.PDFPrinter.MakeUniquePrinterName(out origPrinterName);
                paramSetMitInterface.PDFPrinter.CreatePDFPrinter("EINERLaserPrintout", origPrinterName, Path.GetDirectoryName(pdffilename), Path.GetFileName(pdffilename));
                DvtToOpenXml dvt = new DvtToOpenXml("ANSE");
                dvt.Merge(docxFilename, dotxVorlageFilename, origPrinterName);
                // This delete is not in a finally block, so if Merge throws, the temporary printer
                // is left installed.
                paramSetMitInterface.PDFPrinter.DeletePdfPrinter(origPrinterName);
            }
        } //PurePdfErzeugung()

        /// <summary>
        /// Makes the PDF of the Word document through the PDF server with the analysis' profile <paramref name="pdfsetting"/>;
        /// <paramref name="prepare"/> (when given) runs once the profile is checked, before the document is printed to PDF
        /// (e.g. to write the document). Returns 0, or the error: 52 the profile id is unknown, 51 it has no parameter
        /// set, 53 the target name is empty, 54 the PDF failed; -1 its security settings are incomplete (never shown).
        /// </summary>
        public static int PdfErzeugung(int pdfsetting, string docxFilename, string dotxVorlageFilename, string pdffilename, Action prepare)
        {
            int errornumber = 0;

            PDFParamManager oPDFParamManager = null;

            try
            {
                // The PDF server's class (CLSID D5DE5B5B-9595-47D8-8085-F9E3D1F1A732) is created through its interop
                // class, as in FragenkatalogWorkItem; Mono has no unmanaged activation by CLSID.
                oPDFParamManager = new PDFParamManager();
                oPDFParamManager.Init("W0000002", string.Empty);

                PDFParamset oPDFParam = null;

                if (oPDFParamManager.GetParamDisplayFromID(pdfsetting) is PDFParamDisplay oPDFParamDisplay)
                {
                    object paramset = oPDFParamDisplay.GetParamSet();

                    // The parameter set is fetched twice. The object passed to SetParamSet is the
                    // first one, while the later PDF creation uses the cast second one.
                    oPDFParam = oPDFParamDisplay.GetParamSet() as PDFParamset;
                    if (oPDFParam != null)
                    {
                        if (((IPDFSecuritySettings)oPDFParam.SecuritySettings).CompleteSecuritySettings() != 0)
                        {
                            errornumber = -1;
                        }
                        else
                        {
                            oPDFParamManager.SetParamSet(paramset);
                        }
                    }
                    else
                    {
                        errornumber = 51;
                    }
                }
                else
                {
                    errornumber = 52;
                }

                if (errornumber == 0)
                {
                    if (string.IsNullOrEmpty(pdffilename) || string.IsNullOrWhiteSpace(pdffilename))
                    {
                        errornumber = 53;
                    }
                }

                if (errornumber == 0)
                {
                    prepare?.Invoke();
                    PurePdfErzeugung(oPDFParam, docxFilename, dotxVorlageFilename, pdffilename);
                }
            }
            catch (Exception)
            {
                errornumber = 54;
            }
            finally
            {
                if (oPDFParamManager != null && System.Runtime.InteropServices.Marshal.IsComObject(oPDFParamManager))
                {
                    // A COM manager is released in finally even when initialising it failed part way;
                    // a managed server object has no COM reference to release.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oPDFParamManager);
                }
            }

            return errornumber;
        }

        public static void AfterPdfCleanupFiles(bool isDms, string pdffilename)
        {
            try
            {
                // The PDF is deleted only after filing it in DMS; the matching .log file is
                // removed in any case. Errors are ignored, so cleanup never fails the caller.
                if (isDms && !string.IsNullOrEmpty(pdffilename) && File.Exists(pdffilename))
                {
                    File.Delete(pdffilename);
                }

                string dirPath = Path.GetDirectoryName(pdffilename);
                string filenameWithoutExtension = Path.GetFileNameWithoutExtension(pdffilename);
                if (!string.IsNullOrEmpty(dirPath) && !string.IsNullOrEmpty(filenameWithoutExtension))
                {
                    string logPath = Path.Combine(dirPath, filenameWithoutExtension + ".log");
                    if (File.Exists(logPath))
                    {
                        File.Delete(logPath);
                    }
                }
            }
            catch (Exception)
            {
            }

        } // AfterPdfCleanupFiles()

        public int DmsAufruf(string pdfDefaultPath)
		{
			return DmsAufruf(ActionManager, pdfDefaultPath);
		}

		/// <summary>Hands the PDF to the document management through the action manager's action (see above).</summary>
		public static int DmsAufruf(IActionManager actionManager, string pdfDefaultPath)
		{
			// der Rückgabewert vom DMS aus AnseAllgemein
			// konkret:
			// -1 => User hat "Abbruch" gedrückt
			// 0 = Abgelegt, nicht öffnen
			// 1 = Abgelegt, geöffnet
			// 1001 = Exception!

			int retWert = 1001; // Default für Fehler!;

			ActionParameter actionData = null;

			var action = actionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.AnseAllgemeinDmsStart");
            if (action != null)
            {
                try
                {
                    IList<string> actionDataValues = new List<string>() { pdfDefaultPath };
                    actionData = actionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.AnseAllgemeinDmsStart", null, null, actionDataValues);

                    action.Execute();

                    // The DMS action writes its result into the same parameter list it was given.
                    // A -1 (cancel) is turned into the error value 1001, so callers cannot tell a
                    // cancel apart from a failure.
                    if (actionData.Data is IList<string> val && val.Count >= 1 && int.TryParse(val[0], out var parsedResVal))
                    {
                        retWert = parsedResVal != -1 ? parsedResVal : 1001;
                    }
                    else
                    {
                        retWert = 1001;
                    }
                }
                catch (Exception)
                {
                    retWert = 1001;
                }
                finally
                {
                    // The parameter is always removed, so a later call cannot read a stale result.
                    if (actionData != null)
                    {
                        actionManager.RemoveActionParameter(actionData);
                    }
                }
            }
			return retWert;
		}

		public int FileCreationCanBeMade(string filename)
		{
			int returnVal = 0;
			int restart = 1;
			// This loop repeats only while the user chooses Retry on the "file is open" message.
			// The method returns 0 when the file can be written, -1 when the user gives up, and 32
			// on any other access error.
			while (restart == 1)
			{
				restart = 0;
				int checkRetVal = CheckFileIsOpen(filename);
				if (checkRetVal != -2)
				{
					if (checkRetVal == 1)
					{
						object[] msgitems = new object[2];
						msgitems[0] = Path.GetFileName(filename);
						msgitems[1] = filename;
						Torderel.Framework.Messages.MessageResult mbres = ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00062", msgitems);
						if (mbres == Torderel.Framework.Messages.MessageResult.Retry)
						{
							restart = 1;
						}
						else
						{
							returnVal = -1;
						}
					}
				}
				else
				{
					returnVal = 32;
				}
			}
			return returnVal;
		}

		#endregion

		#region private memberfuncs
		private static Dictionary<string, string> InterpretXml(string xmlText)
		{
			Dictionary<string, string> dictTable = new Dictionary<string, string>();
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xmlText);

				XmlElement root = xmlDoc.DocumentElement;
				if (root != null && root.HasChildNodes)
				{
					XmlNodeList configNodes = root.ChildNodes;
					foreach (XmlNode xmlNode in configNodes)
					{
						// Each KopfFussElement holds "key=value". The text is split at the first
						// '=', so the value may contain further '='. When a key appears more than
						// once, the first one wins.
						if ((string.Compare(xmlNode.Name, "KopfFussElement", StringComparison.OrdinalIgnoreCase) == 0) && !string.IsNullOrEmpty(xmlNode.InnerText))
						{
							int indexEqual = xmlNode.InnerText.IndexOf('=');
							if (indexEqual != -1)
							{
								string kopfFussKey = xmlNode.InnerText.Substring(0, indexEqual);
								string kopfFussValue = xmlNode.InnerText.Substring(indexEqual + 1);
								if (!dictTable.ContainsKey(kopfFussKey))
								{
									dictTable.Add(kopfFussKey, kopfFussValue);
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return dictTable;
		}

		private static void ReplaceBookMarks(Dictionary<string, BookmarkStart> bookmarkMap, Dictionary<string, string> dictKopfFussValues)
		{
			foreach (var bmvalue in bookmarkMap)
			{
				string theKey = GetTheBookMarkStartNewKey(bmvalue.Key);
				if (!string.IsNullOrEmpty(theKey))
				{
					if (dictKopfFussValues.ContainsKey(theKey))
					{
						// Routine aus restructured WordMergeEngineService.cs
						Run runNew = null;
						int runState = -1;
						int anzahl = 0;
						// Bookmarkbereich bereinigen und nur erste Run-Element erhalten, in dem wir den TEXT ersetzen!
						var current = bmvalue.Value.NextSibling();
						string theId = bmvalue.Value.Id;
						string cId = "";
						bool isSteril = false;
						bool loop = current is BookmarkEnd;
						// The loop walks the siblings after the bookmark start up to its own
						// BookmarkEnd. It stops after 1000 steps so that a malformed document
						// without a matching end cannot remove content endlessly.
						while (current != null && (loop == false) && anzahl < 1000)
						{
							anzahl++;
							// Nested bookmarks are tracked by the id of the first inner start;
							// until its end is found (cId is not empty), no run inside it is taken
							// as the replacement run.
							if (current is BookmarkStart bms)
							{
								if (!isSteril)
								{
									cId = bms.Id;
									isSteril = true;
								}
							}
							else if (current is BookmarkEnd bme)
							{
								if (string.CompareOrdinal(cId, bme.Id) == 0)
								{
									cId = "";
									isSteril = false;
								}
							}

							if (string.IsNullOrEmpty(cId))
							{
								// runState -1 means no run kept yet, 0 means the first top-level run
								// has just been kept, and 1 means everything from here on is
								// removed. Only the first Run in the range survives and gets the
								// new text.
								if (runState == -1)
								{
									if (current is Run r)
									{
										runState = 0;
										runNew = r;
									}
								}
								else if (runState == 0)
								{
									runState = 1;
								}
							}
							else
							{
								if (runState == 0)
								{
									runState = 1;
								}
							}

							var tmp = current.NextSibling();
							// The kept run itself (runState 0) stays in place; every other sibling,
							// including nested bookmark starts and ends, is removed.
							if (runState != 0)
							{
								current.Remove();
							}
							// Bookmark hat nur ein Ende
							current = tmp;
							if (current is BookmarkEnd bmEnd)
							{
								if (string.CompareOrdinal(theId, bmEnd.Id) == 0)
								{
									loop = true;
								}
							}

						}
						// If the 1000-step limit was hit, the text is not set, although the
						// siblings already removed stay removed.
						if (runNew != null && anzahl < 1000)
						{
							// START der bekannten Formatierung
							var highli = runNew.RunProperties?.Highlight;
							// Clearing the highlight removes the marker colour of the template
							// placeholder, so the filled text shows without it.
							if (highli?.Val != null)
							{
								highli.Val = null;
							}

							// Only the first Text child is replaced; any further Text elements in
							// the same run keep their old content.
							Text txt = runNew.GetFirstChild<Text>();
							if (txt != null)
							{
								txt.Text = dictKopfFussValues[theKey];
							}
						}
					}
				}
			}
		}
		private static string GetTheBookMarkStartNewKey(string theKey)
		{
			// Im TR1 vor P gibt es die Zeichenfolge _JKey und dahinter mind. 11 ANSE-ZEICHEN  dahinter kann beliebiger weitern Inhalt stehen
			// damit wird von beliebiger Stelle gegriffen
			const string jKey = "_JKey";
			string retNewKey = null;
			int jkeyi = theKey.IndexOf(jKey, StringComparison.Ordinal);
			// The bookmark name needs more than 11 characters after "_JKey". For
			// "X_JKeyABCDEFGHIJK1" the key "ABCDEFGHIJK" is returned; with exactly 11 characters
			// and nothing after them, the result is null.
			if (jkeyi != -1 && theKey.Length > (jkeyi + jKey.Length + 11))
			{
				retNewKey = theKey.Substring(jkeyi + jKey.Length, 11);
			}

			return retNewKey;
		}
		private static void CreateErrorText(offConvFehler[] offconerror, ref string errortext)
		{
			foreach (var fehlerpart in offconerror)
			{
				errortext += "\n" + fehlerpart.sFehlerText + "\n" + fehlerpart.sUrsprungsdatei + "\n";
			}
		}

		private IMessageObject GetMessageObjForOtherIcon(string msgid, string othericon)
		{
			if (string.IsNullOrEmpty(othericon) || string.IsNullOrEmpty(msgid))
			{
				return null;
			}
			IMessageObject mbsetting = MessageManager.GetMessageObject(msgid);
			if (mbsetting != null)
			{
				mbsetting.ResourceKeyRef = othericon;
			}

			return mbsetting;
		}
		private static int CheckFileIsOpen(string filename)
		{
			int retVal = 0; // 0 Alles OK!, 1 IO-Exception oder UnauthorizedAccessException, -2 sonstiger Fehler
			try
			{
				if (File.Exists(filename))
				{
					// Opening and closing the file only for reading detects locks that block read
					// access; a file that is missing passes the check.
					File.OpenRead(filename).Close();
				}
			}
			catch (IOException)
			{
				retVal = 1;
			}
			catch (UnauthorizedAccessException)
			{
				retVal = 1;
			}
			catch
			{
				retVal = -2;
			}

			return retVal;
		}
		#endregion


		#region private members

		private IResourceDataManager resourceDataManager;
		#endregion
	}
}
