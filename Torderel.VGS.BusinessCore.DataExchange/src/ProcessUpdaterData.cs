using Torderel.VGS.BusinessCore.DataExchange.Interfaces;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts.DataNoSerialisation;
using Torderel.Framework.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Data access for one import: loading, locking, saving, releasing and unlocking a stored
    /// process.
    /// </summary>
    public class ProcessUpdaterData
    {
        private readonly BusinessController businessController;
        private readonly IOpenProcesses openProcesses;

        public ProcessUpdaterData(BusinessController businessController, IOpenProcesses openProcesses)
        {
            this.businessController = businessController;
            this.openProcesses = openProcesses;
        }

        public void SaveProcess(IProcess process)
        {
            // The cast throws if the process is not the concrete Process type.
            var processList = new ProcessList { (Process)process };
            var inhalt = DataContracts.DataSerializer.Serialize(processList);
            var parameters = new Dictionary<VGSParameterKeys, string> { { VGSParameterKeys.XMLData, inhalt }, { VGSParameterKeys.TableAction, VGSWriteActionSelect.Import.ToString() } };
            businessController.DataController.SaveProcess(parameters);
        }

        public IProcess GetDbProcess(ImporterItem importerItem)
        {
            Guard.ArgumentNotNull(importerItem, nameof(importerItem));
            IProcess processInDb = null;
            // The newest version (the one in work, if any) is used. Null is returned when none matches the UniqueID.
            var processDescriptors = businessController.DataController.GetProcessDescriptors(new List<string> { importerItem.TreeEntryItemToImport.ProcessUniqueID });
            if (processDescriptors != null && processDescriptors.Count > 0)
            {
                var processDescriptor = processDescriptors.OrderByDescending(d => d.Version).First();
                processInDb = businessController.GetProcess(processDescriptor.ProcessID, processDescriptor.Version, false);
            }

            return processInDb;
        }

        public bool LockProcessAndSetInWork(ImporterItem importerItem, IProcess processToImport)
        {
            Guard.ArgumentNotNull(importerItem, nameof(importerItem));
            Guard.ArgumentNotNull(processToImport, nameof(processToImport));
            // Copies and newly created entries are neither locked nor set in work;
            // UnlockAndReleaseProcess skips unlocking for them in the same way.
            if (!importerItem.AsCopy && !importerItem.NewlyCreated)
            {
                if (!businessController.VgsManager.LockProcess(processToImport.ProcessID))
                {
                    importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.ProcessLocked;
                    importerItem.Importable = false;
                    return false;
                }

                // When this check or the in-work step fails, the lock taken above is left for the
                // caller's unlock to release.
                if (openProcesses?.IsProcessOpen(processToImport.UniqueID) == true)
                {
                    importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.ProcessIsAlreadyInEdit;
                    importerItem.Importable = false;
                    return false;
                }

                businessController.SetTabDataProcess(processToImport);
                if (!businessController.InWorkTabDataProcess(false))
                {
                    importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.Released;
                    importerItem.Importable = false;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Must be called even after a failed lock, because it is the only place the lock is given
        /// back.
        /// </summary>
        public void UnlockAndReleaseProcess(ImporterItem importerItem, IProcess processToImport, IDictionary<DialogParameterKeys, string> dialogParametersIn)
        {
            Guard.ArgumentNotNull(importerItem, nameof(importerItem));
            Guard.ArgumentNotNull(processToImport, nameof(processToImport));
            Guard.ArgumentNotNull(dialogParametersIn, nameof(dialogParametersIn));

            if (importerItem.Release)
            {
                // Status 1 is the released state that UpdateProcess refuses to import into.
                processToImport.Status = 1;
                if (dialogParametersIn.ContainsKey(DialogParameterKeys.InboxComment))
                {
                    processToImport.Kommentar = dialogParametersIn[DialogParameterKeys.InboxComment];
                }

                businessController.SetTabDataProcess(processToImport);
                businessController.ReleaseTabDataProcess(dialogParametersIn, false);
            }

            if (!importerItem.AsCopy && !importerItem.NewlyCreated)
            {
                UnlockProcess(processToImport.ProcessID);
            }
        }

        private void UnlockProcess(int processId)
        {
            businessController.VgsManager.UnlockProcess(processId);
        }
    }
}
