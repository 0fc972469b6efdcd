using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.DataNoSerialisation;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.BusinessCore.DataExchange
{
  /// <summary>
  /// This collection hold the items for table of import items
  /// </summary>
  public partial class ImporterItems : List<ImporterItem>
  {
    private readonly Importer importer;
    #region Constructors

    public ImporterItems(Importer importer)
    {
      this.importer = importer;
      GetImporterItems();
    }

    #endregion Constructors

    #region Methods

    private void GetImporterItems()
    {
      // Progress has one step per tree entry in the archive, matching the loop below.
      var progressEventArgs = importer.CreateProgressBar(importer.GetTreeEntryList().Count);

      // Entries without a process unique id are skipped, so only process-bound entries are looked
      // up in the database.
      var processUniqueIdsOfImport = importer.GetTreeEntryList().Where(x => x.ProcessUniqueID != null).Select(y => y.ProcessUniqueID).ToList();
      // Null-conditional calls leave both database lists null when no business controller is set;
      // the per-item code then receives null.
      var processDescriptorListDb = importer.BusinessController?.DataController.GetProcessDescriptors(processUniqueIdsOfImport);
      var treeEntryListDb = importer.BusinessController?.TreeEntries.GetReleasedTreeEntryList(false, false);

      foreach (var treeEntryFile in importer.GetTreeEntryList())
      {
        var importerItem = GetImporterItem(treeEntryFile, processDescriptorListDb, treeEntryListDb);

        Add(importerItem);

        importer.StepOneProgress(progressEventArgs);
      }
    }

    /// <summary>
    /// True only when the entry has a calling function whose link names a file
    /// embedded in the archive.
    /// </summary>
    private bool IsTreeCallingFunctionEmbedded(ITreeEntry treeEntryFile)
    {
      return treeEntryFile.TreeCallingFunction != null &&
          importer.EmbeddedFiles.FileEmbedded(
            treeEntryFile.TreeCallingFunction.GetFunctionParameterValue(VGSParameterKeys.LINK));
    }

    /// <summary>
    /// Either lock marks the item as an error and excludes it from import; when both exist the
    /// security error type carries both flags.
    /// </summary>
    private void CheckSecurityLocks(ImporterItem importerItem, ITreeEntryList treeEntryListDb)
    {
      var securityQuery = new SecurityQuery(importer.BusinessController);
      // Falls back to a database entry matched by process or tree entry id when the item has no
      // database entry of its own.
      ITreeEntry treeEntryToCheck = importerItem.TreeEntryDB ?? GetTreeEntryToCheck(importerItem, treeEntryListDb);
      if (securityQuery.ExistsLockForShowing(treeEntryToCheck, treeEntryListDb))
      {
        importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.Error;
        importerItem.ImporterItemError.SecurityErrorType |= SecurityErrorType.Show;
        importerItem.Importable = false;
        importerItem.Import = false;
      }

      if (securityQuery.ExistsLockForEditing(treeEntryToCheck, treeEntryListDb))
      {
        importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.Error;
        importerItem.ImporterItemError.SecurityErrorType |= SecurityErrorType.Edit;
        importerItem.Importable = false;
        importerItem.Import = false;
      }
    }

    /// <summary>
    /// Returns the first entry matching either id, or null when none matches; ProcessDescriptorDB
    /// must be set here.
    /// </summary>
    private static ITreeEntry GetTreeEntryToCheck(ImporterItem importerItem, ITreeEntryList treeEntryListDb)
    {
      return treeEntryListDb.FirstOrDefault(treeEntry =>
        treeEntry.ProcessUniqueID == importerItem.ProcessDescriptorDB.UniqueID ||
        treeEntry.TreeEntryUniqueID == importerItem.TreeEntryItemToImport.TreeEntryUniqueID);
    }

    #endregion Methods
  }
}
