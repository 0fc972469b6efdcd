using Torderel.VGS.BusinessCore.DataExchange.Data;
using Torderel.VGS.BusinessCore.DataExchange.Interfaces;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using Torderel.VGS.DataContracts.DataNoSerialisation;
using Torderel.Framework.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Torderel.VGS.BusinessCore.DataExchange
{
    /// <summary>
    /// Applies an imported process definition onto the matching stored process: renumbers
    /// activities, reconciles calling functions, links and qualifications, then saves the result
    /// and optionally releases it.
    /// </summary>
    public class ProcessUpdater
    {
        private ITreeEntryList treeEntryListDb;

        private BusinessController BusinessController { get; }

        private EmbeddedFiles EmbeddedFiles { get; }

        private LinkImportOptions LinkImportOptions { get; }

        private QualificationList QualificationList { get; }

        /// <summary>
        /// Loaded once on first use and cached for the life of this instance; stays null when there
        /// is no BusinessController.
        /// </summary>
        private ITreeEntryList TreeEntryListDb { get { return treeEntryListDb ?? (treeEntryListDb = BusinessController?.TreeEntries.GetReleasedTreeEntryList(false, false)); } }

        public ProcessUpdater(BusinessController businessController, EmbeddedFiles embeddedFiles, LinkImportOptions linkImportOptions, QualificationList qualificationList)
        {
            BusinessController = businessController;
            EmbeddedFiles = embeddedFiles;
            LinkImportOptions = linkImportOptions;
            QualificationList = qualificationList;
        }

        /// <summary>
        /// Returns false only when the stored process is released, locked by security or cannot be
        /// locked and set in work. When no stored process matches, nothing is saved and the result
        /// is still true.
        /// </summary>
        public bool UpdateProcess(ImporterItem importerItem, IProcess processToImport, IDictionary<DialogParameterKeys, string> dialogParametersIn, IOpenProcesses openProcesses)
        {
            Guard.ArgumentNotNull(importerItem, nameof(importerItem));
            Guard.ArgumentNotNull(processToImport, nameof(processToImport));
            Guard.ArgumentNotNull(dialogParametersIn, nameof(dialogParametersIn));

            var processUpdaterData = new ProcessUpdaterData(BusinessController, openProcesses);

            var actualProcessinDb = processUpdaterData.GetDbProcess(importerItem);

            if (actualProcessinDb != null)
            {
                // A released stored process (Status 1) may only be the target of an import that
                // creates a copy or a new entry.
                if (!importerItem.NewlyCreated && !importerItem.AsCopy && actualProcessinDb.Status == 1)
                {
                    importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.Released;
                    importerItem.ImporterItemError.SecurityErrorType = SecurityErrorType.Released;
                    importerItem.Importable = false;
                    return false;
                }

                if (IsLockedForEditBySecurity(importerItem))
                {
                    importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.NoRightsForEditing;
                    importerItem.ImporterItemError.SecurityErrorType = SecurityErrorType.Released;
                    importerItem.Importable = false;
                    return false;
                }

                var processName = importerItem.TreeEntryItemToImport.TreeEntryName;
                // Runs before locking because locking and the open-process check use the ProcessID
                // and UniqueID taken over from the stored process here.
                AdaptProcessToImport(processToImport, actualProcessinDb, processName);
                try
                {
                    // A false result has already filled in the item's error. The finally block
                    // still runs, so an item marked for release is still released and the process
                    // is unlocked.
                    if (!processUpdaterData.LockProcessAndSetInWork(importerItem, processToImport))
                    {
                        return false;
                    }
                    
                    AdaptActivitiesToImport(processToImport, actualProcessinDb, importerItem);
                    SetActualUserSettings(processToImport);

                    SaveNotExistingQualifications(processToImport);
                    processUpdaterData.SaveProcess(processToImport);

                }
                finally
                {
                    // Runs even when an earlier step throws, so the lock taken above is given
                    // back; with Release set, the process is also released on failure.
                    processUpdaterData.UnlockAndReleaseProcess(importerItem, processToImport, dialogParametersIn);
                }                
            }

            return true;
        }

        /// <summary>
        /// Order matters: every imported ID is first moved above the stored range, then matched
        /// activities take back their stored IDs and new ones become negative, so no two activities
        /// can share an ID mid-pass.
        /// </summary>
        public void AdaptActivitiesToImport(IProcess processToImport, IProcess actualProcessinDb, ImporterItem importerItem)
        {
            Guard.ArgumentNotNull(processToImport, nameof(processToImport));
            Guard.ArgumentNotNull(importerItem, nameof(importerItem));

            ChangeActivityIDsRange(actualProcessinDb, processToImport);

            // Temporary IDs for inserted calling functions count down from -1, so they never clash
            // with stored positive IDs. The counter is shared across all activities of the
            // process.
            var callingFunctionId = -1;
            foreach (var activityProcess in processToImport.ActivitiesBase)
            {
                // An activity counts as new when its UniqueID is unknown in the stored process.
                // For a copy or a newly created entry, every activity is inserted.
                activityProcess.ActivityModifyAction = IsActivityNewInImportFile(activityProcess, actualProcessinDb) || importerItem.AsCopy || importerItem.NewlyCreated ? "Insert" : "ModifyStructure";
                // Activities of unknown type are never inserted or renumbered; they are only
                // marked as structure changes.
                if (activityProcess.ActivityType == (int)VGSActivityTypes.Unknown)
                {
                    activityProcess.ActivityModifyAction = "ModifyStructure";
                }

                if (activityProcess.ActivityModifyAction == "ModifyStructure" && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown)
                {
                    ResetActivityIdWithIdFromDb(activityProcess, processToImport, actualProcessinDb);
                }

                if (activityProcess.ActivityModifyAction == "Insert" && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown)
                {
                    RecalcActivityIDs(activityProcess, importerItem, processToImport);
                }

                RecalcCallingFunctionIDs(activityProcess, importerItem, ref callingFunctionId, actualProcessinDb);
            }
        }

        /// <summary>
        /// Shifts every imported ID past the highest stored ID. With stored IDs 1..5 and imported
        /// IDs 1,2,3, they become 6,7,8. This keeps later swaps from matching a stored ID by
        /// accident.
        /// </summary>
        private static void ChangeActivityIDsRange(IProcess actualProcessinDb, IProcess processToImport)
        {
            // Appending 0 keeps Max from throwing on an empty list and makes the first new ID 1.
            var maxActivityId = actualProcessinDb.ActivitiesBase.Select(activity => activity.ActivityID).Concat(new[] { 0 }).Max();

            IDictionary<int, int> changedIds = new Dictionary<int, int>();

            foreach (var activityProcess in processToImport.ActivitiesBase)
            {
                if (activityProcess.ActivityType == (int)VGSActivityTypes.Unknown)
                {
                    continue;
                }

                maxActivityId++;
                // A duplicate imported ID overwrites its earlier entry, so every activity with
                // that ID maps to the last value assigned.
                changedIds[activityProcess.ActivityID] = maxActivityId;
            }

            foreach (var activityProcess in processToImport.ActivitiesBase)
            {
                if (activityProcess.ActivityID != 0 && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown)
                {
                    // A successor, predecessor or parent ID that points to an unknown-type
                    // activity has no entry here and is kept, as such activities keep their IDs.
                    activityProcess.ActivityID = changedIds[activityProcess.ActivityID];
                }

                if (activityProcess.ActivityNachfolgerID != 0 && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown && changedIds.ContainsKey(activityProcess.ActivityNachfolgerID))
                {
                    activityProcess.ActivityNachfolgerID = changedIds[activityProcess.ActivityNachfolgerID];
                }

                if (activityProcess.ActivityVorgaengerID != 0 && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown && changedIds.ContainsKey(activityProcess.ActivityVorgaengerID))
                {
                    activityProcess.ActivityVorgaengerID = changedIds[activityProcess.ActivityVorgaengerID];
                }

                if (activityProcess.ActivityParentID != 0 && activityProcess.ActivityType != (int)VGSActivityTypes.Unknown && changedIds.ContainsKey(activityProcess.ActivityParentID))
                {
                    activityProcess.ActivityParentID = changedIds[activityProcess.ActivityParentID];
                }
            }
        }

        /// <summary>
        /// The imported process takes over the stored identity (ID, UniqueID, Version) so saving
        /// updates the stored record instead of adding a new one.
        /// </summary>
        public static void AdaptProcessToImport(IProcess processToImport, IProcess actualProcessinDb, string newProcessName)
        {
            Guard.ArgumentNotNull(processToImport, nameof(processToImport));
            Guard.ArgumentNotNull(actualProcessinDb, nameof(actualProcessinDb));

            processToImport.ProcessID = actualProcessinDb.ProcessID;
            processToImport.UniqueID = actualProcessinDb.UniqueID;
            processToImport.Version = actualProcessinDb.Version;
            processToImport.ProcessName = newProcessName;

            var processHeaderInDb = actualProcessinDb.ActivitiesBase.GetHeaderActivity();
            var processHeaderToImport = processToImport.ActivitiesBase.GetHeaderActivity();
            if (processHeaderToImport != null)
            {
                // Assumes the stored process has a header activity whenever the imported one does;
                // otherwise this dereferences null.
                var headerIdInImportData = processHeaderToImport.ActivityID;
                if (headerIdInImportData != 0)
                {
                    foreach (var activity in processToImport.ActivitiesBase)
                    {
                        if (activity.ActivityNachfolgerID == headerIdInImportData)
                        {
                            activity.ActivityNachfolgerID = processHeaderInDb.ActivityID;
                        }

                        if (activity.ActivityVorgaengerID == headerIdInImportData)
                        {
                            activity.ActivityVorgaengerID = processHeaderInDb.ActivityID;
                        }

                        if (activity.ActivityParentID == headerIdInImportData)
                        {
                            activity.ActivityParentID = processHeaderInDb.ActivityID;
                        }
                    }
                }

                processHeaderToImport.ActivityID = processHeaderInDb.ActivityID;
                processHeaderToImport.ActivityUniqueID = processHeaderInDb.ActivityUniqueID;
            }
        }

        /// <summary>
        /// Every reference to the activity's current ID anywhere in the import is rewritten, so
        /// links between activities stay consistent after the ID changes.
        /// </summary>
        private static void ResetActivityIdWithIdFromDb(IActivityBase activityProcess, IProcess processToImport, IProcess actualProcessinDb)
        {
            var activityInDb = actualProcessinDb.ActivitiesBase.FirstOrDefault(activityDb => activityDb.ActivityUniqueID == activityProcess.ActivityUniqueID);
            if (activityInDb != null)
            {
                var activityIdInImportData = activityProcess.ActivityID;
                foreach (var activity in processToImport.ActivitiesBase)
                {
                    if (activity.ActivityID == activityIdInImportData)
                    {
                        activity.ActivityID = activityInDb.ActivityID;
                    }

                    if (activity.ActivityNachfolgerID == activityIdInImportData)
                    {
                        activity.ActivityNachfolgerID = activityInDb.ActivityID;
                    }

                    if (activity.ActivityVorgaengerID == activityIdInImportData)
                    {
                        activity.ActivityVorgaengerID = activityInDb.ActivityID;
                    }

                    if (activity.ActivityParentID == activityIdInImportData)
                    {
                        activity.ActivityParentID = activityInDb.ActivityID;
                    }
                }
            }
        }

        private static bool IsActivityNewInImportFile(IActivityBase activityToImport, IProcess actualProcessinDb)
        {
            return actualProcessinDb.ActivitiesBase.Count(activityInDb => activityInDb.ActivityUniqueID == activityToImport.ActivityUniqueID) == 0;
        }

        private bool IsLockedForEditBySecurity(ImporterItem importerItem)
        {
            // Falls back to looking up the released tree entries by UniqueID when the item carries
            // no tree entry of its own.
            var treeEntryDb = importerItem.TreeEntryDB ?? TreeEntryListDb.FirstOrDefault(treeEntry => treeEntry.TreeEntryUniqueID == importerItem.TreeEntryItemToImport.TreeEntryUniqueID);
            return !importerItem.AsCopy && !importerItem.NewlyCreated && new SecurityQuery(BusinessController).ExistsLockForEditing(treeEntryDb, TreeEntryListDb);
        }

        private void SetActualUserSettings(IProcess processToImport)
        {
            var user = BusinessController.User;
            processToImport.AenderungMitarbeiterNummer = user.Number;
            processToImport.AenderungMitarbeiterName = user.Name;
            processToImport.AenderungMitarbeiterIdentifier = user.AccountId;
        }

        /// <summary>
        /// Decides for each calling function whether it is a text change, a move or a new insert.
        /// Inserted functions get the next negative temporary ID through the shared counter.
        /// </summary>
        private void RecalcCallingFunctionIDs(IActivityBase activityProcess, ImporterItem importerItem, ref int callingFunctionId, IProcess actualProcessinDb)
        {
            foreach (var activityProcessCallingFunction in activityProcess.CallingFunctions)
            {
                // The name check wins over the position check. A function whose text and position
                // both changed is kept as a text change only.
                if (activityProcess.ActivityModifyAction == "ModifyStructure" && GetCallingFunctionHasOnlyNameChanged(activityProcessCallingFunction, activityProcess, actualProcessinDb) != null)
                {
                    var activityInDb = GetCallingFunctionHasOnlyNameChanged(activityProcessCallingFunction, activityProcess, actualProcessinDb);
                    activityProcessCallingFunction.CallingFunctionModifyAction = "ModifyText";
                    activityProcessCallingFunction.ID = activityInDb.ID;
                }
                else if (activityProcess.ActivityModifyAction == "ModifyStructure" && GetCallingFunctionHasOnlyPositionChanged(activityProcessCallingFunction, activityProcess, actualProcessinDb) != null)
                {
                    var activityInDb = GetCallingFunctionHasOnlyPositionChanged(activityProcessCallingFunction, activityProcess, actualProcessinDb);
                    activityProcessCallingFunction.CallingFunctionModifyAction = "ModifyStructure";
                    activityProcessCallingFunction.ID = activityInDb.ID;
                }
                else
                {
                    activityProcessCallingFunction.CallingFunctionModifyAction = "Insert";
                    activityProcessCallingFunction.ID = callingFunctionId--;
                }

                // Only file-link functions (VGS00001) are rewritten, and only when the link import
                // mode permits changes.
                if (LinkImportOptions.Mode != LinkImportMode.NoChanges && activityProcessCallingFunction.FunctionKey == "VGS00001")
                {
                    UpdateLink(importerItem, activityProcessCallingFunction);
                }

                // Runs only when the link has not already been converted, shown by WorkonProcessID
                // being absent, so re-running adds no second parameter.
                if (activityProcessCallingFunction.FunctionKey == "VGS00008" && ContainsParameterKey(VGSParameterKeys.ProcessGuidActivateProcess.ToString(), activityProcessCallingFunction) && !ContainsParameterKey(VGSParameterKeys.WorkonProcessID.ToString(), activityProcessCallingFunction))
                {
                    UpdateProcessLink(activityProcessCallingFunction);
                }
            }
        }

        private void UpdateProcessLink(ICallingFunction activityProcessCallingFunction)
        {
            var activityGuid = activityProcessCallingFunction.GetFunctionParameterValue(VGSParameterKeys.ProcessGuidActivateProcess);
            var convertedItem = GetConvertedItem(activityGuid, "ProcessOfActivity");
            if (convertedItem != null)
            {
                activityProcessCallingFunction.Bezeichnung = convertedItem.Name;
                var newParameter = new CallingParameter
                {
                    Key = VGSParameterKeys.WorkonProcessID.ToString(),
                    Value = convertedItem.Guid
                };
                activityProcessCallingFunction.Parameters.Add(newParameter);
                // Type 0 means the target is a whole process, so the activity GUID is removed. For
                // other types it stays and the activity name is appended to the label.
                if (convertedItem.Type == 0)
                {
                    activityProcessCallingFunction.RemoveFunctionParameter(VGSParameterKeys.ProcessGuidActivateProcess);
                    return;
                }
                convertedItem = GetConvertedItem(activityGuid, "ActivityProcess");
                if (convertedItem != null)
                {
                    activityProcessCallingFunction.Bezeichnung = activityProcessCallingFunction.Bezeichnung + " (" + convertedItem.Name + ")";
                }
            }
            else
            {
                // No target was found: the label reads "target process not present at import", and
                // the raw GUID is kept as WorkonProcessID.
                activityProcessCallingFunction.Bezeichnung = "Zielprozess beim Import nicht vorhanden";
                var newParameter = new CallingParameter
                {
                    Key = VGSParameterKeys.WorkonProcessID.ToString(),
                    Value = activityGuid
                };
                activityProcessCallingFunction.Parameters.Add(newParameter);
                activityProcessCallingFunction.RemoveFunctionParameter(VGSParameterKeys.ProcessGuidActivateProcess);
            }
        }

        /// <summary>
        /// Converts a single GUID through a server round-trip of a serialised list. Returns null
        /// when nothing comes back.
        /// </summary>
        private ConverterItem GetConvertedItem(string activityGuid, string converterType)
        {
            ConverterItem item = null;
            var actual = new ConverterItemList
            {
                    new ConverterItem { Guid = activityGuid }
            };
            var actualSerialisieren = DataSerializer.Serialize(actual);
            actualSerialisieren = BusinessController.VgsManager.GetConvertedListOfIDs(actualSerialisieren, converterType);

            actual = (ConverterItemList)DataSerializer.Deserialize<IConverterItemList>(actualSerialisieren);
            if (actual != null && actual.Count > 0)
            {
                item = actual[0];
            }

            return item;
        }

        private ICallingFunction GetCallingFunctionHasOnlyNameChanged(ICallingFunction activityProcessCallingFunction, IActivityBase activityProcess, IProcess actualProcessinDb)
        {
            var activityInDb = actualProcessinDb.ActivitiesBase.FirstOrDefault(activity => activity.ActivityID == activityProcess.ActivityID);
            var callingFunction = activityInDb?.CallingFunctions.FirstOrDefault(function => FunctionHasSameParameters(function, activityProcessCallingFunction));
            if (callingFunction != null)
            {
                if (callingFunction.Bezeichnung != activityProcessCallingFunction.Bezeichnung ||
                    callingFunction.Beschreibung != activityProcessCallingFunction.Beschreibung)
                {
                    return callingFunction;
                }
            }

            return null;
        }

        private ICallingFunction GetCallingFunctionHasOnlyPositionChanged(ICallingFunction activityProcessCallingFunction, IActivityBase activityProcess, IProcess actualProcessinDb)
        {
            var activityInDb = actualProcessinDb.ActivitiesBase.FirstOrDefault(activity => activity.ActivityID == activityProcess.ActivityID);
            var callingFunction = activityInDb?.CallingFunctions.FirstOrDefault(function => FunctionHasSameParameters(function, activityProcessCallingFunction));
            if (callingFunction != null)
            {
                if (callingFunction.Position != activityProcessCallingFunction.Position)
                {
                    return callingFunction;
                }
            }

            return null;
        }

        private bool FunctionHasSameParameters(ICallingFunction function, ICallingFunction activityProcessCallingFunction)
        {
            // Only checks that the stored function's parameters all occur in the imported one.
            // Extra imported parameters do not prevent a match, and a stored function with no
            // parameters matches anything.
            return function.Parameters.All(parameter => ContainsParameter(parameter, activityProcessCallingFunction));
        }

        private static bool ContainsParameterKey(string key, ICallingFunction activityProcessCallingFunction)
        {
            return activityProcessCallingFunction.Parameters.Any(parameter => parameter.Key == key);
        }

        private bool ContainsParameter(ICallingParameter callingParameter, ICallingFunction activityProcessCallingFunction)
        {
            // Enum.Parse throws for a stored key that is not a VGSParameterKeys name.
            var vgsParameterKey = (VGSParameterKeys)Enum.Parse(typeof(VGSParameterKeys), callingParameter.Key);
            var parameterValue = activityProcessCallingFunction.GetFunctionParameterValue(vgsParameterKey);
            var functionKey = activityProcessCallingFunction.FunctionKey;
            // File links are turned into file paths before comparing, so a link from the import
            // file can match the stored path.
            var actualLink = (vgsParameterKey == VGSParameterKeys.LINK && functionKey == "VGS00001") ?
                LinkUpdater.ConvertToFilePath(parameterValue, BusinessController, LinkImportOptions) : parameterValue;

            return activityProcessCallingFunction.ExistsParameter(vgsParameterKey) && actualLink == callingParameter.Value;
        }

        private void UpdateLink(ImporterItem importerItem, ICallingFunction activityProcessCallingFunction)
        {
            var linkupdater = new LinkUpdater(EmbeddedFiles, LinkImportOptions, BusinessController);
            if (!linkupdater.UpdateLink(activityProcessCallingFunction))
            {
                importerItem.ImporterItemError.ProcessErrorType = ProcessErrorType.WithError;
                importerItem.ImporterItemError.AddLinkError(new LinkError { CallingFunction = activityProcessCallingFunction, ErrorDescription = linkupdater.ErrorMessage, LinkErrorType = LinkErrorType.LinkedFileNotFound });
            }
        }

        /// <summary>
        /// A positive ID is negated, so the inserted activity does not reuse a stored ID, and all
        /// references to it follow. With AsCopy it also gets a fresh upper-case GUID.
        /// </summary>
        private static void RecalcActivityIDs(IActivityBase activityProcess, ImporterItem importerItem, IProcess processToImport)
        {
            if (importerItem.AsCopy)
            {
                activityProcess.ActivityUniqueID = Guid.NewGuid().ToString().ToUpper(CultureInfo.InvariantCulture);
            }

            if (activityProcess.ActivityID > 0)
            {
                var activityId = activityProcess.ActivityID;
                var newActivityId = activityProcess.ActivityID * -1;
                foreach (var activity in processToImport.ActivitiesBase.Where(processActivity => processActivity.ActivityType != (int)VGSActivityTypes.Unknown))
                {
                    if (activity.ActivityID == activityId)
                    {
                        activity.ActivityID = newActivityId;
                    }

                    if (activity.ActivityNachfolgerID == activityId)
                    {
                        activity.ActivityNachfolgerID = newActivityId;
                    }

                    if (activity.ActivityVorgaengerID == activityId)
                    {
                        activity.ActivityVorgaengerID = newActivityId;
                    }

                    if (activity.ActivityParentID == activityId)
                    {
                        activity.ActivityParentID = newActivityId;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the qualifications that appear neither in the known list nor earlier in this
        /// process, in one batch. They are added to the cached list so later imports do not insert
        /// them again.
        /// </summary>
        private void SaveNotExistingQualifications(IProcess process)
        {
            if (process == null)
            {
                return;
            }

            var qualificationList = new QualificationList();
            foreach (var activityBase in process.ActivitiesBase.Where((x) => x.Qualification != null))
            {
                var inDb = QualificationList.FirstOrDefault((x) => x.QualificationShortName == activityBase.Qualification.QualificationShortName);
                var inNewList = qualificationList.All((q) => q.QualificationShortName != activityBase.Qualification.QualificationShortName);

                if (inDb == null && inNewList)
                {
                    // Newly inserted qualifications are stored as active.
                    activityBase.Qualification.QualificationAktivKZ = 1;
                    qualificationList.Add(activityBase.Qualification);
                }
            }

            if (qualificationList.Count > 0)
            {
                BusinessController.SaveQualifications(VGSChangeAction.Insert.ToString(), qualificationList);

                QualificationList.AddRange(qualificationList);
            }
        }
    }
}
