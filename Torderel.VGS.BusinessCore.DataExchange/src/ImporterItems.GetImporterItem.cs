using System.Linq;
using Torderel.VGS.Data;

namespace Torderel.VGS.BusinessCore.DataExchange
{
  public partial class ImporterItems
  {
    /// <summary>
    /// The import row of one archive entry, compared with the database: a process entry with the
    /// newest stored version of its process, a folder or link entry with the stored tree entry of
    /// the same unique id. Entries not in the database are new; stored ones are checked for
    /// security locks.
    /// </summary>
    private ImporterItem GetImporterItem(ITreeEntry treeEntryFile, IProcessDescriptorList processDescriptorListDb, ITreeEntryList treeEntryListDb)
    {
      var importerItem = new ImporterItem
      {
        TreeEntryItemToImport = treeEntryFile as TreeEntry,
        UniqueID = treeEntryFile.ProcessUniqueID,
        Import = true,
        Importable = true
      };

      if (treeEntryFile.ProcessUniqueID != null)
      {
        importerItem.ProcessDescriptorDB = processDescriptorListDb?
          .Where(descriptor => descriptor.UniqueID == treeEntryFile.ProcessUniqueID)
          .OrderByDescending(descriptor => descriptor.Version)
          .FirstOrDefault();
        importerItem.TreeEntryDB = treeEntryListDb?.FirstOrDefault(treeEntry => treeEntry.ProcessUniqueID == treeEntryFile.ProcessUniqueID);
        importerItem.ProcessChangeDate = importerItem.ProcessDescriptorDB?.ChangeDate;
        importerItem.NewlyCreated = importerItem.ProcessDescriptorDB == null;
        importerItem.Releasable = true;
      }
      else
      {
        importerItem.TreeEntryDB = treeEntryListDb?.FirstOrDefault(treeEntry => treeEntry.TreeEntryUniqueID == treeEntryFile.TreeEntryUniqueID);
        importerItem.NewlyCreated = importerItem.TreeEntryDB == null;
        importerItem.TreeCallingFunctionEmbedded = IsTreeCallingFunctionEmbedded(treeEntryFile);
      }

      if (treeEntryListDb != null && (importerItem.TreeEntryDB != null || importerItem.ProcessDescriptorDB != null))
      {
        CheckSecurityLocks(importerItem, treeEntryListDb);
      }

      return importerItem;
    }
  }
}
