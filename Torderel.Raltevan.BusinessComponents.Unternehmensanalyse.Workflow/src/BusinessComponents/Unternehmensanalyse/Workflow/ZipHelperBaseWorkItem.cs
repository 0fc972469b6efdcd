using System;
using System.Collections.Generic;
using System.Data;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ValueObject;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Messages;
using System.IO;
using Torderel.Framework.Compression;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
	/// <summary>
	/// Shared state across calls: zipExceptionOccured is an instance field, so one instance must
	/// not zip or unzip on two threads at once.
	/// </summary>
	[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ZipHelperBaseWorkItem")]
	[ActionContext("WorkItem")]
	public class ZipHelperBaseWorkItem : AnseBaseWorkItem
	{
		/// <summary>
		/// Empty means no item error so far; the first failing item's name (or an exception
		/// message) is kept and later ones are ignored.
		/// </summary>
		private string zipExceptionOccured = "";

		/// <summary>
		/// this ctor MUST be public because is want to create it
		/// from external !
		/// </summary>
		[InjectionConstructor]
		public ZipHelperBaseWorkItem()
		{
		}

		/// <summary>
		/// Gibt die Ressourcen frei
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// ZipFilesAnsOtherArchives Unzip Action
		/// </summary>
		public bool UnzipTheFiles(string zipfilename, string extractPath, IList<string> listFilesInZipArchive = null)
		{
			bool returnValue = false;

			// The archive is expected to sit inside the extraction folder itself, so zipfilename
			// is a name relative to extractPath.
			string fullZipFilename = Path.Combine(extractPath, zipfilename);

			if (File.Exists(fullZipFilename))
			{
				// Reset before each run so an error from an earlier zip or unzip does not fail
				// this one.
				this.zipExceptionOccured = "";

				ICompressionService compressionService = this.Services.Get<ICompressionService>();
				if (compressionService != null)
				{
					IArchive archive = compressionService.OpenDiskArchive(fullZipFilename);
					// When the archive does not exist the method still falls through to the delete
					// below and returns false.
					if (archive.Exists)
					{
						IArchiveEvents erlandFil = compressionService.CreateEventHandler();
						erlandFil.ItemException += ZipExceptions;

						try
						{
							// Names are appended, not replaced; the caller's list keeps whatever
							// it held before.
							if (listFilesInZipArchive != null)
							{
								foreach (IFile file in archive.AllFiles)
								{
									listFilesInZipArchive.Add(file.Name);
								}
							}

							archive.ExtractTo(extractPath, erlandFil, (IFilter)null);

							// An item error reported through ZipExceptions does not throw, so
							// success is judged by the error field, not by reaching this line.
							if (String.IsNullOrEmpty(this.zipExceptionOccured))
							{
								returnValue = true;
							}
						}
						catch (Exception)
						{
							// An exception thrown here sets no error text, so the user gets no
							// message for it, only the false result.
							returnValue = false;
						}
						finally
						{
							// Unsubscribe in finally so a reused event handler never keeps calling
							// into this instance.
							erlandFil.ItemException -= ZipExceptions;
						}

						if (!String.IsNullOrEmpty(this.zipExceptionOccured))
						{
							object[] parms = new object[] { this.zipExceptionOccured };
							this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00469", parms, "");
						}
					}
				}

				// am Ende das ZIP wieder löschen
				try
				{
					// The archive is deleted whether extraction succeeded or not, and a failed
					// delete is ignored; callers cannot retry from the same file.
					File.Delete(fullZipFilename);
				}
				catch (Exception)
				{ }
			}

			// False when the file is missing, the compression service is absent, the archive does
			// not exist, or any item failed.
			return returnValue;
		}

		/// <summary>
		/// ZipFilesAnsOtherArchives Zip Action
		/// </summary>
		public bool ZipTheFiles(string fullzipfilename, string zipPath, IList<string> listFiles = null)
		{
			// Dienst holen
			ICompressionService service = this.Services.Get<ICompressionService>();
			// Without the compression service nothing is written and no message is shown.
			if (service == null)
			{
				return false;
			}

			IArchive archive = service.OpenDiskArchive(fullzipfilename);
			// An existing archive is removed first so the new one is built fresh instead of added
			// to the old content.
			if (archive.Exists)
			{
				string deleteResult = "";
				try
				{
					File.Delete(fullzipfilename);
				}
				catch (Exception exc)
				{
					deleteResult = exc.Message;
				}

				// If the old archive cannot be removed the method stops here, with the error
				// message shown, rather than write into it.
				if (!String.IsNullOrEmpty(deleteResult))
				{
					object[] parms = new object[] { deleteResult };
					this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00470", parms, "");

					return false;
				}
			}


			this.zipExceptionOccured = "";

			IArchiveEvents erland = service.CreateEventHandler();
			erland.ItemException += ZipExceptions;

			try
			{
				// With no list, every file under zipPath is packed through the "*.*" filter.
				if (listFiles == null)
				{
					IFilter filter = service.CreateFilter();
					filter.AddNameConstraint("*.*");

					archive.CompressContent(zipPath, (IArchiveEvents)erland, (IFilter)filter);
				}
				else
				{
					// NOTE: If given relative names in 'listFiles' they will be created with the paths of
					//       the current session directory and NOT relative to the project.
					for (int i = 0; i < listFiles.Count; i++)
					{
						// The caller's list is changed in place to absolute paths; relative names
						// resolve against the process's current directory.
						string newItem = Path.GetFullPath(listFiles[i]);
						listFiles[i] = newItem;
					}

					archive.CompressItems(listFiles, zipPath, (IArchiveEvents)erland);
				}

			}
			catch (Exception e)
			{
				// Keeps the item name from ZipExceptions if one was recorded; a single space
				// stands in for an empty message so the check below still sees an error.
				if (String.IsNullOrEmpty(this.zipExceptionOccured))
					this.zipExceptionOccured = String.IsNullOrEmpty(e.Message) ? " " : e.Message;
			}
			finally
			{
				erland.ItemException -= ZipExceptions;
			}

			if (!String.IsNullOrEmpty(this.zipExceptionOccured))
			{
				object[] parms = new object[] { this.zipExceptionOccured };
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00105", parms, "");

				return false;
			}

			return true;
		}

		/// <summary>
		/// whichDokuments is passed unchanged to the delete service; rows with Col_Selected equal
		/// to 1 are removed from the table only when the service reports 0.
		/// </summary>
		public void DoDocDeleteAction(DataTable dataTableVariables, int whichDokuments, DataTable simToolZusatzDataTable = null)
		{
			if ((dataTableVariables == null) || (dataTableVariables.Rows.Count == 0))
			{
				return;
			}

			// Nothing is deleted unless the user answers Yes to the confirmation.
			if (this.ResultMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00457", null) != MessageResult.Yes)
			{
				return;
			}

			IDocsDeleteDlgService docsDeleteDlgService = this.Services.Get<IDocsDeleteDlgService>();
			if (docsDeleteDlgService == null)
			{
				return;
			}

			int docsDeleteInfo = docsDeleteDlgService.DeleteDocuments(dataTableVariables, whichDokuments, false);

			// -1 ends the action silently with no message and no rows changed.
			if (docsDeleteInfo == -1)
			{
				return;
			}

			if (docsDeleteInfo == 0)
			{
				for (int i = 0; i < dataTableVariables.Rows.Count; i++)
				{
					// The cast needs Col_Selected to hold a boxed int; a null or other type throws
					// here.
					if (dataTableVariables.Rows[i].RowState != DataRowState.Deleted && (int)dataTableVariables.Rows[i]["Col_Selected"] == 1)
					{
						// DataTable im Toolkit entsprechend zeilenweise anpassen
						if (simToolZusatzDataTable != null)
						{
							for (int j = 0; j < simToolZusatzDataTable.Rows.Count; j++)
							{
								// The second table lists the same documents in rows of its own, so a
								// row there is matched by its file name.
								if (simToolZusatzDataTable.Rows[j].RowState != DataRowState.Deleted && Equals(simToolZusatzDataTable.Rows[j]["Dateiname"], dataTableVariables.Rows[i]["Dateiname"]))
								{
									simToolZusatzDataTable.Rows[j].Delete();
								}
							}
						}
						// Delete on a row added since the last AcceptChanges removes it at once;
						// otherwise it only marks the row deleted, and the row stays in Rows.
						dataTableVariables.Rows[i].Delete();
						// Steps back so the row that moved into index i is not skipped after a
						// removal.
						i--;
					}
				}
			}
			else
			{
				string messageIDToDataPacket1;
				// 1, 2 and 3 each get their own message; any other nonzero code gets the generic
				// one.
				switch (docsDeleteInfo)
				{
					case 1:
						messageIDToDataPacket1 = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00458";
						break;

					case 2:
						messageIDToDataPacket1 = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00459";
						break;

					case 3:
						messageIDToDataPacket1 = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00460";
						break;

					default:
						messageIDToDataPacket1 = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00461";
						break;
				}

				this.EasyMessageShow(messageIDToDataPacket1, null, "");
			}

			return;
		}

		public void OfficeConverterErrorMsg(int errornumber, string text)
		{
			// Positive numbers are shown with the text; 0 and negatives other than -1 and -2 show
			// nothing.
			if (errornumber > 0)
			{
				object[] parms = new object[] { errornumber.ToString(), text };
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00439", parms, "");
			}
			else if (errornumber == -1)
			{
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00440", null, "");
			}
			else if (errornumber == -2)
			{
				this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00441", null, "");
			}
		}

		/// <summary>
		/// Events for Zipping
		/// </summary>
		private void ZipExceptions(object sender, ItemExceptionEventArgs e)
		{
			// Access errors skip that item and go on without marking the run as failed.
			if (e.Reason == ExceptionReason.Access)
			{
				// Kein Zugriff -> Dateien nicht entzippen, aber fortfahren
				e.Action = ItemExceptionAction.Skip;
			}
			else
			{
				// Only the first failing item's full name is kept for the message.
				if (String.IsNullOrEmpty(this.zipExceptionOccured))
					this.zipExceptionOccured = e.Exception.CurrentItem.FullName;

				// Bei allen anderen Fehlern abbrechen
				e.Action = ItemExceptionAction.Abort;
			}
		}
	}
}
