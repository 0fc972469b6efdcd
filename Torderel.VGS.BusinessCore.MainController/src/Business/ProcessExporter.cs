namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Messages;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;
    using Torderel_VGS_CLR;

    /// <summary>
    /// This class provides methods to export processes to a CXM file.
    /// </summary>
    public class ProcessExporter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessExporter"/> class.
        /// </summary>
        /// <param name="businessController">BusinessController</param>
        public ProcessExporter(BusinessController businessController)
        {
            this.BusinessController = businessController;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the business controller
        /// </summary>
        private BusinessController BusinessController { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Exports the selected TreeEntry-List.
        /// </summary>
        /// <param name="treeEntryList">Tree entry list which processes should be exportet.</param>
        /// <param name="filePath">Path of the export tree.</param>
        public void DoExport(ITreeEntryList treeEntryList, string filePath)
        {
            this.DoExport(treeEntryList, filePath, false);
        }

        /// <summary>
        /// Exports the selected TreeEntry-List.
        /// </summary>
        /// <param name="treeEntryList">Tree entry list which processes should be exportet.</param>
        /// <param name="filePath">Path of the export tree.</param>
        /// <param name="bSilent">Indicates whether to not ask for starting Checkpad after the export.</param>
        public void DoExport(ITreeEntryList treeEntryList, string filePath, bool bSilent)
        {
            try
            {
                bool bExportSuccessful = true;  // Indicates whether the export was successful at all

                if (treeEntryList is TreeEntryList treeEntries)
                {
                    XElement mainNode = new XElement("Check");
                    // The timestamp uses the sortable "s" pattern with the invariant culture, so
                    // the file does not depend on the locale.
                    mainNode.Add(new XAttribute("ClDatum", DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo)));

                    // Map for searching ParentNodes
                    Dictionary<int?, XElement> map = new Dictionary<int?, XElement> { { 0, mainNode } };

                    foreach (TreeEntry treeEntry in treeEntries)
                    {
                        TreeEntry treeEntryToExport = treeEntry;
                        // A null reference inside one entry marks the export as partly failed, but
                        // the loop continues with the next entry.
                        try
                        {
                            if (treeEntry.TreeEntryFolderKZ == 1)
                            {
                                // Folder
                                if (treeEntry.TreeEntryParentID == null)
                                {
                                    // Top-level entries are normalized to parent 0. This writes
                                    // back onto the caller's entry.
                                    treeEntry.TreeEntryParentID = 0;
                                }

                                // For TreeEntries that miss a parent, I guess it can cause the same as the NullReferenceException for the Process
                                if (map.ContainsKey(treeEntry.TreeEntryParentID))
                                {
                                    XElement folderNode = new XElement("Ordner");
                                    folderNode.Add(new XAttribute("Guid", treeEntry.TreeEntryUniqueID));
                                    folderNode.Add(new XAttribute("OrdnerName", treeEntry.TreeEntryName));
                                    map[treeEntry.TreeEntryParentID].Add(folderNode);

                                    // Add to map as new parent
                                    map.Add(treeEntry.TreeEntryID, folderNode);
                                }
                            }
                            else
                            {
                                if (treeEntry.TreeEntryParentID == null)
                                {
                                    treeEntry.TreeEntryParentID = 0;
                                }

                                // Only entries with both a process id and a released version
                                // export the stored process XML, and a missing value counts as 0.
                                int processID = treeEntry.ProcessID ?? 0;
                                int releasedVersion = treeEntry.ProcessVersionReleased ?? 0;

                                if (processID != 0 && releasedVersion != 0)
                                {
                                    // The Vorlage wrapper tags are stripped before parsing, so the
                                    // VL element can be found at the document root.
                                    using (TextReader reader = new StringReader(this.BusinessController.VgsManager.GetExportItem(processID, releasedVersion).Replace("<Vorlage>", string.Empty).Replace("</Vorlage>", string.Empty)))
                                    {
                                        XDocument xmldoc = XDocument.Load(reader);

                                        if (treeEntry.TreeEntryParentID == null)
                                        {
                                            treeEntry.TreeEntryParentID = 0;
                                        }

                                        if (map.ContainsKey(treeEntry.TreeEntryParentID))
                                        {
                                            // When the root is not VL, this is null, and adding
                                            // null to the parent is a no-op.
                                            XElement processNode = xmldoc.Element("VL");
                                            map[treeEntry.TreeEntryParentID].Add(processNode);
                                        }
                                    }
                                }
                                else
                                {
                                    // An entry without a process but with a calling function is
                                    // exported as a shortcut, built as a minimal VL element with
                                    // fixed status and id values.
                                    if (treeEntry.TreeCallingFunction != null)
                                    {
                                        XElement processNode = new XElement("VL");
                                        processNode.Add(new XAttribute("Guid", treeEntry.TreeEntryUniqueID));
                                        processNode.Add(new XAttribute("VlName", treeEntry.TreeEntryName));
                                        processNode.Add(new XAttribute("VlStatus", "0"));
                                        processNode.Add(new XAttribute("VlID", "1"));

                                        ICallingParameter param = treeEntry.TreeCallingFunc.GetFunctionParameter(VGSParameterKeys.DocumentTemplatePath);
                                        if (param != null)
                                        {
                                            string oldCxmDocPath = param.Value;
                                            string[] oldCxmDocPathParts = oldCxmDocPath.Split(new[] { @"\TORDEREL\DATEN\CHECK\" }, StringSplitOptions.None);
                                            if (oldCxmDocPath.Contains(@":\TORDEREL\DATEN\CHECK\"))
                                            {
                                                // A matching path is rewritten to a relative form
                                                // starting with a dollar sign. The parameter object
                                                // itself is changed as well.
                                                param.Value = @"$\" + oldCxmDocPathParts[1];
                                            }

                                            processNode.Add(new XAttribute("VlPfad", param.Value));
                                        }

                                        XElement VPNode = new XElement("VP");
                                        // Each export gets a new VP id, so repeated exports of the
                                        // same tree differ.
                                        VPNode.Add(new XAttribute("VpUniqueID", Guid.NewGuid().ToString()));
                                        VPNode.Add(new XAttribute("VpEbene", "-1"));
                                        VPNode.Add(new XAttribute("VpRangfolge", "-1"));
                                        processNode.Add(VPNode);

                                        if (map.ContainsKey(treeEntry.TreeEntryParentID))
                                        {
                                            map[treeEntry.TreeEntryParentID].Add(processNode);
                                        }
                                    }
                                }
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            bExportSuccessful = false;

                            Tracer.Error(
                                "Torderel.VGS.Client.Error",
                                $"Eintrag mit VlID: {treeEntryToExport.ProcessID} und TreeEntryName: {treeEntryToExport.TreeEntryName} konnte nicht exportiert werden. Siehe ExceptionTrace.");

                            // Handle exception
                            ExceptionHandler.HandleCommonException(ex);
                        }
                    }

                    // Write xml-file
                    bool retVal = new CxmDecoder().Encode(filePath, mainNode.ToString());

                    if (!retVal)
                    {
                        // Inform user about failure
                        throw new InvalidOperationException("Export war nicht erfolgreich! CxmDecoder.Encode lieferte als Rückgabewert: " + retVal);
                    }

                    // Set message after export
                    if (!bSilent)
                    {
                        // Without silent mode, the message tells the user whether every entry was
                        // exported or only part of them.
                        if (!bExportSuccessful)
                        {
                            this.BusinessController.WorkItem.RootWorkItem
                                .Services.Get<IMessageManager>().Show("PCV00030", filePath);
                        }
                        else
                        {
                            this.BusinessController.WorkItem.RootWorkItem
                                .Services.Get<IMessageManager>().Show("PCV00031", filePath);
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Handle exception
                ExceptionHandler.HandleCommonException(ex);

                // Inform user about failure
                this.BusinessController.WorkItem.RootWorkItem.Services.Get<IMessageManager>().Show("PCV00032", null);
            }
        }

        #endregion
    }
}
