using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.Data;
using Torderel.ProCheckPro.Components.Interface;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel_VGS_CLR;
using System.Threading;

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    public class ProcessImporter
    {
        private readonly Dictionary<XElement, TreeEntry> elementToTreeEntryDictionary = new Dictionary<XElement, TreeEntry>();
        private readonly List<ImporterItem> exchangeImporterItemsList = new List<ImporterItem>();
        private readonly Dictionary<string, int> mapVpUniqueIDsToNewlyCreatedVpIDs = new Dictionary<string, int>();
        private readonly Dictionary<string, IProcess> processesToImport = new Dictionary<string, IProcess>();
        private readonly TreeEntryList treeEntriesNotInDb = new TreeEntryList();
        private readonly TreeEntryList treeEntryList = new TreeEntryList();
        private int counterId = 1;
        private XDocument processesFromFile;
        private HashSet<string> processGuidsToImport = new HashSet<string>();
        private QualificationList qualificationsList = null;
        private TreeEntryList treeEntryListDb = null;
        private readonly QualificationList listOfNotExistingQualifications = new QualificationList();
        private int indexLinks = 0;
        private Int16 indexPosition;
        private readonly SynchronizationContext syncContext;
        private readonly bool getActivityIdFromDb;

        internal ProcessImporter(string filePath, BusinessController businessController, bool getActivityIdFromDb)
        {
            processesFromFile = null;

            this.getActivityIdFromDb = getActivityIdFromDb;
            syncContext = SynchronizationContext.Current;

            FilePath = filePath;
            BusinessController = businessController;

            InitializeProcessImporter(new HashSet<string>());
        }

        public TreeEntryList TreeEntryList
        {
            get { return treeEntryList; }
        }

        public IList<IProcess> ProcessesToImport
        {
            get { return processesToImport.Values.ToList(); }
        }

        public string FilePath { get; }

        private BusinessController BusinessController { get; }

        /// <summary>
        /// The list is loaded once per importer. A missing or mistyped result becomes an empty
        /// list.
        /// </summary>
        private QualificationList QualificationsList => qualificationsList ?? (qualificationsList = BusinessController.GetQualificationList() as QualificationList ?? new QualificationList());

        private TreeEntryList TreeEntryListDb => treeEntryListDb ?? (treeEntryListDb = BusinessController.TreeEntries.GetReleasedTreeEntryList(false, false) as TreeEntryList ?? new TreeEntryList());

        /// <summary>
        ///     Initialised mit ALLEN Prozessen und verrechnet die Liste mit processesToImport
        /// </summary>
        /// <returns>eine liste mit allen Prozessen, eingeschränkt auf die in processesToImport</returns>
        public IList<IProcess> GetAllProcesses()
        {
            // The tree is re-read with every process Guid in the file selected, so all processes
            // come back with their steps.
            var tempProcessGuidsToImport = new HashSet<string>(GetProcessGuidList());
            InitializeProcessImporter(tempProcessGuidsToImport);
            var tempResultProcessList =
                (processesToImport.Where(keyValuePair => keyValuePair.Value != null)
                    .Select(keyValuePair => keyValuePair.Value)).ToList();
            return tempResultProcessList;
        }


        public IProcess GetProcess(string processUniqueId)
        {
            if (!string.IsNullOrEmpty(processUniqueId))
            {
                // Only a Guid known from the last read is accepted. The importer is then
                // re-initialised with just that process, and the other processes lose their steps.
                if (processesToImport.ContainsKey(processUniqueId))
                {
                    var tempProcessGuidsToImport = new HashSet<string> {processUniqueId};
                    InitializeProcessImporter(tempProcessGuidsToImport);

                    if (processesToImport.ContainsKey(processUniqueId))
                    {
                        return processesToImport[processUniqueId];
                    }
                }
            }

            return null;
        }

        public List<ImporterItem> GetProcessDifferenceFromImportedProcesses()
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                var stopwatch = new System.Diagnostics.Stopwatch();

                if (Tracer.ShouldTrace(Level.Verbose))
                {
                    stopwatch.Start();
                }

                // die Prozesse aus der DB zum Ermitteln der Unterschiede
                var readProcessDescriptorList = BusinessController.DataController.GetProcessDescriptors(GetProcessGuidList());
                // Comparison results are appended to exchangeImporterItemsList, which is cleared
                // only by InitializeProcessImporter. Calling this twice without re-initialising
                // duplicates the items.
                DiffProcessGuids(treeEntryList, readProcessDescriptorList);

                if (Tracer.ShouldTrace(Level.Verbose))
                {
                    stopwatch.Stop();
                    Tracer.Verbose("Torderel.VGS.BusinessCore",
                        "Ermittlung der Unterschiede Prozesse in DB und Importfile - Elapsed Time in ms: " +
                        stopwatch.ElapsedMilliseconds);
                }

                return exchangeImporterItemsList;
            }
        }

        /// <summary>
        /// Ruft die Importroutine mit allen zu importierenden ImporterItems auf.
        /// </summary>
        /// <param name="importerItemsList">Die Importer items.</param>
        /// <param name="dialogParametersIn">The dialog parameters in.</param>
        /// <returns>true - wenn erfolgreich, false sonst.</returns>
        public bool ImportItems(IReadOnlyCollection<ImporterItem> importerItemsList, IDictionary<DialogParameterKeys, string> dialogParametersIn)
        {
            return ImportItems(importerItemsList, dialogParametersIn, false);
        }

        /// <summary>
        /// Ruft die Importroutine mit allen zu importierenden ImporterItems auf.
        /// </summary>
        /// <param name="importerItemsList">Die Importer items.</param>
        /// <param name="dialogParametersIn">The dialog parameters in.</param>
        /// <param name="bSilent">Wenn true, wird weder die erfolgreiche noch die nicht-erfolgreiche Meldung angezeigt.</param>
        /// <returns>true - wenn erfolgreich, false sonst.</returns>
        public bool ImportItems(IReadOnlyCollection<ImporterItem> importerItemsList, IDictionary<DialogParameterKeys, string> dialogParametersIn, bool bSilent)
        {
            Guard.ArgumentNotNull(importerItemsList, "importerItemsList");
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                try
                {
                    var tempProcessGuidsToImport = new HashSet<string>();
                    foreach (var item in importerItemsList.Where(item => item.Import && !string.IsNullOrEmpty(item.TreeEntryItemToImport?.ProcessUniqueID)))
                    {
                        tempProcessGuidsToImport.Add(item.TreeEntryItemToImport.ProcessUniqueID);
                    }

                    // The tree is rebuilt with only the selected processes, so their steps are
                    // parsed before any saving starts.
                    InitializeProcessImporter(tempProcessGuidsToImport);

                    // Qualifications found during parsing that are missing from the database are
                    // inserted first. If this fails, only a trace is written and the import
                    // continues.
                    if (listOfNotExistingQualifications.Count > 0 && !BusinessController.SaveQualifications("Insert", listOfNotExistingQualifications))
                    {
                        Tracer.Error("Torderel.VGS.Client.Error", "Neue Qualifikationen konnten nicht gespeichert werden.");
                    }

                    var pluginManager = BusinessController.WorkItem.Services.Get<IPlugInManager>();
                    if (pluginManager != null)
                    {
                        pluginManager.LoadPlugIn("Torderel.ProCheckPro.Components.Navigation");
                        pluginManager.ActivatePlugIns();
                    }
                    
                    var workItemService = BusinessController.WorkItem.Services.Get<IWorkItemManager>();
                    if (workItemService != null)
                    {
                        var itemExplorerWorkItem = workItemService.GetWorkItem(BusinessController.WorkItem.RootWorkItem, "Torderel.ProCheckPro.Components.Navigation.ItemExplorerWorkItem");

                        // The navigation work item is started in interface mode before tree
                        // entries are added through it.
                        if (itemExplorerWorkItem is UIWorkItem && itemExplorerWorkItem.State != null)
                        {
                            itemExplorerWorkItem.State["Usage"] = "Interface";
                            itemExplorerWorkItem.Run();
                        }

                        var navigationExplorerWorkItem = (INavigationExplorerWorkItem)itemExplorerWorkItem;

                        if (navigationExplorerWorkItem != null)
                        {
                            // erzeuge für kopierte und treeentryItems, für die es keinen Processs gibt, neue Guids
                            // diese sind in _treeEntriesNotInDb enthalten
                            // mit erzeuge Liste der Parent-TreeEntries mit originaler Guid

                            var parentTreeEntriesOriginalKey = new Dictionary<string, TreeEntry>();

                            // For items imported as copies, all ancestor folders are collected
                            // once, keyed by their original Guid. This has to happen before
                            // MakeNewTreeGuidsForCopy changes the Guids.
                            foreach (var importerItem in importerItemsList)
                            {
                                if (importerItem.Import && importerItem.AsCopy)
                                {
                                    var tempParentTreeEntryList = GetParentTreeEntries(importerItem.TreeEntryItemToImport);

                                    foreach (var parentTreeEntry in tempParentTreeEntryList)
                                    {
                                        if (!parentTreeEntriesOriginalKey.ContainsKey(parentTreeEntry.TreeEntryUniqueID))
                                        {
                                            parentTreeEntriesOriginalKey.Add(parentTreeEntry.TreeEntryUniqueID, parentTreeEntry);
                                        }
                                    }
                                }
                            }

                            MakeNewTreeGuidsForCopy(ref parentTreeEntriesOriginalKey);

                            // The renamed ancestor folders are added as entries that are not yet
                            // in the database.
                            treeEntriesNotInDb.AddRange(parentTreeEntriesOriginalKey.Values);

                            var notImportTreeEntries = new Dictionary<string, TreeEntry>();
                            var importTreeEntries = new Dictionary<string, TreeEntry>();

                            // Folders that occur only above deselected items are removed from
                            // treeEntriesNotInDb in the next block. Folders shared with a selected
                            // item stay.
                            foreach (var importerItem in importerItemsList)
                            {
                                if (!importerItem.Import)
                                {
                                    var tempParentTreeEntryList = GetParentTreeEntries(importerItem.TreeEntryItemToImport);

                                    foreach (var treeEntry in tempParentTreeEntryList.Where(treeEntry => !notImportTreeEntries.ContainsKey(treeEntry.TreeEntryUniqueID)))
                                    {
                                        notImportTreeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                                    }
                                }
                            }


                            foreach (var importerItem in importerItemsList)
                            {
                                if (importerItem.Import)
                                {
                                    var tempParentTreeEntryList = GetParentTreeEntries(importerItem.TreeEntryItemToImport);

                                    foreach (var treeEntry in tempParentTreeEntryList.Where(treeEntry => !importTreeEntries.ContainsKey(treeEntry.TreeEntryUniqueID)))
                                    {
                                        importTreeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                                    }
                                }
                            }

                            // treeEntriesNotInDb auf die zu importierenden Nodes einschränken
                            {
                                // 1. alle nur in notImportTreeEntries enthaltenen Nodes aus _treeEntriesNotInDb entfernen

                                foreach (var kvp in notImportTreeEntries.Where(kvp => !importTreeEntries.ContainsKey(kvp.Key)))
                                {

                                    // Only the first matching entry is removed for each key. The
                                    // loop stops right after Remove, so it never keeps enumerating
                                    // a list it has changed.
                                    foreach (var treeEntry in treeEntriesNotInDb.Where(treeEntry => treeEntry.TreeEntryUniqueID == kvp.Key))
                                    {
                                        if (treeEntriesNotInDb.Remove(treeEntry))
                                        {
                                            break;
                                        }
                                    }
                                }

                                // 2. Nodes aus _treeEntriesNotInDb entfernen, die in keiner der beiden Listen enthalten sind
                                var tempTreeEntryListToRemove = new TreeEntryList();
                                // The entries are collected into a separate list first, because
                                // removing them while enumerating treeEntriesNotInDb would
                                // invalidate the enumerator.
                                tempTreeEntryListToRemove.AddRange(treeEntriesNotInDb.Where(treeEntry => !importTreeEntries.ContainsKey(treeEntry.TreeEntryUniqueID) && !notImportTreeEntries.ContainsKey(treeEntry.TreeEntryUniqueID)));

                                foreach (var treeEntry in tempTreeEntryListToRemove)
                                {
                                    treeEntriesNotInDb.Remove(treeEntry);
                                }
                            }


                            var tempImporItemList = new List<ImporterItem>();

                            // die Commands erzeugen
                            foreach (var treeEntry in treeEntryList)
                            {
                                ImporterItem importerItem;
                                if (ImporterListContainsTreeEntry(importerItemsList, treeEntry, out importerItem))
                                {
                                    tempImporItemList.Add(importerItem);
                                }
                                else
                                {
                                    // hier einen ImporterItem aus TreeEntriesNotInDb heraussuchen
                                    // Übergabe dieses Items
                                    var newTreeEntry = GetTreeEntryFromTreeEntriesNotInDb(treeEntry);

                                    if (treeEntriesNotInDb != null)
                                    {
                                        importerItem = new ImporterItem
                                        {
                                            // damit keine Änderung am OriginalTreeEntriplItem gemacht wird
                                            TreeEntryItemToImport = newTreeEntry,
                                            Import = true,
                                        };

                                        tempImporItemList.Add(importerItem);
                                    }
                                    else
                                    {
                                        string tempMessageString = "TreeElement nicht in ImporterListe verfügbar! -> " + treeEntry.TreeEntryName + ", " + treeEntry.TreeEntryUniqueID;
                                        Tracer.Error("Torderel.VGS.Client.Error", tempMessageString);
                                    }
                                }
                            }

                            // nach treeEntry imporItems sortieren
                            var folderImporterItems = new List<ImporterItem>();
                            foreach (var importerItem in tempImporItemList)
                            {
                                if (!importerItem.Import)
                                {
                                    continue;
                                }

                                var processUniqueId = importerItem.TreeEntryItemToImport?.ProcessUniqueID;

                                // Prozess im Link	ist nicht vorhanden und kein Ordner							
                                if (importerItem.TreeEntryDB == null && importerItem.TreeEntryItemToImport != null && string.IsNullOrEmpty(processUniqueId))
                                {
                                    // deutet auf Programmfunktion in einer Vorlage
                                    AddTreeEntry(importerItem, navigationExplorerWorkItem);
                                }
                                else
                                {
                                    // nicht überschreiben Kopie anlegen oder neuerstellung
                                    if (importerItem.AsCopy)
                                    {
                                        // Selbstreferenzierung auf TreeEntryItemToImport probieren
                                        UpdateTreeUniqueIDs(importerItem.TreeEntryItemToImport, parentTreeEntriesOriginalKey);

                                        if (importerItem.TreeEntryItemToImport != null)
                                        {
                                            // Kennzeichnung als Kopie
                                            importerItem.TreeEntryItemToImport.TreeEntryName += " (Kopie)";

                                            // A copied process gets a new ProcessUniqueID. A
                                            // copied entry without a process gets a new
                                            // TreeEntryUniqueID.
                                            if (processUniqueId != null)
                                            {
                                                importerItem.TreeEntryItemToImport.ProcessUniqueID = Guid.NewGuid().ToString();
                                            }
                                            else
                                            {
                                                importerItem.TreeEntryItemToImport.TreeEntryUniqueID = Guid.NewGuid().ToString();
                                            }

                                            AddTreeEntry(importerItem, navigationExplorerWorkItem);
                                        }

                                    }

                                    // Prozess
                                    if (importerItem.TreeEntryItemToImport != null && importerItem.TreeEntryItemToImport.TreeEntryFolderKZ == 0)
                                    {
                                        if (importerItem.NewlyCreated)
                                        {
                                            AddTreeEntry(importerItem, navigationExplorerWorkItem);
                                        }
                                        if (processUniqueId != null)
                                        {
                                            UpdateProcess(importerItem, processUniqueId, dialogParametersIn);
                                        }
                                    }
                                    else if (importerItem.TreeEntryItemToImport?.TreeEntryFolderKZ == 1)
                                    {
                                        // die Folder später updaten, damit die anderen Sachen fehlerfrei arbeiten
                                        folderImporterItems.Add(importerItem);
                                    }
                                }
                            }

                            UpdateFolders(folderImporterItems);
                          
                            navigationExplorerWorkItem.RefreshTreeViaInterfaceUsage();
                        }
                    }

                    // prüfen, ob der SyncContext noch derselbe ist
                    if (SynchronizationContext.Current != syncContext)
                    {                        
                        Tracer.Warning("Torderel.VGS.BusinessCore", "SyncContext stimmt nicht überein!");
                    }

                    if (!bSilent)
                    {
                        // Without a synchronisation context there is no UI dispatcher, so the
                        // message goes through VgsMessageManager with the main window as owner.
                        if (SynchronizationContext.Current == null)
                        {
                            BusinessController.VgsMessageManager.Show("PCV00034", "Die gewählten Prozesse konnten erfolgreich importiert werden.", "Prozesse importieren", "OK", "Information", true, BusinessController.MainWindow);
                        }
                        else
                        {
                            BusinessController.WorkItem.RootWorkItem.Services.Get<IMessageManager>()?.Show("PCV00034");
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    ExceptionHandler.HandleCommonException(ex);
                    if (!bSilent)
                    {
                        if (SynchronizationContext.Current == null)
                        {
                            BusinessController.VgsMessageManager.Show("PCV00033", "Die gewählten Prozesse konnten nicht importiert werden.\nDer Import-Vorgang wurde abgebrochen.", "Prozesse importieren", "OK", "Warning", true, BusinessController.MainWindow);
                        }
                        else
                        {
                            BusinessController.WorkItem.RootWorkItem.Services.Get<IMessageManager>().Show("PCV00033");
                        }

                    }

                    return false;
                }
            }
        }

        #region ImportMethoden

        /// <summary>
        /// hole die GUIDs der Prozesse aus der Treelist
        /// </summary>
        /// <returns>Liste mit Process GUIDs</returns>
        private List<string> GetProcessGuidList()
        {
            //hole die GUIDs der Prozesse aus der Treelist				
            return treeEntryList.Where(treeEntry => treeEntry.TreeEntryFolderKZ != 1 && treeEntry.ProcessUniqueID != null).Select(treeEntry => treeEntry.ProcessUniqueID).ToList();
        }



        /// <summary>
        /// liest und dekodiert das Xml-Dokument aus der Importdatei
        /// </summary>
        private XDocument ProcessesFromFile
        {
            get
            {
                // The file is decoded only once per importer. Every later
                // InitializeProcessImporter call rebuilds the tree from this cached document. If
                // decoding returns null the field stays null, and the next access tries again.
                if (processesFromFile == null)
                {
                    string tempDecodedCxm = new CxmDecoder().Decode(FilePath);

                    if (string.IsNullOrEmpty(tempDecodedCxm))
                    {
                        Tracer.Warning("Torderel.VGS.BusinessCore", "dekodiertes CXM ist leer!");
                    }

                    Tracer.Verbose("Torderel.VGS.BusinessCore", "Xml dekodiert");

                    if (tempDecodedCxm != null)
                    {
                        // nachdem in den Prozessen das Kommentarfeld mit linefeed eingeführt wurde, entsteht ein problem beim linereader, der trotz exit-command weiterließt, bis EOF
                        tempDecodedCxm = tempDecodedCxm.Replace("}" + System.Environment.NewLine, "}");

                        using (var stringreader = new StringReader(tempDecodedCxm))
                        {
                            var tempReader = XmlReader.Create(stringreader, XmlValidation.GetSettings());
                            processesFromFile = XDocument.Load(tempReader);
                        }
                    }
                }

                return processesFromFile;
            }
        }

        private TreeEntry GetTreeEntryFromTreeEntriesNotInDb(TreeEntry treeEntry)
        {
            return treeEntriesNotInDb.FirstOrDefault(entry => entry.TreeEntryUniqueID == treeEntry.TreeEntryUniqueID);
        }

        /// <summary>
        /// Prüft, ob der TreeEntry in der Importerliste enthalten ist.
        /// </summary>
        /// <param name="treeEntry">TreeEntry</param>
        /// <param name="importerItems">Der importerItems</param>
        /// <param name="importerItem">The item found</param>
        /// <returns>true, falls er gefunden wird</returns>
        private bool ImporterListContainsTreeEntry(IReadOnlyCollection<ImporterItem> importerItems, TreeEntry treeEntry, out ImporterItem importerItem)
        {
            var found = false;
            importerItem = null;

            // Entries without a process are matched by tree Guid, and processes by process Guid.
            // The first match wins.
            if (treeEntry.ProcessUniqueID == null)
            {
                var tempImporItem = importerItems.FirstOrDefault(x => x.TreeEntryItemToImport.TreeEntryUniqueID == treeEntry.TreeEntryUniqueID);
                if (tempImporItem != null)
                {
                    importerItem = tempImporItem;
                    found = true;
                }
            }
            else
            {
                foreach (var item in importerItems.Where(item => item.TreeEntryItemToImport.ProcessUniqueID == treeEntry.ProcessUniqueID))
                {
                    importerItem = item;
                    found = true;
                    break;
                }
            }

            return found;
        }



        private void AddTreeEntry(ImporterItem importerItem, INavigationExplorerWorkItem navigationExplorerWorkItem)
        {
            TreeEntry tempTreeEntry = importerItem.TreeEntryItemToImport;

            // NextID
            if (!string.IsNullOrEmpty(tempTreeEntry.TreeEntryNextUniqueID))
            {
                tempTreeEntry.TreeEntryNextID = GetConvertedItem(tempTreeEntry.TreeEntryNextUniqueID, -1, "TreeEntry").ID;
                if (tempTreeEntry.TreeEntryNextID == -1)
                {
                    tempTreeEntry.TreeEntryNextID = 0;
                }
            }

            // PrevID
            if (!string.IsNullOrEmpty(tempTreeEntry.TreeEntryPrevUniqueID))
            {
                tempTreeEntry.TreeEntryPrevID = GetConvertedItem(tempTreeEntry.TreeEntryPrevUniqueID, -1, "TreeEntry").ID;
                if (tempTreeEntry.TreeEntryPrevID == -1)
                {
                    tempTreeEntry.TreeEntryPrevID = 0;
                }
            }

            // ParentID
            if (!string.IsNullOrEmpty(tempTreeEntry.TreeEntryParentUniqueID))
            {
                tempTreeEntry.TreeEntryParentID = GetConvertedItem(tempTreeEntry.TreeEntryParentUniqueID, -1, "TreeEntry").ID;
                if (tempTreeEntry.TreeEntryParentID == -1)
                {
                    tempTreeEntry.TreeEntryParentID = 0;
                }
            }

            // Wenn FolderKZ nicht gesetzt ist (Prozess ohne Programmfunktion), vergib eine neue Guid für den TreeEntry
            if (tempTreeEntry.TreeEntryFolderKZ == 0 && tempTreeEntry.TreeCallingFunction == null)
            {
                tempTreeEntry.TreeEntryUniqueID = Guid.NewGuid().ToString();

                var convertedItem = GetConvertedItem(tempTreeEntry.ProcessUniqueID, -1, "ActivityProcess");

                if (convertedItem != null)
                {
                    if (tempTreeEntry.TreeEntryCallingFunctionKZ == 1)
                    {
                        tempTreeEntry.ProcessID = null;
                    }
                    else
                    {
                        tempTreeEntry.ProcessID = convertedItem.ID;
                    }
                }
            }

            navigationExplorerWorkItem.AddTreeEntry(importerItem);
        }

        private void DiffProcessGuids(TreeEntryList importedTreeEntryList, IProcessDescriptorList readProcessDescriptorList)
        {
            foreach (var treeEntry in (importedTreeEntryList))
            {
                if (treeEntry.TreeEntryFolderKZ != 1)
                {
                    ProcessDescriptor processDescriptor;
                    TreeEntry treeEntryFound;

                    var inProcessList = ProcessDescriptorListContainsProcess(readProcessDescriptorList, treeEntry.ProcessUniqueID, out processDescriptor);

                    string guid = treeEntry.ProcessUniqueID;
                    bool isCallingFunction = false;

                    if (treeEntry.TreeCallingFunction != null)
                    {
                        guid = treeEntry.TreeEntryUniqueID;
                        isCallingFunction = true;
                    }

                    var inTreeList = TreeEntryListContainsTreeEntryProcess(TreeEntryListDb, guid, out treeEntryFound, isCallingFunction);

                    // The entry already exists when either the process descriptor or the stored
                    // tree entry matches. For program functions the tree Guid is compared, because
                    // their ProcessUniqueID is null.
                    if (inProcessList || inTreeList)
                    {
                        var importerItem = new ImporterItem
                        {
                            AsCopy = false,
                            Release = true,
                            ProcessDescriptorDB = processDescriptor,
                            TreeEntryDB = treeEntryFound,
                            TreeEntryItemToImport = treeEntry,
                            UniqueID = treeEntry.ProcessUniqueID,
                        };

                        // The current time is the default, so a process that is missing from
                        // processesToImport compares as newer and gets preselected.
                        var processObject = DateTime.Now;

                        if (inProcessList && processesToImport != null && processesToImport.Count > 0 && processesToImport.ContainsKey(treeEntry.ProcessUniqueID))
                        {
                            processObject = processesToImport[treeEntry.ProcessUniqueID].AenderungDatum;
                        }

                        DateTime processems = processObject;

                        if (inProcessList)
                        {
                            processems = processDescriptor.ChangeDate.GetValueOrDefault();
                        }

                        // The item is preselected only when the file's change date is later than
                        // the stored one. Equal or older dates leave it deselected.
                        var comparisonResult = processObject.CompareTo(processems);

                        if (comparisonResult == 0)
                        {
                            importerItem.Import = false;
                        }
                        if (comparisonResult > 0)
                        {
                            importerItem.Import = true;
                        }
                        if (comparisonResult < 0)
                        {
                            importerItem.Import = false;
                        }

                        // A process whose stored status is 1 cannot be imported.
                        importerItem.Importable = !inProcessList || processDescriptor.Status != 1;
                        importerItem.ProcessChangeDate = GetChangeDate(treeEntry.ProcessUniqueID);

                        exchangeImporterItemsList.Add(importerItem);
                    }
                    //  Der Prozess ist in der DB nicht vorhanden	
                    else
                    {
                        var importerItem = new ImporterItem
                        {
                            AsCopy = false,
                            Release = true,
                            Import = true,
                            Importable = true,
                            ProcessDescriptorDB = null,
                            TreeEntryDB = null,
                            TreeEntryItemToImport = treeEntry,
                            UniqueID = treeEntry.ProcessUniqueID,
                            ProcessChangeDate = GetChangeDate(treeEntry.ProcessUniqueID),
                            NewlyCreated = true,
                        };

                        exchangeImporterItemsList.Add(importerItem);
                    }
                }
                else // der TreeEntry ist ein Ordner                    
                {
                    // A folder already stored gets an ImporterItem. A new folder only goes to
                    // treeEntriesNotInDb.
                    var treeEntryFound = TreeEntryListDb.FirstOrDefault(t => t.TreeEntryUniqueID == treeEntry.TreeEntryUniqueID);

                    if (treeEntryFound == null)
                    {
                        treeEntriesNotInDb.Add(treeEntry);
                    }
                    else
                    {
                        exchangeImporterItemsList.Add(new ImporterItem(treeEntry, treeEntryFound));
                    }
                }
            }
        }

        private bool ReplaceDataPathPlaceHolder(ref string path)
        {
            // A "$" in a path is a placeholder for the data directory. Without a WorkItem the
            // import file's directory is tried first, and it is used only if the resolved path
            // exists. Otherwise the environment's data path is substituted unconditionally.
            if (path.Contains("$"))
            {
                if (BusinessController.WorkItem == null && !string.IsNullOrEmpty(FilePath))
                {
                    string tempArbeitsCxmPath = path.Replace("$", Path.GetDirectoryName(FilePath));
                    if (File.Exists(tempArbeitsCxmPath)
                        || Directory.Exists(tempArbeitsCxmPath))
                    {
                        path = tempArbeitsCxmPath;
                        return true;
                    }
                }

                var environment = new Environment(BusinessController.WorkItem, "K0000127");
                var resolvedPath = path.Replace("$", environment.DataPath);
                path = resolvedPath;
                return true;
            }
            return false;
        }

        private CallingFunction FillCallingFunction(XElement selectedVl)
        {
            var tempCallFunction = new CallingFunction
            {
                ID = (int)selectedVl.Attribute("VlID"),
                FunctionKey = "VGS00001",
            };

            //link path
            string path = (string)selectedVl.Attribute("VlPfad");
            string[] values = path.Split(new[] { '\\' });
            // The display name is the last segment after a backslash. A path without a backslash
            // is used whole.
            tempCallFunction.Bezeichnung = values[values.Length - 1];

            tempCallFunction.Position = 1;
            tempCallFunction.DefaultKZ = 0;

            var parameter = new CallingParameter
            {
                Key = "VGS_FILENAME",
            };

            // When no placeholder was replaced, the raw attribute value is stored. path has been
            // modified only when the method returned true.
            string resolvedPath = ReplaceDataPathPlaceHolder(ref path) ? path : (string)selectedVl.Attribute("VlPfad");

            parameter.Value = resolvedPath;
            tempCallFunction.FunctionParameters.Add(parameter);
            return tempCallFunction;
        }

        private void FillElementOrdner(XElement selectedOrdner, int parentId)
        {
            var tempTreeEntry = new TreeEntry();

            // für Positionierung
            string parentGuid = null;
            string prevGuid = null;
            string nextGuid = null;

            // The ID comes from counterId, which WorkElements advances in document order. It is
            // only a local number for building the hierarchy.
            tempTreeEntry.TreeEntryID = counterId;

            if (selectedOrdner.Parent != null)
            {
                tempTreeEntry.TreeEntryParentID = parentId;
                parentGuid = (string)selectedOrdner.Parent.Attribute("Guid");
            }

            if (selectedOrdner.PreviousNode is XElement)
            {
                var tempSelectedXmlElementVl = selectedOrdner.PreviousNode as XElement;

                if (tempSelectedXmlElementVl?.Name == "VL")
                {
                    // beim IDs in der Hierarchie korrigieren vorletzes Element!
                    tempTreeEntry.TreeEntryPrevID = counterId - 1;
                }
                else
                {
                    TreeEntry foundTreeEntry;

                    // Only siblings that have a following node are registered in the dictionary. A
                    // registered previous folder gets this entry as its successor.
                    if (elementToTreeEntryDictionary.TryGetValue((XElement)selectedOrdner.PreviousNode, out foundTreeEntry))
                    {
                        foundTreeEntry.TreeEntryNextID = counterId;
                    }

                    if (foundTreeEntry != null)
                    {
                        tempTreeEntry.TreeEntryPrevID = foundTreeEntry.TreeEntryID;
                    }
                }

                // The previous sibling's Guid is taken unchanged for folders. In FillElementVl it
                // is translated through the stored tree first.
                prevGuid = (string)((XElement)selectedOrdner.PreviousNode).Attribute("Guid");
            }

            if (selectedOrdner.NextNode != null)
            {
                // für Positionierung
                elementToTreeEntryDictionary.Add(selectedOrdner, tempTreeEntry);

                if (selectedOrdner.NextNode is XElement)
                {
                    nextGuid = (string)((XElement)selectedOrdner.NextNode).Attribute("Guid");
                }
            }

            // übertrage Ordnerattribute:
            tempTreeEntry.TreeEntryName = (string)selectedOrdner.Attribute("OrdnerName");
            tempTreeEntry.TreeEntryUniqueID = (string)selectedOrdner.Attribute("Guid");
            tempTreeEntry.TreeEntryParentUniqueID = parentGuid;
            tempTreeEntry.TreeEntryNextUniqueID = nextGuid;
            tempTreeEntry.TreeEntryPrevUniqueID = prevGuid;
            tempTreeEntry.TreeEntryVisibleKZ = 1;
            tempTreeEntry.TreeEntryHasInstances = 0;

            treeEntryList.Add(tempTreeEntry);

            // Kindelemente verarbeiten
            if (selectedOrdner.HasElements)
            {
                var queryKindElements = selectedOrdner.Elements();
                // Children start at the next counter value, so the first child's ID is this
                // folder's ID + 1.
                counterId++;
                WorkElements(queryKindElements, tempTreeEntry.TreeEntryID);
            }
        }

        private void FillElementVl(XElement selectedVl, int parentId)
        {
            // indexLinks ist ein werteschlüssel für verknüpfte Funktionen
            indexLinks = -1;

            // Zwischenspeicherung von Parent, Vorgänger und Nachfolger
            string parentGuid = null;
            string prevGuid = null;
            string nextGuid = null;

            var tempTreeEntry = new TreeEntry
            {
                // Initialisierung
                TreeEntryID = counterId,
            };

            if (selectedVl.Parent != null)
            {
                tempTreeEntry.TreeEntryParentID = parentId;
                parentGuid = (string)selectedVl.Parent.Attribute("Guid");
            }

            if (selectedVl.PreviousNode != null)
            {
                var tempSelectedXmlElementVl = selectedVl.PreviousNode as XElement;

                if (tempSelectedXmlElementVl != null && tempSelectedXmlElementVl.Name == "VL")
                {
                    tempTreeEntry.TreeEntryPrevID = counterId - 1;
                }
                else
                {
                    TreeEntry foundTreeEntry = null;
                    if (selectedVl.PreviousNode is XElement && elementToTreeEntryDictionary.TryGetValue(selectedVl.PreviousNode as XElement, out foundTreeEntry))
                    {
                        foundTreeEntry.TreeEntryNextID = counterId;
                    }

                    if (foundTreeEntry != null)
                    {
                        tempTreeEntry.TreeEntryPrevID = foundTreeEntry.TreeEntryID;
                    }
                }

                var tempPrevElement = selectedVl.PreviousNode as XElement;

                if (tempPrevElement != null)
                {
                    string prevGuidRaw = (string)tempPrevElement.Attribute("Guid");
                    // Previous and next references are translated to the stored TreeEntryUniqueID.
                    // When neither a stored process nor a stored folder matches, the reference
                    // becomes null.
                    prevGuid = GetTreeEntryUniqueIdFromUniqueId(prevGuidRaw);
                }
            }

            var tempNextElement = selectedVl.NextNode as XElement;

            string nextGuidRaw;

            if (tempNextElement != null)
            {
                // The next sibling will take the following counter value, so its ID is known in
                // advance as counterId + 1.
                tempTreeEntry.TreeEntryNextID = counterId + 1;
                nextGuidRaw = (string)tempNextElement.Attribute("Guid");
                nextGuid = GetTreeEntryUniqueIdFromUniqueId(nextGuidRaw);
            }

            // übertrage Ordnerattribute:
            tempTreeEntry.TreeEntryName = (string)selectedVl.Attribute("VlName");
            tempTreeEntry.ProcessUniqueID = (string)selectedVl.Attribute("Guid");
            tempTreeEntry.ProcessID = (int)selectedVl.Attribute("VlID");
            tempTreeEntry.TreeEntryParentUniqueID = parentGuid;
            tempTreeEntry.TreeEntryNextUniqueID = nextGuid;
            tempTreeEntry.TreeEntryPrevUniqueID = prevGuid;
            tempTreeEntry.TreeEntryVisibleKZ = 1;
            tempTreeEntry.TreeEntryHasInstances = 0;

            // A VL with a path is a program-function link, not a process. Its Guid becomes the
            // tree entry's own ID, ProcessUniqueID is cleared, and no Process object is created
            // for it.
            if (selectedVl.Attribute("VlPfad") != null)
            {
                tempTreeEntry.TreeCallingFunc = FillCallingFunction(selectedVl);
                tempTreeEntry.TreeEntryUniqueID = tempTreeEntry.ProcessUniqueID;
                tempTreeEntry.ProcessUniqueID = null;

                // an dieser Stelle wird die Nutzung des Dialogs: Assitent für Programmintegration angelegt
                treeEntryList.Add(tempTreeEntry);
            }
            else
            {
                treeEntryList.Add(tempTreeEntry);

                var tempProcess = new Process
                {
                    ProcessID = (int)selectedVl.Attribute("VlID"),
                    ProcessName = (string)selectedVl.Attribute("VlName"),
                    UniqueID = (string)selectedVl.Attribute("Guid"),
                    Status = selectedVl.Attribute("VlStatus") == null ? 0 : (int)selectedVl.Attribute("VlStatus"),
                    AenderungMitarbeiterNummer = selectedVl.Attribute("VlAenderungMiNukoNr") == null ? 0 : (int)selectedVl.Attribute("VlAenderungMiNukoNr"),
                    AenderungMitarbeiterName = (string)selectedVl.Attribute("VlAenderungMiNukoName"),
                    AnlageMitarbeiterNummer = selectedVl.Attribute("VlAnlageMiNukoNr") == null ? 0 : (int)selectedVl.Attribute("VlAnlageMiNukoNr"),
                    AnlageMitarbeiterName = (string)selectedVl.Attribute("VlAnlageMiNukoName"),
                    AenderungDatum = DateTime.Parse((string)selectedVl.Attribute("VlAenderungDat")),
                    AnlageDatum = DateTime.Parse((string)selectedVl.Attribute("VlDatum")),
                };

                if (selectedVl.HasElements)
                {
                    var queryKindElements = selectedVl.Elements();

                    // der currentProcess ist processGuidsToImport enthalten
                    if (processGuidsToImport.Contains(tempProcess.UniqueID))
                    {
                        FillVpNodes(queryKindElements, ref tempProcess);
                    }
                }

                // The first VL with a given Guid wins. Later duplicates are added to the tree but
                // not to processesToImport. Activities are recalculated before the process is
                // stored.
                if (!string.IsNullOrEmpty(tempProcess.UniqueID) && !processesToImport.ContainsKey(tempProcess.UniqueID))
                {
                    tempProcess.RecalcActivities();
                    processesToImport.Add(tempProcess.UniqueID, tempProcess);
                }
            }
        }

        private void FillLink(XElement selectedVfNode, ref ActivityBase currentActivity, bool programmFunction)
        {
            var tempCallFunction = new CallingFunction();

            string activityName = "Kopfpunkt";

            if (!string.IsNullOrEmpty(currentActivity.ActivityName))
            {
                activityName = currentActivity.ActivityName;
            }

            // This trace runs before Bezeichnung is filled, so it logs the name as still unset.
            Tracer.Verbose("Torderel.VGS.BusinessCore", "Verknüpfung: " + tempCallFunction.Bezeichnung + " auf Prozesspunkt: [" + activityName + "] wird angelegt.");

            if (!programmFunction)
            {
                tempCallFunction.Bezeichnung = (string)selectedVfNode.Attribute("VfFeldwert");
                tempCallFunction.Beschreibung = (string)selectedVfNode.Attribute("VfFeldwert5");
                // The position from the file is shifted by the links already added to this step.
                // For example, with rank 2 and indexPosition 3 the link gets position 5.
                tempCallFunction.Position = (Int16)((int)selectedVfNode.Attribute("VfDokumentRangfolge") + indexPosition);

                if (selectedVfNode.Attribute("VfFeldwert3") == null)
                {
                    // Without VfFeldwert3 there is nothing to link to. The method returns before
                    // the function is added or counted.
                    return;
                }

                uint dnummer;
                // A numeric VfFeldwert3 produces no link. The method returns before the function
                // is added and before indexPosition moves. The caller still decrements indexLinks,
                // so an ID is skipped.
                if (uint.TryParse((string)selectedVfNode.Attribute("VfFeldwert3"), out dnummer))
                {
                    return;
                }

                // The branches are tested in order and the first match wins, so a LexInform or
                // Internet source is never treated as a template or plain link even if VfFeldwert3
                // would match those checks.
                if ((string)selectedVfNode.Attribute("VfFeldwert2") == "LexInform" || (string)selectedVfNode.Attribute("VfFeldwert2") == "Informations-Datenbank")
                {
                    tempCallFunction.FunctionKey = "VGS00002";

                    var tempStringValue = (string)selectedVfNode.Attribute("VfFeldwert3");

                    // Only the text after the last comma is used as the document key. Without a
                    // comma the whole value is used.
                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.LexInformDocument, tempStringValue.Substring(tempStringValue.LastIndexOf(',') + 1));

                }
                else if ((string)selectedVfNode.Attribute("VfFeldwert3") == (string)selectedVfNode.Attribute("VfFeldwert4") ||
                         (!string.IsNullOrEmpty((string)selectedVfNode.Attribute("VfFeldwert4")) && (string)selectedVfNode.Attribute("VfFeldwert3") != (string)selectedVfNode.Attribute("VfFeldwert4")))
                {
                    // verknüpfen Sie einen Internet Link
                    // Prog-Fkt secondary Browser -  hier aus dem alten exchange-Format-Teil
                    tempCallFunction.FunctionKey = "VGS00003";
                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.FileName, (string)selectedVfNode.Attribute("VfFeldwert4"));

                    if (((string)selectedVfNode.Attribute("VfFeldwert3")).ToUpperInvariant().Contains("TOOLBOX"))
                    {
                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.ToolbarVisible, "true");
                    }
                    if ((string)selectedVfNode.Attribute("VfFeldwert3") != (string)selectedVfNode.Attribute("VfFeldwert4"))
                    {
                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.Cookies, "true");
                    }
                }
                else if ((string)selectedVfNode.Attribute("VfFeldwert2") == "Internet")
                {
                    tempCallFunction.FunctionKey = "VGS00004";
                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.URLForDisplay, (string)selectedVfNode.Attribute("VfFeldwert3"));
                }

                else if (((string)selectedVfNode.Attribute("VfFeldwert3")).Contains("Vorlage,") &&
                         string.IsNullOrEmpty((string)selectedVfNode.Attribute("VfFeldwert4")))
                {
                    // Programmfunktion für Word-Vorlagen
                    tempCallFunction.FunctionKey = "BOP00001";

                    string tempTypAndTemplate = (string)selectedVfNode.Attribute("VfFeldwert3");

                    tempTypAndTemplate = tempTypAndTemplate.Replace("Vorlage,", "");
                    tempTypAndTemplate = tempTypAndTemplate.Replace("ToolBox,", "");

                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.FileName, tempTypAndTemplate);

                    if ((string)selectedVfNode.Attribute("VfFeldwert2") == "AnwaltsSchreiben")
                    {
                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.VorlagenTyp, VgsVorlagenType.Anwaltsschreiben.ToString());
                    }
                    else
                    {
                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.VorlagenTyp, VgsVorlagenType.Vertragsmuster.ToString());
                    }
                }

                else if (((string)selectedVfNode.Attribute("VfFeldwert3")).Contains(@"%TORDEREL\DATEN\DOKORG\%\VORLAGEN%") &&
                         string.IsNullOrEmpty((string)selectedVfNode.Attribute("VfFeldwert4")))
                {
                    tempCallFunction.FunctionKey = "VGS00005";

                    string tempTypAndTemplate = (string)selectedVfNode.Attribute("VfFeldwert3");

                    bool withExplorer = tempTypAndTemplate.Contains("ToolBox");

                    tempTypAndTemplate = tempTypAndTemplate.Replace("Vorlage,", "");
                    tempTypAndTemplate = tempTypAndTemplate.Replace("ToolBox,", "");

                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.FileName, tempTypAndTemplate);
                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.ToolbarVisible, withExplorer.ToString());

                }

                else if (((string)selectedVfNode.Attribute("VfFeldwert3")).Contains("Torderel,"))
                {
                    tempCallFunction.FunctionKey = "VGS00006";

                    //übliche Kennung: TORDEREL,DAP,351,DOZ :
                    var tempApp = (string)selectedVfNode.Attribute("VfFeldwert3");

                    // For a key such as "TORDEREL,DAP,351" the part between the first and the last
                    // comma is the program short name and the part after the last comma is the
                    // number. With only one comma the split check fails and no parameters are
                    // added.
                    if (tempApp.Split(new[] { ',' }).Length > 2)
                    {
                        var startIndex = tempApp.IndexOf(',') + 1;
                        var lastIndex = tempApp.LastIndexOf(',');
                        var length = lastIndex - startIndex;

                        var programmKuerzel = tempApp.Substring(startIndex, length);
                        var pgNr = tempApp.Substring(lastIndex + 1);

                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.CallingDapApplication, programmKuerzel);
                        tempCallFunction.AddFunctionParameter(VGSParameterKeys.CallingDapPer, pgNr);

                        tempCallFunction.FunctionParameters.Add(GetTorderelProgramNr(programmKuerzel, pgNr));
                    }
                }
                else if (!((string)selectedVfNode.Attribute("VfFeldwert3")).Contains("Torderel,"))
                {
                    // standard LINK

                    tempCallFunction.FunctionKey = "VGS00001";

                    string path = (string)selectedVfNode.Attribute("VfFeldwert3");

                    bool replaced = ReplaceDataPathPlaceHolder(ref path);

                    System.Diagnostics.Trace.TraceInformation("Datenpfad im Dateipfad ersetzt: {0}", replaced);

                    tempCallFunction.AddFunctionParameter(VGSParameterKeys.URLForDisplay, path);
                }
            }
            else
            {
                // Funktionaler Link
                tempCallFunction.FunctionKey = (string)selectedVfNode.Element("functionkey");
                tempCallFunction.Bezeichnung = (string)selectedVfNode.Element("bezeichnung");
                tempCallFunction.Beschreibung = (string)selectedVfNode.Element("beschreibung");
                // The same shift is applied as for plain links, so functional links line up after
                // everything already added to the activity.
                tempCallFunction.Position = (Int16)((int)selectedVfNode.Element("position") + indexPosition);
                tempCallFunction.DefaultKZ = (Int16)(int)selectedVfNode.Element("defaultkz");

                // FUtionsParameter
                foreach (var funcountionsParameter in selectedVfNode.Elements("funktionsparameter"))
                {
                    var parameterList = funcountionsParameter.Elements("callingparameter").
                            Select(parameter => new CallingParameter
                            {
                                Key = (string)parameter.Element("key"),
                                Value = (string)parameter.Element("value"),
                            });

                    foreach (var parameter in parameterList)
                    {
                        tempCallFunction.Parameters.Add(parameter);
                    }
                }
            }

            // Link IDs are negative and count down from -1. FillElementVl resets indexLinks to -1
            // per process, and each caller decrements after every link. This keeps the IDs unique
            // inside one process while marking them as not yet stored.
            tempCallFunction.ID = indexLinks;
            tempCallFunction.CallingFunctionModifyAction = "Insert";
            currentActivity.CallingFunctions.Add(tempCallFunction);
            // Links and interface functions share this running position. FillVpNodes resets it to
            // 1 for every step, so positions are numbered 1, 2, 3 within one activity.
            indexPosition++;
        }

        /// <summary>
        /// For LTM Jobs - need dap progam number in Link
        /// </summary>
        /// <param name="pgKomponente"></param>
        /// <param name="pgProgrammKuerzel"></param>
        /// <returns></returns>
        private CallingParameter GetTorderelProgramNr(string pgKomponente, string pgProgrammKuerzel)
        {
            var tempCallingParameter = new CallingParameter
            {
                Key = "VGS_CALLING_DAP_PGNR",
                Value = "-1"
            };

            if (BusinessController.WorkItem != null)
            {
                // erstelle eine Where-Expression
                string tempWhereExpr = "PgKomponente LIKE '%" + EscapeFilterValue(pgKomponente) + "%' AND PgProgrammKuerzel LIKE '%" + EscapeFilterValue(pgProgrammKuerzel) + "%'";

                // The program manager is reached by reflection, so this assembly only needs to be
                // present at run time. When it or the method is missing, an exception is thrown
                // from this call.
                var tempType = Assembly.Load("Torderel.Arbeitsplatz.IEO.InstalledProgramsManager.Interface, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b").
                                        GetType("Torderel.Arbeitsplatz.IEO.InstalledProgramsManager.Services.IInstalledProgramsManager");

                var tempInstance = BusinessController.WorkItem.Services.Get(tempType);
                var tempArrayResultsDataRow = tempType.GetMethod("GetInstalledProgramms", new[] { typeof(string) })
                                                      .Invoke(tempInstance, new object[] { tempWhereExpr }) as DataRow[];

                // Only the first matching row is used. Without a match, or with a null PgNr, the
                // parameter keeps "-1".
                if (tempArrayResultsDataRow != null && tempArrayResultsDataRow.Length > 0 && !tempArrayResultsDataRow[0].IsNull("PgNr"))
                {
                    tempCallingParameter.Value = tempArrayResultsDataRow[0]["PgNr"].ToString();
                }
            }

            return tempCallingParameter;
        }

        /// <summary>
        /// maskiert Anführungszeichen und Platzhalter eines Werts für einen LIKE-Ausdruck
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder(value.Length);
            foreach (var character in value)
            {
                switch (character)
                {
                    case '\'':
                        builder.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        builder.Append('[').Append(character).Append(']');
                        break;
                    default:
                        builder.Append(character);
                        break;
                }
            }

            return builder.ToString();
        }

        private void FillVfNodes(IEnumerable<XElement> selectedVfNodes, ref ActivityBase currentActivity)
        {
            foreach (var selectedVfNode in selectedVfNodes)
            {
                if (selectedVfNode.Name == "VF")
                {
                    // Handling von VF typen
                    Int16 vfTyp = (Int16)(int)selectedVfNode.Attribute("VfFtID");

                    switch (vfTyp)
                    {
                        case 1:
                            currentActivity.ActivityName = (string)selectedVfNode.Attribute("VfFeldwert");
                            break;
                        case 2:
                            var tempDetail = (string)selectedVfNode.Attribute("VfFeldwert");
                            if (!string.IsNullOrEmpty(tempDetail))
                            {
                                currentActivity.ActivityDetail = tempDetail;
                            }
                            break;
                        case 3:
                            currentActivity.ActivityNr = (string)selectedVfNode.Attribute("VfFeldwert");
                            break;
                        case 4:
                            FillLink(selectedVfNode, ref currentActivity, false);
                            // index für andere verlinkte Sachen verringern
                            indexLinks--;
                            break;
                        case 5:
                            currentActivity.ActivityCheckKZ = (Int16)(int)selectedVfNode.Attribute("VfFeldwert");
                            break;
                        case 11:
                            var tempZiel = (string)selectedVfNode.Attribute("VfFeldwert");
                            if (!string.IsNullOrEmpty(tempZiel))
                            {
                                currentActivity.ActivityZielNutzen = tempZiel;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Programmfunktionen verarbeiten
                if (selectedVfNode.Name == "arbeitshilfen")
                {
                    foreach (var arbeitshilfe in selectedVfNode.Elements("arbeitshilfe"))
                    {
                        FillLink(arbeitshilfe, ref currentActivity, true);
                        // index für andere verlinkte Sachen verringern
                        indexLinks--;
                    }
                }
            }
        }

        private void FillVpNodes(IEnumerable<XElement> selectedVpNodes, ref Process currentProcess)
        {
            foreach (var selectedVp in selectedVpNodes.Where(selectedVp => selectedVp.Name == "VP"))
            {
                indexPosition = 1;
                var tempAct = new ActivityBase
                {
                    ActivityUniqueID = (string)selectedVp.Attribute("VpUniqueID"),
                };

                if (selectedVp.HasElements)
                {
                    // The activity name is taken from a VF of type 1, but only when exactly one
                    // such VF exists. FillVfNodes later overwrites the name from every type-1 VF
                    // anyway.
                    var securityAuthorizationNodes = selectedVp.Elements().Where(element => (string)element.Attribute("VfFtID") == "1").Select(element => element.Attribute("VfFeldwert"));
                    var securityAuthorizationNodesList = securityAuthorizationNodes as IList<XAttribute> ?? securityAuthorizationNodes.ToList();

                    if (securityAuthorizationNodesList.Count == 1 && securityAuthorizationNodesList.ElementAt(0) != null)
                    {
                        tempAct.ActivityName = securityAuthorizationNodesList.ElementAt(0).Value;
                    }
                }

                // standardmäßig auf -1 setzen
                tempAct.ActivityID = -1;

                // falls gewünscht, die ActivityID aus der DB holen
                if (getActivityIdFromDb)
                {
                    // A converted ID of zero or below counts as "not in the database" and falls
                    // back to -1, which triggers the negative placeholder below.
                    var convertedId = GetConvertedItem(tempAct.ActivityUniqueID, 0, "ActivityProcess").ID;
                    tempAct.ActivityID = convertedId > 0 ? convertedId : -1;
                }

                // NEG-4532: Falls es keine Aktiviät in der DB gibt, eine neue negative ActivityID vergeben,
                // die für dieselbe VpUniqueID immer gleich ist

                if (tempAct.ActivityID == -1)
                {
                    // An activity with no database ID gets a negative placeholder ID. The same
                    // VpUniqueID always maps to the same negative ID within one initialisation, so
                    // repeated occurrences of one step share an ID. The map is cleared in
                    // InitializeProcessImporter, so the numbering restarts on every re-read.
                    if (mapVpUniqueIDsToNewlyCreatedVpIDs.ContainsKey(tempAct.ActivityUniqueID) )
                    {
                        tempAct.ActivityID = mapVpUniqueIDsToNewlyCreatedVpIDs[tempAct.ActivityUniqueID];
                    }
                    else
                    {
                        tempAct.ActivityID = GetLowestNewlyCreatedVpId();
                        mapVpUniqueIDsToNewlyCreatedVpIDs.Add(tempAct.ActivityUniqueID, tempAct.ActivityID);
                    }
                }
                
                tempAct.ActivityEbene = (Int16)(int)selectedVp.Attribute("VpEbene");


                var tempFuKuerzel = (string)selectedVp.Attribute("VpFuKuerzel");
                var tempFuBezeichnung = (string)selectedVp.Attribute("VpFuBezeichnung");
                var tempFuBeschreibung = (string)selectedVp.Attribute("VpFuBeschreibung");

                if (!string.IsNullOrEmpty(tempFuKuerzel))
                {
                    tempAct.Quali = GetQualification(tempFuKuerzel, tempFuBezeichnung, tempFuBeschreibung);
                }

                // Only steps with a non-negative level and rank get ActivityType 1. UpdateProcess
                // treats type 0 as the header, which is always saved as ModifyStructure.
                if ((short)(int)selectedVp.Attribute("VpEbene") > -1 && (short)(int)selectedVp.Attribute("VpRangfolge") > -1)
                {
                    tempAct.ActivityType = ActivityType.Container;
                }

                // Nahtstellenbearbeitung
                var tempNahtstelleString = (string)selectedVp.Attribute("VpNahtstelle");

                if (!string.IsNullOrEmpty(tempNahtstelleString))
                {
                    // Each interface Guid is resolved in three steps: the activity ID, the process
                    // that owns that activity, and that process's name. An interface is added only
                    // when both the activity ID and the process ID are non-zero.
                    foreach (var tempTslValue in tempNahtstelleString.Split(new[] {';'}))
                    {
                        // interface
                        bool resultIsInterface = false;
                        var convertedActivityItem = GetConvertedItem(tempTslValue, 0, "ActivityProcess");
                        int resultActivityId = convertedActivityItem?.ID??0;                        
                        string resultActivityName = convertedActivityItem != null ? convertedActivityItem.Name : "";
                        // A converted activity of type 0 is a process header. The link then opens
                        // the process without jumping to a specific activity.
                        if (convertedActivityItem != null && convertedActivityItem.Type == 0)
                        {
                            resultIsInterface = true;
                        }

                        convertedActivityItem = GetConvertedItem(null, resultActivityId, "ProcessOfActivity");
                        int resultProcessId = convertedActivityItem?.ID ?? 0;

                        convertedActivityItem = GetConvertedItem(null, resultProcessId, "Process");
                        string resultProcessName = convertedActivityItem != null ? convertedActivityItem.Name : "";

                        if (resultActivityId != 0 && resultProcessId != 0)
                        {
                            var tslFunction = new CallingFunction
                            {
                                FunctionKey = "VGS00008",
                                Bezeichnung = resultProcessName
                            };

                            if (!string.IsNullOrEmpty(resultActivityName))
                            {
                                tslFunction.Bezeichnung += " (" + resultActivityName + ")";
                            }

                            tslFunction.AddFunctionParameter(VGSParameterKeys.ProcessID, resultProcessId.ToString(CultureInfo.InvariantCulture));

                            if (!resultIsInterface)
                            {
                                tslFunction.AddFunctionParameter(VGSParameterKeys.ActivityID, resultActivityId.ToString(CultureInfo.InvariantCulture));
                            }

                            tslFunction.AddFunctionParameter(VGSParameterKeys.OpenProcess, GetOpenProcessValue(selectedVp, tempTslValue));
                            tslFunction.Position = indexPosition;
                            tslFunction.ID = indexLinks;
                            tslFunction.CallingFunctionModifyAction = "Insert";

                            tempAct.CallingFunctions.Add(tslFunction);
                            indexPosition++;
                            indexLinks--;
                        }
                    }
                }

                if (selectedVp.HasElements)
                {
                    var queryAktInfoElements = selectedVp.Elements();
                    FillVfNodes(queryAktInfoElements, ref tempAct);
                }

                currentProcess.ActivitiesBase.Add(tempAct);
            }
        }

        /// <summary>
        /// ermittle das Änderungsdatum des zu importierenden Prozesses
        /// </summary>
        /// <param name="processUniqueId"></param>
        /// <returns></returns>
        private DateTime? GetChangeDate(string processUniqueId)
        {
            var tempProcess = processesToImport.Values.FirstOrDefault(x => x.UniqueID == processUniqueId);

            return tempProcess?.AenderungDatum;
        }

        /// <summary>
        /// Hilfslösung für die Konvertierung einer IDToken zur Laufzeit
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="id"></param>
        /// <param name="convertertype"></param>
        /// <returns></returns>
        private ConverterItem GetConvertedItem(string guid, int id, string convertertype)
        {
            // Without a VgsManager the result is null, so callers that read .ID directly depend on
            // VgsManager being present.
            if (BusinessController.VgsManager == null)
                return null;

            var convertedItem = new ConverterItem()
            {
                Guid = guid,
                ID = id,
            };

            var itemList = new ConverterItemList();
            itemList.Add(convertedItem);

            var converterItemListSerialized = DataSerializer.Serialize(itemList);

            var convertedItems = DataSerializer.Deserialize<IConverterItemList>(BusinessController.VgsManager.GetConvertedListOfIDs(converterItemListSerialized, convertertype)) as ConverterItemList;
            if (convertedItems != null && convertedItems.Count > 0)
            {
                return convertedItems.First();
            }

            // When the service returns nothing, the request item comes back unchanged, so the
            // fallback ID passed in (-1 or 0) serves as "not found".
            return convertedItem;
        }

        /// <summary>
        /// Gibt die min vp-id im Dictionary newly assinged VP IDs
        /// </summary>
        private int GetLowestNewlyCreatedVpId()
        {
            // The search starts at zero so the result is always at most -1. With stored values -1
            // and -3 the minimum is -3 and the method returns -4; with an empty map it returns -1.
            // IDs handed out here therefore never collide with each other or with positive
            // database IDs.
            int minimum = 0;
            foreach (int vpId in mapVpUniqueIDsToNewlyCreatedVpIDs.Values)
            {
                if (vpId < minimum)
                {
                    minimum = vpId;
                }
            }

            minimum--;

            return minimum;
        }

        private static string GetOpenProcessValue(XElement selectedVp, string guid)
        {
            // die Variante mit den vollständigen Listen
            var tempTslList = (string)selectedVp.Attribute("VpNahtstelle");
            var tempOpenList = (string)selectedVp.Attribute("VpNahtstelleOeffnen");

            if (!string.IsNullOrEmpty(tempTslList) && !string.IsNullOrEmpty(tempOpenList))
            {
                var tempTslArray = tempTslList.Split(new[] { ';' });
                var tempOpenArray = tempOpenList.Split(new[] { ';' });

                // The open flag is matched by position with the interface list. For example, with
                // lists "a;b" and "0;1", Guid b yields "1". A Guid that is not found gives index
                // -1, and the check only guards the upper bound.
                var tempPosition = Array.IndexOf(tempTslArray, guid);

                if (tempOpenArray.Length > tempPosition)
                {
                    return tempOpenArray[tempPosition];
                }
            }

            // When either list is missing, "0" is returned as the default open flag.
            return "0";
        }

        /// <summary>
        /// The ancestor chain is walked upward and each folder is inserted at the front, so the
        /// result runs from the root down to the direct parent. Only folders are followed. Parent
        /// ID 0 or null ends the recursion.
        /// </summary>
        private void GetParent(int childItemId, ref TreeEntryList parentTreeEntries)
        {
            IEnumerable<TreeEntry> childItemList = treeEntryList.Where(treeEntry => treeEntry.TreeEntryID == childItemId && treeEntry.TreeEntryFolderKZ == 1);

            foreach (var treeEntryFolder in childItemList)
            {
                parentTreeEntries.Insert(0, treeEntryFolder);
                if (treeEntryFolder.TreeEntryParentID.HasValue && (treeEntryFolder.TreeEntryParentID != 0))
                {
                    GetParent(treeEntryFolder.TreeEntryParentID.Value, ref parentTreeEntries);
                }
            }
        }

        private TreeEntryList GetParentTreeEntries(TreeEntry itemToImport)
        {
            var parentTreeEntries = new TreeEntryList();
            if (itemToImport.TreeEntryParentID.HasValue && (itemToImport.TreeEntryParentID != 0))
            {
                GetParent(itemToImport.TreeEntryParentID.Value, ref parentTreeEntries);
            }

            return parentTreeEntries;
        }

        private Qualification GetQualification(string funktionsKuerzel, string funktionsBezeichnung, string funktionsBeschreibung)
        {
            bool isFound = false;

            Qualification tempQualification = new Qualification
            {
                QualificationShortName = funktionsKuerzel,
                QualificationName = funktionsBezeichnung,
                QualificationDescription = funktionsBeschreibung
            };

            var testQualifications =
                QualificationsList.FirstOrDefault(
                    x => x.QualificationShortName == funktionsKuerzel);

            if (testQualifications != null)
            {
                tempQualification = testQualifications;
                isFound = true;
            }

            // prüfe, ob die Qualifikation neu erstellt wird.
            if (!isFound && !listOfNotExistingQualifications.Exists(q => q.QualificationShortName == funktionsKuerzel))
            {
                tempQualification.QualificationAktivKZ = 1;
                listOfNotExistingQualifications.Add(tempQualification);
            }

            return tempQualification;
        }

        private string GetTreeEntryUniqueIdFromUniqueId(string guid)
        {
            // Prozesse
            string uniqueIDFromProcessList =
                TreeEntryListDb.Where(treeEntry => treeEntry.ProcessUniqueID == guid)
                        .Select(treeEntry => treeEntry.TreeEntryUniqueID).FirstOrDefault();

            if (uniqueIDFromProcessList == null)
            {
                // Ordner
                uniqueIDFromProcessList = TreeEntryListDb.FirstOrDefault(x => x.TreeEntryUniqueID == guid)?.TreeEntryUniqueID;
            }

            return uniqueIDFromProcessList;
        }

        /// <summary>
        /// The whole tree is rebuilt from the cached document on every call. All lists and maps
        /// filled during parsing are cleared first, and counterId restarts at 1. Without the reset
        /// the TreeEntryIDs and the parent and previous links computed from counterId would not
        /// match a new pass. treeEntriesNotInDb is not cleared here, so it keeps entries from
        /// earlier calls.
        /// </summary>
        private void InitializeProcessImporter(HashSet<string> tempProcessGuidsToImport)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                try
                {
                    var stopwatch = new System.Diagnostics.Stopwatch();

                    if (Tracer.ShouldTrace(Level.Verbose))
                    {
                        stopwatch.Start();
                    }

                    // clear caches
                    listOfNotExistingQualifications.Clear();

                    mapVpUniqueIDsToNewlyCreatedVpIDs.Clear();

                    elementToTreeEntryDictionary.Clear();
                    processesToImport.Clear();

                    exchangeImporterItemsList.Clear();
                    treeEntryList.Clear();

                    processGuidsToImport.Clear();
                    // The set passed in replaces the field. Only processes whose GUID is in this
                    // set get their steps filled in FillElementVl. Processes outside the set are
                    // still created, with header data only. The constructor passes an empty set,
                    // so the first read loads no steps at all.
                    processGuidsToImport = tempProcessGuidsToImport;

                    counterId = 1;

                    Tracer.Verbose("Torderel.VGS.BusinessCore", "Import initialisiert mit Datei:" + FilePath);

                    var processesFromFileTemp = ProcessesFromFile;
                    if (processesFromFileTemp?.Root != null)
                    {
                        var elementen = processesFromFileTemp.Root.Elements().Select(el => el);
                        WorkElements(elementen, 0);
                    }
                    else
                    {
                        Tracer.Warning("Torderel.VGS.BusinessCore", "Processes oder Root im XML ist null!");
                    }

                    if (Tracer.ShouldTrace(Level.Verbose))
                    {
                        stopwatch.Stop();
                        Tracer.Verbose("Torderel.VGS.BusinessCore",
                            "Import, Initialisierung und Lesen des cxm-Files - Elapsed Time in ms: " +
                            stopwatch.ElapsedMilliseconds);
                    }
                }
                catch (Exception ex)
                {
                    // In an interactive session the error is reported and swallowed, leaving the
                    // importer with whatever was parsed up to the failure. Without a WorkItem the
                    // exception propagates to the caller.
                    if (BusinessController.WorkItem != null)
                    {
                        ExceptionHandler.HandleAppException(ex);
                        BusinessController.WorkItem.RootWorkItem.Services.Get<IMessageManager>()?.Show("PCV00029");
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }



        private bool LockProcess(int processId)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                // lock der Daten in VGS-Oberfläche
                bool resultLock = BusinessController.VgsManager.LockProcess(processId);

                if (!resultLock)
                {
                    BusinessController.WorkItem.RootWorkItem.Services.Get<IMessageManager>()?.Show("PCV00013");
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Every collected ancestor folder gets a fresh Guid and the suffix " (Kopie)". Previous,
        /// next and parent references among these folders are rewritten to the new Guid, so the
        /// copied branch stays linked to itself. The dictionary keys keep the original Guids, so
        /// UpdateTreeUniqueIDs can still find them.
        /// </summary>
        private void MakeNewTreeGuidsForCopy(ref Dictionary<string, TreeEntry> parentTreeEntriesOriginalKey)
        {
            // erzeuge neue Guids, teste auf Selbstreferenz
            foreach (var treeEntry in parentTreeEntriesOriginalKey.Values)
            {
                string originalGuid = treeEntry.TreeEntryUniqueID;
                string newGuid = Guid.NewGuid().ToString();

                foreach (var selfReferenceCheckTreeEntry in parentTreeEntriesOriginalKey.Values)
                {
                    if (selfReferenceCheckTreeEntry.TreeEntryNextUniqueID == originalGuid)
                    {
                        selfReferenceCheckTreeEntry.TreeEntryNextUniqueID = newGuid;
                    }

                    if (selfReferenceCheckTreeEntry.TreeEntryParentUniqueID == originalGuid)
                    {
                        selfReferenceCheckTreeEntry.TreeEntryParentUniqueID = newGuid;
                    }
                    if (selfReferenceCheckTreeEntry.TreeEntryPrevUniqueID == originalGuid)
                    {
                        selfReferenceCheckTreeEntry.TreeEntryPrevUniqueID = newGuid;
                    }
                }

                treeEntry.TreeEntryUniqueID = newGuid;
                treeEntry.TreeEntryName = treeEntry.TreeEntryName + " (Kopie)";
            }
        }

        private bool ProcessDescriptorListContainsProcess(IProcessDescriptorList processList, string guid, out ProcessDescriptor processDescriptor)
        {
            processDescriptor = null;
            bool found = false;

            var processDescriptorList = processList as ProcessDescriptorList;
            var processDescriptor1 = processList is ProcessDescriptorList ? processDescriptorList.FirstOrDefault(x => x.UniqueID == guid) : null;

            if (processDescriptor1 != null)
            {
                processDescriptor = processDescriptor1;
                found = true;
            }

            return found;
        }

        private bool TreeEntryListContainsTreeEntryProcess(TreeEntryList paramTreeEntryList, string guid, out TreeEntry outTreeEntry, bool isCallingFunction)
        {
            outTreeEntry = null;
            bool found = false;

            if (paramTreeEntryList != null)
            {
                foreach (var item in paramTreeEntryList)
                {
                    if (!isCallingFunction)
                    {
                        if (item.ProcessUniqueID != guid)
                        {
                            continue;
                        }

                        outTreeEntry = item;
                        found = true;
                        break;
                    }

                    if (item.TreeEntryUniqueID == guid)
                    {
                        outTreeEntry = item;
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }

        private void UnlockProcess(int processId)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.VGS.BusinessCore", this))
            {
                // unlock
                bool resultUnlock = BusinessController.VgsManager.UnlockProcess(processId);

                if (!resultUnlock)
                {
                    BusinessController.WorkItem.Services.Get<IMessageManager>()?.Show("PCV00014");
                }
            }
        }

        private void UpdateProcess(ImporterItem importerItem, string originalprocessUniqueId, IDictionary<DialogParameterKeys, string> dialogParametersIn)
        {
            var processGuidList = new List<string>();
            processGuidList.Add(importerItem.TreeEntryItemToImport.ProcessUniqueID);

            var readDescriptorList =
                BusinessController.DataController.GetProcessDescriptors(processGuidList) as ProcessDescriptorList;

            if (readDescriptorList != null && readDescriptorList.Count > 0)
            {
                var currentProcessDescriptor = readDescriptorList[0];

                // Kopien erlauben - daher die Behandlung
                var dbProcess = BusinessController.GetProcess(currentProcessDescriptor.ProcessID, currentProcessDescriptor.Version, false);
                var processToImport = processesToImport[originalprocessUniqueId];

                processToImport.ProcessID = dbProcess.ProcessID;
                processToImport.UniqueID = dbProcess.UniqueID;
                processToImport.Version = dbProcess.Version;

                // Initialisierung
                processToImport.ProcessName = importerItem.TreeEntryItemToImport.TreeEntryName;

                int userNumber;
                string userName;
                string userIdentifier;
                BusinessController.GetUserNumberAndName(out userNumber, out userName, out userIdentifier);

                processToImport.AenderungMitarbeiterNummer = userNumber;
                processToImport.AenderungMitarbeiterName = userName;
                processToImport.AenderungMitarbeiterIdentifier = userIdentifier;

                // Sperren und ModifyAction InWork sind nur beim Überschreiben eines vorhandenen Prozesses nötig

                if (!importerItem.AsCopy && !importerItem.NewlyCreated)
                {
                    // Starte Lock		
                    if (!LockProcess(processToImport.ProcessID))
                    {
                        return;
                    }

                    // ändere die modifyactionInWork 
                    var tempChangeInWorkDialogParameters = new Dictionary<DialogParameterKeys, string>();
                    BusinessController.SetProcessModifyAction(processToImport, "InWork", tempChangeInWorkDialogParameters);
                }
                // Ende Änderung InWork

                // die erste Activitiy ist der Kopf, in der DB auf die Null mappen
                var headerActivityDb = dbProcess.ActivitiesBase.GetHeaderActivity();

                var headerActivityImport = processToImport.ActivitiesBase.GetHeaderActivity();
                headerActivityImport.ActivityID = headerActivityDb.ActivityID;
                headerActivityImport.ActivityUniqueID = headerActivityDb.ActivityUniqueID;

                foreach (var activityProcess in processToImport.ActivitiesBase)
                {
                    if (activityProcess.ActivityType == ActivityType.ProcessInformation)
                    {
                        activityProcess.ActivityModifyAction = "ModifyStructure";
                    }
                    else
                    {
                        // Steps with negative IDs, and all steps of copies and new processes, are
                        // inserted. Everything else updates the existing structure.
                        activityProcess.ActivityModifyAction = activityProcess.ActivityID < 0 || importerItem.AsCopy || importerItem.NewlyCreated ? "Insert" : "ModifyStructure";
                    }
                }

                if (importerItem.AsCopy)
                {
                    // neue UniqueIDs und negative IDs für die kopierten Activities
                    foreach (var activityProcess in processToImport.ActivitiesBase.Where(activityProcess => activityProcess.ActivityType != ActivityType.ProcessInformation))
                    {
                        activityProcess.ActivityUniqueID = Guid.NewGuid().ToString();
                        // positive Zahl wird als DB Aktivität erkannt
                        if (activityProcess.ActivityID > 0)
                        {
                            // neue Aktivität - daher negativ setzen
                            activityProcess.ActivityID = activityProcess.ActivityID * -1;
                        }
                        // NEG-3377, NachfolgerID auf negativ setzen, wenn diese in der Datenbank nicht vorhanden ist
                        if (activityProcess.ActivityNachfolgerID > 0)
                        {
                            activityProcess.ActivityNachfolgerID = activityProcess.ActivityNachfolgerID * -1;
                        }
                        if (activityProcess.ActivityVorgaengerID > 0)
                        {
                            activityProcess.ActivityVorgaengerID = activityProcess.ActivityVorgaengerID * -1;
                        }
                        if (activityProcess.ActivityParentID > 0)
                        {
                            activityProcess.ActivityParentID = activityProcess.ActivityParentID * -1;
                        }
                    }
                }

                // Save process
                var activityProcessesListToPersist = new ProcessList();
                activityProcessesListToPersist.Add((Process)processToImport);
                var serializedListToSave = DataSerializer.Serialize(activityProcessesListToPersist);

                var parametersDictionary = new Dictionary<VGSParameterKeys, string>
                    {
                            {VGSParameterKeys.Process, serializedListToSave},
                            {VGSParameterKeys.ModifyAction, "Import"}
                    };

                BusinessController.DataController.SaveProcess(parametersDictionary);

                if (importerItem.Release)
                {
                    // The release happens after the save. The comment from the dialog is copied
                    // only when the dialog supplied one.
                    processToImport.Status = 1;

                    if (dialogParametersIn.ContainsKey(DialogParameterKeys.Bemerkung))
                    {
                        processToImport.Kommentar = dialogParametersIn[DialogParameterKeys.Bemerkung];
                    }

                    // ProcessModifyAction auf Relase setzen
                    BusinessController.SetProcessModifyAction(processToImport, "Release", dialogParametersIn);
                }

                // lösche LOCK
                if (!importerItem.AsCopy && !importerItem.NewlyCreated)
                {
                    UnlockProcess(processToImport.ProcessID);
                }
            }
        }

        private void UpdateFolders(List<ImporterItem> folderImporterItems)
        {
            var treeEntriesToUpdate = new TreeEntryList();
            foreach (var importerItem in folderImporterItems)
            {
                // Only a renamed folder is marked as Modify. TreeEntryDB must be set, which holds
                // for folders found in the stored tree.
                if (importerItem.TreeEntryDB.TreeEntryName != importerItem.TreeEntryItemToImport.TreeEntryName)
                {
                    importerItem.TreeEntryDB.TreeEntryName = importerItem.TreeEntryItemToImport.TreeEntryName;
                    importerItem.TreeEntryDB.TreeModifyAction = "Modify";
                }

                treeEntriesToUpdate.Add(importerItem.TreeEntryDB);
            }
            var serializedTreeEntries = DataSerializer.Serialize(treeEntriesToUpdate);
            BusinessController.VgsManager.SaveTreeEntryList(serializedTreeEntries);
        }

        /// <summary>
        /// Original Guids of copied ancestor folders are replaced by their new Guids. References to
        /// folders outside the copied set are left unchanged.
        /// </summary>
        private void UpdateTreeUniqueIDs(TreeEntry treeEntryItemToImport, Dictionary<string, TreeEntry> parentTreeEntriesOriginalKey)
        {
            if (treeEntryItemToImport.TreeEntryNextUniqueID != null && parentTreeEntriesOriginalKey.ContainsKey(treeEntryItemToImport.TreeEntryNextUniqueID))
            {
                var treeEntry = parentTreeEntriesOriginalKey[treeEntryItemToImport.TreeEntryNextUniqueID];
                treeEntryItemToImport.TreeEntryNextUniqueID = treeEntry.TreeEntryUniqueID;
            }

            if (treeEntryItemToImport.TreeEntryPrevUniqueID != null && parentTreeEntriesOriginalKey.ContainsKey(treeEntryItemToImport.TreeEntryPrevUniqueID))
            {
                var treeEntry = parentTreeEntriesOriginalKey[treeEntryItemToImport.TreeEntryPrevUniqueID];
                treeEntryItemToImport.TreeEntryPrevUniqueID = treeEntry.TreeEntryUniqueID;
            }
            if (treeEntryItemToImport.TreeEntryParentUniqueID != null && parentTreeEntriesOriginalKey.ContainsKey(treeEntryItemToImport.TreeEntryParentUniqueID))
            {
                var treeEntry = parentTreeEntriesOriginalKey[treeEntryItemToImport.TreeEntryParentUniqueID];
                treeEntryItemToImport.TreeEntryParentUniqueID = treeEntry.TreeEntryUniqueID;
            }
        }

        private void WorkElements(IEnumerable<XElement> querySet, int parentId)
        {
            foreach (var selectedOrdnerOderVl in querySet)
            {
                if (selectedOrdnerOderVl.Name == "Ordner")
                {
                    FillElementOrdner(selectedOrdnerOderVl, parentId);
                }
                if (selectedOrdnerOderVl.Name == "VL")
                    FillElementVl(selectedOrdnerOderVl, parentId);

                // counterId moves on after every element, whether it is a folder or a VL.
                // FillElementOrdner increments once more before its children, so the first child
                // gets parent ID + 1. TreeEntryID values therefore follow document order, and the
                // previous/next calculations rely on that.
                counterId++;
            }
        }
        #endregion
    }
}
