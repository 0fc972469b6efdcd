#region Using Directives

using System;
using System.Collections.Generic;
using System.Security.Principal;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Data;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PlugInModel;
using Torderel.Ixrenex.VVpro.ArchivRepair.Interface;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Business;
using System.Linq;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using System.Text;
using System.IO;

#endregion

namespace Torderel.Ixrenex.VVpro.ArchivRepair
{
	[Service(typeof (IArchivRepair))]
	public sealed class ArchivRepair : IArchivRepair
	{
		#region Fields

		private ITorderelManager torderelManager;
		private IConnectionManager connectionManager;
		private WorkItem workItem;

		#endregion

		#region Constructors

		[InjectionConstructor]
		public ArchivRepair([ServiceDependency] ITorderelManager torderelManager, [ServiceDependency] IConnectionManager connectionManager, [ServiceDependency] WorkItem workItem)
		{		
			this.torderelManager = torderelManager;
			this.workItem = workItem;
			this.connectionManager = connectionManager;
		}

		#endregion

		#region Private Methods

		private void DeleteApplicationsInOrder(IDataManager dataManagerMain, int idApplicationToDelete)
		{
			LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche Antrag {0}", idApplicationToDelete));
			// The filter is built by string concatenation of an int id, so only the numeric value
			// reaches the query text.
			foreach (IVATRefundApplication childApp in dataManagerMain.ReadAntraegeFilter("IdVATRefundApplicationParent =" + idApplicationToDelete))
			{
				LogArchiveReperaturStep(dataManagerMain, string.Format("Antrag kann jetzt noch nicht gelöscht werden, da als Parent verknüpft. Lösche Childs."));
				DeleteApplicationsInOrder(dataManagerMain, childApp.IdVatRefundApplication);
			}

			// Re-read after the children are gone; refund period dates may be null and are then
			// logged as empty text.
			var applicationToDelete = dataManagerMain.ReadSingleVATRefundApplication(idApplicationToDelete);
			LogArchiveReperaturStep(dataManagerMain, string.Format("Antrag ID: {0}, Erstattungstaat: {1}, Zeitraum {2} bis {3} wird jetzt mit allen Abhängigkeiten gelsöcht.",
																	applicationToDelete.IdVatRefundApplication,
																	applicationToDelete.IdCountryIsoCode,
																	applicationToDelete.RefundPeriodStart != null ? applicationToDelete.RefundPeriodStart.Value.ToShortDateString() : "" ,
																	applicationToDelete.RefundPeriodEnd != null ? applicationToDelete.RefundPeriodEnd.Value.ToShortDateString() : ""));

			// Receipts and their digital copies and goods descriptions must be removed before the
			// application row they depend on.
			DeleteAllDependenciesForApplication(dataManagerMain, applicationToDelete);
			
			dataManagerMain.DeleteSingleVATRefundApplication(applicationToDelete);

			LogArchiveReperaturStep(dataManagerMain, string.Format("Antrag gelöscht"));
		}

		/// <summary>
		/// Removes everything of one client left in the main database, in dependency order:
		/// applications (with children and receipts), then package blobs, then packages, then
		/// suppliers, bank accounts and applicants.
		/// </summary>
		private void DeleteArchiveGarbageInMainDatabase(IDataManager dataManagerMain, int idMandantToRepair)
		{
			LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche restliche Einträge aus der Hauptdatenbank"));
			var packages = dataManagerMain.ReadPaketeFuerMandant(idMandantToRepair);
			foreach (var package in packages)
			{
				var apps = dataManagerMain.ReadAntraegeFuerPaket(package.IdVatRefundApplicationPackage);
				foreach (var app in apps)
				{
					// A child application reached here may already have been deleted through its
					// parent's recursion if it belongs to the same package; the apps list is read
					// once per package beforehand.
					if (dataManagerMain.ReadSingleVATRefundApplication(app.IdVatRefundApplication) == null)
					{
						continue;
					}
					DeleteApplicationsInOrder(dataManagerMain, app.IdVatRefundApplication);
				}

				var packageBlobs = dataManagerMain.ReadPaketBlobFuerPaket(package.IdVatRefundApplicationPackage);
				foreach (var packageBlob in packageBlobs)
				{
					LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche PackageBlobID: {0}", packageBlob.IdVatRefundApplicationPackageBlob));
					dataManagerMain.DeleteSingleVATRefundApplicationPackageBlob(packageBlob);
				}

				LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche PackageId: {0}, Name: {1}", package.IdVatRefundApplicationPackage, package.PaketName));
				dataManagerMain.DeleteSingleVATRefundApplicationPackage(package);
			}

			var suppliers = dataManagerMain.ReadLieferantenFuerMandant(idMandantToRepair);
			foreach (var supplier in suppliers)
			{
				LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche LieferantId {0}, Name {1}", supplier.IdSupplier, supplier.NameFree));
				dataManagerMain.DeleteSingleSupplier(supplier);
			}

			var bankAccounts = dataManagerMain.ReadBankverbindungFuerMandant(idMandantToRepair);
			foreach (var bankAccount in bankAccounts)
			{
				LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche BankAccountId: {0}", bankAccount.IdDetailedBankAccount));
				dataManagerMain.DeleteSingleDetailedBankAccount(bankAccount);
			}

			// Applicants are read for all clients and filtered here by client id, unlike the other
			// reads which are already client specific.
			var applicants = dataManagerMain.ReadAllApplicant();
			foreach (var applicant in applicants)
			{
				if (applicant.IdMandant == idMandantToRepair)
				{
					LogArchiveReperaturStep(dataManagerMain, string.Format("Lösche AntragstellerId = {0}, Name={1}", applicant.IdApplicant, applicant.NameFree));
					dataManagerMain.DeleteSingleApplicant(applicant);
				}
			}
			LogArchiveReperaturStep(dataManagerMain, string.Format("Hauptdatenbank bereinigt."));
		}

		/// <summary>
		/// Deletes, per receipt of the application, its digital receipts and goods descriptions
		/// first and then the receipt itself. Packages and the application row are left to the
		/// caller.
		/// </summary>
		private void DeleteAllDependenciesForApplication(IDataManager dataManagerMain, IVATRefundApplication vatapp)
		{
			var vvBelege = dataManagerMain.ReadBelegeFuerAntrag(vatapp.IdVatRefundApplication);
			foreach(var beleg in vvBelege)
			{
				var digiBelege = dataManagerMain.ReadDigiBelegeFuerBeleg(beleg.IdVVBeleg);
				foreach(var digiBeleg in digiBelege)
				{
					dataManagerMain.DeleteSingleDigitalerBeleg(digiBeleg);
				}
				var goodsDescriptions = dataManagerMain.ReadGoodsdescriptionFuerBeleg(beleg.IdVVBeleg);
				foreach (var goodsDescription in goodsDescriptions)
				{
					dataManagerMain.DeleteSingleGoodsDescription(goodsDescription);
				}
				dataManagerMain.DeleteSingleVVBeleg(beleg);
			}
		}

		#endregion

		/// <summary>
		/// Writes one log entry per step into the given database, tagged with "ArchivReparatur",
		/// the current Windows user and machine, and the current client's Guid. Transaction number
		/// is always 1.
		/// </summary>
		public void LogArchiveReperaturStep(IDataManager dataManager, string logMessage)
		{
			var rootEventLog = dataManager.CreateInstance<ILog>();
			rootEventLog.Timestamp = DateTime.Now;
			rootEventLog.SddMandantGuId = torderelManager.CurrentContext.SddMandantGuid;
			rootEventLog.User = WindowsIdentity.GetCurrent().Name;
			rootEventLog.Workstation = Environment.MachineName;
			rootEventLog.SddTimestamp = DateTime.Now;
			rootEventLog.TransaktionNr = 1;
			rootEventLog.Ordnungsbegriff1 = "ArchivReparatur";
			rootEventLog.Beschreibung = logMessage;

			dataManager.WriteLog(rootEventLog);
		}

		/// <summary>
		/// Archive data is repaired first; the main database is only cleaned when that step returns
		/// true, so a failed restore leaves the main data untouched. Exceptions are traced, shown
		/// and rethrown.
		/// </summary>
		public bool RepairCurruptArchive(IDataManager euvvDataManager, int idMandant)
		{
			try
			{
				LogArchiveReperaturStep(euvvDataManager, string.Format("Reparatur für den Mandanten {0} wird gestartet.", idMandant));
				LogArchiveReperaturStep(euvvDataManager, string.Format("Wiederherstllung der Daten in ArchivDatenbank wird gestartet."));
				if (!RestoreCorrectionApplicationInArchiveDatabase(euvvDataManager, idMandant))
				{
					LogArchiveReperaturStep(euvvDataManager, string.Format("Wiederherstllung nicht möglich. Vorgang wird abgebrochen."));
					return false;
				}
				LogArchiveReperaturStep(euvvDataManager, string.Format("Wiederherstllung der Daten in ArchivDatenbank erfolgreich. Lösche Datenreste in Hauptdatenbank."));
				DeleteArchiveGarbageInMainDatabase(euvvDataManager, idMandant);
				return true;
			}
			catch (Exception e)
			{
				EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Re-registers the archive connection under a fixed key, removing any earlier registration
		/// first because AddNew would otherwise meet an existing key. Returns null when the schema
		/// version cannot be brought in line.
		/// </summary>
		private IDataManagerArchivTarget SetConnectionTargetDatabase(string dataPathTarget)
		{
			try
			{
				if (connectionManager.ContainsKey("Torderel.Ixrenex.VVproArchiv"))
				{
					connectionManager.Remove("Torderel.Ixrenex.VVproArchiv");
				}

				connectionManager.AddNew("Torderel.Ixrenex.VVproArchiv", "WV001500", "DATA", dataPathTarget, "D_VVPRO_USER");

				var euvvLfUManager = workItem.Services.Get<IEuvvLfUManager>(true);

				// For a path with an extension, e.g. "C:\Data\Archiv.db", dbName becomes "Archiv"
				// and the path is cut to "C:\Data" before the version check.
				var dbName = Path.GetFileNameWithoutExtension(dataPathTarget);
				if (!string.IsNullOrEmpty(Path.GetExtension(dataPathTarget)))
				{
					dataPathTarget = Path.GetDirectoryName(dataPathTarget);
				}
				
				//stellt sicher, dass das Schema in dem angegebenen Datenpfad die gleiche Version hat wie die restliche EUVV-anwendung. Dh. wenn noetig, wird geupdatet.
				if (!workItem.Services.Get<IDataPathManager>(true).EnsureDatabaseHasCorrectVersion(euvvLfUManager.HoleGueltigeProgrammKomponentenId(), dataPathTarget, connectionManager, "Torderel.Ixrenex.VVproArchiv", dbName))
				{
					return null;
				}

				return workItem.Services.Get<IDataManagerArchivTarget>(true);
			}
			catch (Exception e)
			{
				EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Finds correction applications in the client's archive and writes their type and parent
		/// link back. Returns false when no archive connection can be made or no archive client
		/// matches the main client's archive Guid.
		/// </summary>
		private bool RestoreCorrectionApplicationInArchiveDatabase(IDataManager euvvDataManager, int idMandant_)
		{
			try
			{
				LogArchiveReperaturStep(euvvDataManager, string.Format("Restore in Archivdatenbank beginnt."));
				var archivPath = GetArchivDatabasePath(euvvDataManager, idMandant_, torderelManager.ActiveDataPath);
				var archivDataManager = SetConnectionTargetDatabase(archivPath);

				if (archivDataManager == null)
				{
					return false;
				}

				var mandantMain = euvvDataManager.ReadSingleMandant(idMandant_);
				// The archive client is matched by ArchivConstraintGuId, not by id, since ids
				// differ between the two databases; FirstOrDefault yields 0 when nothing matches.
				var idMandantArchiv = archivDataManager.ReadAllMandant().Where(mandantArchiveTemp => mandantArchiveTemp.ArchivConstraintGuId == mandantMain.ArchivConstraintGuId).Select(mandantArchiveTemp => mandantArchiveTemp.IdMandant).FirstOrDefault();
				if (idMandantArchiv == 0)
				{
					LogArchiveReperaturStep(euvvDataManager, string.Format("Kein passender Mandant zur Guid {0} in Archivdatenbank gefunden", mandantMain.ArchivConstraintGuId));
					return false;
				}

				LogArchiveReperaturStep(euvvDataManager, string.Format("MandantId in Main {0} entspricht MandantId in Archiv {1}", mandantMain.IdMandant, idMandantArchiv));

				var vatApplications = archivDataManager.ReadAntraegeFuerMandant(idMandantArchiv);
				foreach (var vatApp in vatApplications)
				{
					// Only applications with a reference number can be corrections; the number
					// counts as used when it appears in the transmitted XML of the application's
					// package.
					if (!string.IsNullOrEmpty(vatApp.ReferenceNumber))
					{
						LogArchiveReperaturStep(euvvDataManager, string.Format("Antrag mit ReferenzNummer: {0} gefunden. Prüfe ob Korrekturantrag", vatApp.ReferenceNumber));
						if (IsReferencenNumberUsedInTransmission(archivDataManager, vatApp, vatApp.ReferenceNumber))
						{
							LogArchiveReperaturStep(euvvDataManager, string.Format("Referenznummer zur übermittlung benutzt. Antrag ist ein Korrekturantrag. Erstattungsstaat {0}, Zeitraum {1} bis {2}", 
								                                                    vatApp.IdCountryIsoCode, 
								                                                    vatApp.RefundPeriodStart != null ? vatApp.RefundPeriodStart.Value.ToShortDateString() : string.Empty, 
								                                                    vatApp.RefundPeriodEnd != null ? vatApp.RefundPeriodEnd.Value.ToShortDateString() : string.Empty));
							vatApp.Typ = "KA";

							var possibleParentApps = GetPossibleParentsForApplication(archivDataManager, vatApp);
							LogArchiveReperaturStep(euvvDataManager, string.Format("Anzahl potenzieller Parents: {0}", possibleParentApps.Count));
							// With no candidate the application is still written back as "KA"
							// without a parent.
							if (possibleParentApps.Count == 1)
							{
								vatApp.IdVatRefundApplicationParent = possibleParentApps[0].IdVatRefundApplication;
							}
							else if (possibleParentApps.Count > 1)
							{
								// With several candidates the closest one sent before this
								// application is chosen, which needs a send date; without one the
								// application is skipped and not written back at all, so its "KA"
								// type is not stored.
								if (vatApp.SentDateTime == null)
								{
									continue;
								}
								// Returns null if no candidate has a send date earlier than this
								// one.
								var minParentApp = GetLastOneBeforeSentDateOfCorrectionApplication(possibleParentApps, vatApp.SentDateTime.Value);
								if (minParentApp != null)
								{
								vatApp.IdVatRefundApplicationParent = minParentApp.IdVatRefundApplication;
								LogArchiveReperaturStep(euvvDataManager, string.Format("Wahrscheinlichster Parent über SentDateTime Vergleich (KA {0} zu EA {1}): ParentId: {2}, Erstattungsstaat {3}, Zeitraum {4} bis {5}",
								                                                        vatApp.SentDateTime.Value,																																														
								                                                        minParentApp.SentDateTime != null ? minParentApp.SentDateTime.Value.ToShortDateString() + " " + minParentApp.SentDateTime.Value.ToShortTimeString() : string.Empty,
								                                                        minParentApp.IdVatRefundApplication,
								                                                        minParentApp.IdCountryIsoCode,
								                                                        minParentApp.RefundPeriodStart != null ? minParentApp.RefundPeriodStart.Value.ToShortDateString() : string.Empty,
								                                                        minParentApp.RefundPeriodEnd != null ? minParentApp.RefundPeriodEnd.Value.ToShortDateString() : string.Empty));
								}
							}

							archivDataManager.WriteVATRefundApplication(vatApp, vatApp.SentDateTime, idMandantArchiv);
							LogArchiveReperaturStep(euvvDataManager, string.Format("Angepasster Korrekturantrag wurde zurückgeschrieben"));
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Returns the candidate with the latest send date strictly before sentDateTime, e.g.
		/// candidates sent on the 1st and 10th against a correction sent on the 12th give the one
		/// from the 10th; candidates without a send date are ignored.
		/// </summary>
		private IVATRefundApplication GetLastOneBeforeSentDateOfCorrectionApplication(IList<IVATRefundApplication> possibleParents, DateTime sentDateTime)
		{
			var orderedByClosest = possibleParents.Where(vat => vat.SentDateTime != null && vat.SentDateTime.Value.CompareTo(sentDateTime) < 0).OrderByDescending(vat => vat.SentDateTime.Value).ToList();
			if (orderedByClosest.Count > 0)
			{
				return orderedByClosest[0];
			}
			return null;
		}
	
		private IList<IVATRefundApplication> GetPossibleParentsForApplication(IDataManagerArchivTarget archivDataManager, IVATRefundApplication application)
		{
			var findParentApplication = new FindParentsForVatRefundApplication(archivDataManager, application);
			return findParentApplication.GetPossibleParents();
		}

		/// <summary>
		/// Only the first blob of type "XML" in the package is searched; the result is decided by
		/// it and later XML blobs are not looked at. An application without a package never counts
		/// as transmitted.
		/// </summary>
		private bool IsReferencenNumberUsedInTransmission(IDataManagerArchivTarget archivDataManager, IVATRefundApplication application, string referenceNumber)
		{
			var idVatApp = application.IdVatRefundApplicationPackage;
			if(idVatApp == null)
			{
				return false;
			}
			var packageBlobs = archivDataManager.ReadPaketBlobFuerPaket(idVatApp.Value);
			foreach (var blob in packageBlobs)
			{
				if (blob.FileTyp == "XML")
				{
					var xmlBytes = blob.FileBinary as byte[];
					// Decodes the XML bytes with code page 28605 and does a plain substring
					// search, so a reference number contained inside a longer value also matches.
					return Encoding.GetEncoding(28605).GetString(xmlBytes).Contains(referenceNumber);
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the archive path from the current data path and the client's relative archive
		/// path; returns an empty string if either part is empty.
		/// </summary>
		private string GetArchivDatabasePath(IDataManager euvvDataManager, int internalMandantId, string curEuvvDataPath)
		{
			try
			{
				var euvvMandant = euvvDataManager.ReadSingleMandant(internalMandantId);
				if (string.IsNullOrEmpty(euvvMandant.ArchivDatenbankRelativPfad))
				{
					return string.Empty;
				}

				if (string.IsNullOrEmpty(curEuvvDataPath))
				{
					return string.Empty;
				}

				return Path.Combine(curEuvvDataPath, euvvMandant.ArchivDatenbankRelativPfad);
			}
			catch (Exception e)
			{
				EuvvExceptionHandler.TraceAndShowException(e, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
				throw;
			}
		}

		/// <summary>
		/// Reports every archived client whose main database still holds packages, applications or
		/// receipts; the out list is always created, empty when none are found.
		/// </summary>
		public bool CorruptArchiveInDatabes(IDataManager euvvDataManager, out List<int> corruptMandantIds)
		{
			corruptMandantIds = new List<int>();
			foreach (var euvvMandant in euvvDataManager.ReadAllMandant())
			{
				if (IsArchived(euvvDataManager, euvvMandant) && IsArchiveCorrupt(euvvDataManager, euvvMandant.IdMandant))
				{
					corruptMandantIds.Add(euvvMandant.IdMandant);
				}
			}
			return corruptMandantIds.Count > 0;
		}

		/// <summary>
		/// Any remaining package, application or receipt in the main database marks the archive as
		/// corrupt.
		/// </summary>
		private bool IsArchiveCorrupt(IDataManager euvvDataManger, int idMandant)
		{
			var numPackages = euvvDataManger.ReadPaketeFuerMandant(idMandant).Count;
			var numApplications = euvvDataManger.ReadAntraegeFuerMandant(idMandant).Count;
			var numVVBelege = euvvDataManger.ReadBelegeFuerMandant(idMandant).Count;
			var sum = numPackages + numApplications + numVVBelege;
			return sum > 0;
		}

		/// <summary>
		/// A client counts as archived once it carries an archive Guid.
		/// </summary>
		private bool IsArchived(IDataManager euvvDataManager, IMandant euvvMandant)
		{
			return !string.IsNullOrEmpty(euvvMandant.ArchivConstraintGuId);
		}
	}
}
