using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Compression;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Works on branchen.dat in the folder given by the parameters. Mode 1 checks for an industry
    /// file, 2 extracts meta.xml, and 3 extracts a named file. The result is "1" or empty and
    /// replaces the parameter list in State.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OfficeZipToDbWorkItem")]
    [ActionContext("WorkItem")]
    public class OfficeZipToDbWorkItem : AnseBaseWorkItem
    {
        /// <summary>
        /// Set by the archive error handler. Once set, it is never reset, so a later run in the
        /// same instance also reports failure.
        /// </summary>
        private string zipExceptionOccured = String.Empty;

        #region Constructors

        [InjectionConstructor]
        public OfficeZipToDbWorkItem()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // Optional: Freigabe von Ressourcen (zum Beispiel Subscriptions)
            }

            base.Dispose(disposing);
        }

        #endregion Constructors

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWorkItem();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "OfficeZipToDbWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunWorkItem()
        {
            Tracer.Information(TraceCategories.Default, "OfficeZipToDbWorkItem: RunWorkItem");
            string returnValue = "";

            // Code für die WorkItem-Logik
            IList<string> listZipParams = State["Torderel.Raltevan.ApplicationComponents.Anse.OfficeFilesToZip"] as IList<string>;
            // Parameters are mode, extraction path, source folder and an optional file name. The
            // path needs at least 2 characters because mode 1 takes its first two.
            if (listZipParams != null &&
                listZipParams.Count >= 3 &&
                !String.IsNullOrEmpty(listZipParams[0]) &&
                !String.IsNullOrEmpty(listZipParams[1]) &&
                listZipParams[1].Length >= 2 &&
                !String.IsNullOrEmpty(listZipParams[2]))
            {
                string extractionPath = listZipParams[1];
                string sourcePath = listZipParams[2];

                ICompressionService ziper = Services?.Get<ICompressionService>();
                if (ziper != null)
                {
                    string path = Path.Combine(sourcePath, @"branchen.dat");
                    IArchive archive = ziper.OpenDiskArchive(path);
                    if (archive.Exists)
                    {
                        SecureString irwkey = Services.Get<IRsCoreKeyService>()?.ReadRatRepKey();
                        if (irwkey != null)
                        {
                            archive.SetDecryptionPassword(irwkey);
                            IArchiveEvents events = ziper.CreateEventHandler();
                            events.ItemException += ZipExceptions;
                            try
                            {
                                if (String.CompareOrdinal(listZipParams[0], @"1") == 0)
                                {
                                    // Example: an extraction path starting with "12" looks for
                                    // "b12.xml". The path is used as a code only in this mode, and
                                    // nothing is extracted.
                                    string filename = @"b" + extractionPath.Substring(0, 2) + @".xml";
                                    foreach (IFile file in archive.Files)
                                    {
                                        if (String.CompareOrdinal(file.Name, filename) == 0)
                                        {
                                            returnValue = @"1";
                                            break;
                                        }
                                    }
                                }
                                else if (String.CompareOrdinal(listZipParams[0], @"2") == 0)
                                {
                                    IFilter filter = ziper.CreateFilter();
                                    filter.AddNameConstraint(@"meta.xml");
                                    archive.ExtractTo(extractionPath, events, filter);
                                    returnValue = EntzippterFileExists(extractionPath, @"meta.xml");
                                }
                                else if (String.CompareOrdinal(listZipParams[0], @"3") == 0 && listZipParams.Count == 4) // ohne Menü = dann filterung mit testen der Endung
                                {
                                    IFilter filter = ziper.CreateFilter();
                                    filter.AddNameConstraint(listZipParams[3]);
                                    archive.ExtractTo(extractionPath, events, filter);
                                    returnValue = EntzippterFileExists(extractionPath, listZipParams[3]);
                                }
                            }
                            catch (Exception)
                            {
                                returnValue = String.Empty;
                            }
                            finally
                            {
                                events.ItemException -= ZipExceptions;
                            }

                            // An item error makes the whole result fail even if the file was
                            // extracted.
                            if (!String.IsNullOrEmpty(zipExceptionOccured))
                            {
                                returnValue = String.Empty;
                            }
                        }
                    }
                }
            }

            State["Torderel.Raltevan.ApplicationComponents.Anse.OfficeFilesToZip"] = returnValue;
        }

        private void ZipExceptions(object sender, ItemExceptionEventArgs e)
        {
            string fullFilemane = e?.Exception?.CurrentItem?.FullName;
            zipExceptionOccured = String.IsNullOrEmpty(fullFilemane) ? "1" : fullFilemane;

            if (e != null)
            {
                // Stops extraction at the first failing item.
                e.Action = ItemExceptionAction.Break;
            }
        }

        /// <summary>
        /// Returns "1" only if the file is present on disk after extraction.
        /// </summary>
        private string EntzippterFileExists(string pathTemp, string filename)
        {
            if (!String.IsNullOrEmpty(pathTemp) && !String.IsNullOrEmpty(filename))
            {
                if (File.Exists(Path.Combine(pathTemp, filename)))
                {
                    return @"1";
                }
            }
            return String.Empty;
        }

    }
}
