/*
 * Exposes directory-path operations of the configuration database to the older component interface
 * as calls that each return a string array. Each interface method records its name and arguments
 * in callerInfo, wraps its work in a delegate and hands both to Executer, which runs the delegate
 * and turns exceptions into error arrays through the BuildSafeArray helpers. The work walks from a
 * database to a component, a data category, then an available or selected directory. Calls that
 * take a version and look up a category compare its main version with the caller's first. The
 * active selection lives in a key under the current user's root.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
using Torderel.ConfigDB.ErrorHandling.CdbErrorSel;

namespace Torderel.ConfigDB.BusinessLogic {
    /// <summary>
    /// Bridges the older component interface onto the configuration database. Every public method
    /// returns a string array: [0] is the error number ("0" on success), [1] is the message ("" on
    /// success), and any result values follow. Exceptions never leave a public method; Executer
    /// turns them into an error array.
    /// </summary>
    internal class DataPathManagementBridge : IComProDataPathManagementBridge {
        /// <summary>
        /// Writes a debug line only when the marker file was present at type load. Any exception
        /// from formatting or output is swallowed, so logging can never turn a successful call into
        /// a failure.
        /// </summary>
        public static void OutputVarArg(string format, params object[] args) {
            // The flag is tested before any formatting, so with logging off this method does
            // nothing; arguments the caller built beforehand have still been evaluated.
            if (!LOGGING_ON) {
                return;
            }
            try {
                // The text passed in is always used as a format string. OutputToDebugWindow and
                // GetSelDirInfo pass text that already holds values, so a value containing a brace
                // can make Format throw; the catch below then drops that one line.
                OutputDebugString("PROCOM: " + string.Format(format, args));
            } catch (Exception) {
                // Do not cause errors because of logging!
            }
        }

        public DataPathManagementBridge() {
            // One database access object serves the whole instance: the selection calls use it
            // directly, and GetContextBasedOnMachine returns it, or a server database reached
            // through it, for calls with a machine name. Directory objects built inside individual
            // calls get their own ConfigDBAccess instead.
            _configDB = new ConfigDBAccess();
        }

        /// <summary>
        /// Lists the names of the component's data categories on the given machine, in the order
        /// the component yields them.
        /// </summary>
        public string[] GetDataCategories(string machine, string componentId) {
            // callerInfo holds the method name followed by the arguments in order; it is only
            // written to the debug log and, when an exception occurs, copied into the error array.
            var callerInfo = new[] { "GetDataCategories", machine, componentId };
            Func<string[]> r = delegate() {
                // Runs only when Executer calls the delegate, so a failure anywhere in the
                // machine, component or category lookup comes back as an error array rather than
                // an exception.
                var dataCats = GetContextBasedOnMachine(machine).GetComponent(componentId).GetDataCategories();
                var retVal = new List<string>();
                foreach (var cat in dataCats) {
                    retVal.Add(cat.Name);
                }

                // Collection layout: with categories named "A" and "B" the result is {"0", "",
                // "2", "A", "B"}; with none it is {"0", "", "0"}.
                return BuildSafeArrayForCollectionReturn(retVal.ToArray());
            };

            // Executer is the only place the delegate runs; calling r directly would bypass the
            // exception handling that keeps every result an array.
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reads one component-level property, chosen by dcsInfo, from the component on the given
        /// machine, and returns it as the single value.
        /// </summary>
        public string[] GetDataCatListInfo(DataCatListInfo dcsInfo, string machine, string componentId) {
            // The selector is logged by its enum name; a value with no named member is logged as
            // its number, as enum ToString does.
            var callerInfo = new[] { "GetDataCatListInfo", dcsInfo.ToString(), machine, componentId };
            Func<string[]> r;
            // The switch only chooses a delegate; nothing reads the database until Executer
            // invokes it, so the machine and component lookup always happens inside the error
            // handling, and not at all for the default selector.
            switch (dcsInfo) {
                case DataCatListInfo.DataName:
                    r = delegate() {
                        // DataName and DataDir are read from the component itself, not from any of
                        // its data categories.
                        var value = GetContextBasedOnMachine(machine).GetComponent(componentId).DataName;
                        return BuildSafeArrayForSingleValueReturn(value);
                    };
                    break;
                case DataCatListInfo.DataDir:
                    r = delegate() {
                        var value = GetContextBasedOnMachine(machine).GetComponent(componentId).DataDir;
                        return BuildSafeArrayForSingleValueReturn(value);
                    };
                    break;
                // Unknown selectors are not rejected; they return success with an empty value.
                default:
                    r = () => BuildSafeArrayForSingleValueReturn(string.Empty);
                    break;
            }

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reads one property of a single available directory, addressed by machine, component,
        /// category and the directory's index. The long dirEntry is narrowed by the int cast before
        /// it becomes an internal index.
        /// </summary>
        public string[]
            GetAvailDirInfo(AvailDirInfo adInfo, string machine, string componentId, string dataCat, long dirEntry) {
            var callerInfo = new[] {
                "GetAvailDirInfo", adInfo.ToString(), machine, componentId, dataCat, dirEntry.ToStringInvariant()
            };

            // A factory rather than a single instance: each call builds a new directory object on
            // its own database access. Nothing is created for the default branch.
            Func<IConfigAvailableDirectory> availDir = () => new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                                          machine,
                                                                                          new DatatypeComponentId(componentId),
                                                                                          dataCat,
                                                                                          new DatatypeDirPathInternalIndex(
                                                                                              (int) dirEntry));

            // Each branch reads one property. Unknown selectors return success with an empty
            // value.
            Func<string[]> r = null;
            // Each chosen lambda calls availDir() exactly once, so one directory object and one
            // ConfigDBAccess are created per call.
            switch (adInfo) {
                case AvailDirInfo.DirPath:
                    r = () => BuildSafeArrayForSingleValueReturn(availDir().Path);
                    break;
                case AvailDirInfo.DirPathDnc:
                    r = () => BuildSafeArrayForSingleValueReturn(availDir().PathDnc);
                    break;
                case AvailDirInfo.Description:
                    r = () => BuildSafeArrayForSingleValueReturn(availDir().Description);
                    break;
                case AvailDirInfo.IsVisible:
                    // IsVisible is a method on the directory; its result goes through the boolean
                    // helper, giving "1" or "0".
                    r = () => BuildSafeArrayForBooleanReturn(availDir().IsVisible());
                    break;
                default:
                    r = () => BuildSafeArrayForSingleValueReturn(string.Empty);
                    break;
            }

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Writes the description of one available directory. The success result has three entries,
        /// {"0", "", ""}, not the two-entry void layout, so a caller reading the value slot finds
        /// an empty string.
        /// </summary>
        public string[] SetAvailDirInfo(SetAvailDirInfo setAdInfo,
                                               string machine,
                                               string componentId,
                                               string dataCat,
                                               long dirEntry,
                                               string valueToSet) {
            var callerInfo = new[] {
                "SetAvailDirInfo", setAdInfo.ToString(), machine, componentId, dataCat, dirEntry.ToStringInvariant()
            };
            Func<IConfigAvailableDirectory> availDir = () => new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                                          machine,
                                                                                          new DatatypeComponentId(componentId),
                                                                                          dataCat,
                                                                                          new DatatypeDirPathInternalIndex(
                                                                                              (int) dirEntry));
            Func<string[]> r = delegate() {
                // Only the description can be set here; setAdInfo is logged but not checked.
                availDir().Description = valueToSet;
                return BuildSafeArrayForSingleValueReturn(string.Empty);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Returns the id of one available directory as the single value. The directory is built on
        /// a fresh ConfigDBAccess rather than through GetContextBasedOnMachine, so the machine name
        /// reaches only the directory's constructor.
        /// </summary>
        public string[] GetDpId(string machine,
                                       string componentId,
                                       string dataCat,
                                       long lDirEntry,
                                       bool bcreateIfNotFound) {
            var callerInfo = new[] {
                "GetDpId", machine, componentId, dataCat, lDirEntry.ToStringInvariant(),
                bcreateIfNotFound.ToString()
            };
            Func<string[]> r = delegate() {
                var availDir = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                            machine,
                                                            new DatatypeComponentId(componentId),
                                                            dataCat,
                                                            new DatatypeDirPathInternalIndex((int) lDirEntry));
                // bcreateIfNotFound is logged only; the id comes from GetId alone.
                return BuildSafeArrayForSingleValueReturn(availDir.GetId());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Lists the internal index of each available directory in the category, in the order the
        /// category yields them. Three directories with indexes 0, 1 and 4 give {"0", "", "3", "0",
        /// "1", "4"}.
        /// </summary>
        public string[] GetAvailableDirectories(string machine, string componentId, string dataCat) {
            var callerInfo = new[] { "GetAvailableDirectories", machine, componentId, dataCat };
            Func<string[]> r = delegate() {
                var availDirs = GetContextBasedOnMachine(machine)
                                .GetComponent(componentId)
                                .GetDataCategory(dataCat).GetAvailableDirectories();
                var retVal = new List<string>();
                foreach (var cat in availDirs) {
                    // Indexes are written with the invariant culture, so the caller gets plain
                    // digits it can parse back whatever the machine's locale.
                    retVal.Add(cat.InternalIndex.ToString(CultureInfo.InvariantCulture));
                }

                return BuildSafeArrayForCollectionReturn(retVal.ToArray());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reads one property of a data category and returns it as the single value. The category
        /// lookup sits in the dataCategory delegate, so it runs at most once per call and only for
        /// selectors that need it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability",
                                                         "CA1502:AvoidExcessiveComplexity")]
        public string[] GetAvailDirListInfo(AvailDirListInfo adsInfo, string machine, string componentId, string dataCat) {
            var callerInfo = new[] {
                "GetAvailDirListInfo", adsInfo.ToString(), machine, componentId, dataCat
            };
            // FreeChoice and unknown selectors never invoke this, so they report success even when
            // the machine, component or category cannot be found.
            Func<IConfigDataCategory> dataCategory = () => GetContextBasedOnMachine(machine)
                                                           .GetComponent(componentId)
                                                           .GetDataCategory(dataCat);
            Func<string[]> r = null;
            switch (adsInfo) {
                case AvailDirListInfo.CompletePath:
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().CompletePath);
                    break;
                case AvailDirListInfo.Attributes:
                    r = () => {
                        // Attributes are sent as their integer value in invariant culture.
                        var value = (int) dataCategory().Attributes;
                        return BuildSafeArrayForSingleValueReturn(value.ToStringInvariant());
                    };
                    break;
                case AvailDirListInfo.DataCatDescription:
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().Description);
                    break;
                case AvailDirListInfo.FixedPathPart:
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().FixedPathPart);
                    break;
                case AvailDirListInfo.FreeChoice:
                    // Free choice is always reported as "0"; the category is not consulted.
                    r = () => BuildSafeArrayForSingleValueReturn("0");
                    break;
                case AvailDirListInfo.MaxDataPathLength:
                    // MaxDataPathLength and MaxDescription are integers written in invariant form,
                    // so the caller gets plain digits whatever the locale.
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().MaxDataPathLength.ToStringInvariant());
                    break;
                case AvailDirListInfo.MaxDescriptionLength:
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().MaxDescription.ToStringInvariant());
                    break;
                case AvailDirListInfo.SubPathPart:
                    r = () => BuildSafeArrayForSingleValueReturn(dataCategory().SubPathPart);
                    break;
                default:
                    r = () => BuildSafeArrayForSingleValueReturn(string.Empty);
                    break;
            }

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Writes one property of a data category from the string valueToSet. The integer
        /// properties are parsed with Convert.ToInt32, which uses the current culture here and
        /// turns a null string into 0, so a null valueToSet sets the limit to 0 rather than
        /// failing. Every branch returns {"0", "", ""} on success.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Convert.ToInt32(System.String)")]
        public string[] SetAvailDirListInfo(SetAvailDirListInfo setAdsInfo,
                                                   string machine,
                                                   string componentId,
                                                   string dataCat,
                                                   string valueToSet) {
            var callerInfo = new[] {
                "SetAvailDirListInfo", setAdsInfo.ToString(), machine, componentId, dataCat, valueToSet
            };
            Func<IConfigDataCategory> dataCategory = () => GetContextBasedOnMachine(machine)
                                                           .GetComponent(componentId)
                                                           .GetDataCategory(dataCat);
            Func<string[]> r = null;
            switch (setAdsInfo) {
                // The enum is named with its full namespace because inside this class the bare
                // name SetAvailDirListInfo resolves to the method of that name.
                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.DataCatDescription:
                    r = delegate() {
                        dataCategory().Description = valueToSet;
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;

                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.Attributes:
                    r = delegate() {
                        // The text is parsed as an integer and cast to the attribute flags. Text
                        // that does not parse throws, and Executer reports it as a general error.
                        dataCategory().Attributes = (ConfigDataCategoryAttributes) Convert.ToInt32(valueToSet);
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;

                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.FixedPathPart:
                    r = delegate() {
                        dataCategory().FixedPathPart = valueToSet;
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;

                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.SubPathPart:
                    r = delegate() {
                        dataCategory().SubPathPart = valueToSet;
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;

                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.MaxDescriptionLength:
                    r = delegate() {
                        // Text such as "12a" throws a FormatException and a number beyond the int
                        // range an OverflowException; the throw comes before the setter runs, so
                        // the property keeps its old value and Executer reports a general error.
                        dataCategory().MaxDescription = Convert.ToInt32(valueToSet);
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;

                case Torderel.ConfigDB.BusinessLogic.SetAvailDirListInfo.MaxDataPathLength:
                    r = delegate() {
                        dataCategory().MaxDataPathLength = Convert.ToInt32(valueToSet);
                        return BuildSafeArrayForSingleValueReturn(string.Empty);
                    };
                    break;
                // Unknown selectors change nothing and still report success.
                default:
                    r = () => BuildSafeArrayForSingleValueReturn(string.Empty);
                    break;
            }

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Adds dirPath with its description to the category's list of available directories and
        /// returns the new directory's internal index as the single value.
        /// </summary>
        public string[] CreateAvailDir(string machine,
                                              string componentId,
                                              string dataCat,
                                              string dirPath,
                                              string description) {
            var callerInfo = new[] { "CreateAvailDir", machine, componentId, dataCat, dirPath, description };

            Func<string[]> r = delegate() {
                var availDirs = GetContextBasedOnMachine(machine)
                                .GetComponent(componentId)
                                .GetDataCategory(dataCat);

                var addedDirIndex = availDirs.CreateAvailableDirectory(dirPath, description);
                var retVal = addedDirIndex.InternalIndex.ToString(CultureInfo.InvariantCulture);
                return BuildSafeArrayForSingleValueReturn(retVal);
            };

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Deletes one available directory addressed by index. The category comes from the
        /// machine's database while the directory object uses its own ConfigDBAccess; both are
        /// addressed with the same machine, component and category. The result is the two-entry
        /// void layout {"0", ""}.
        /// </summary>
        public string[] DeleteAvailDirByDirEntry(string machine,
                                                        string componentId,
                                                        string dataCat,
                                                        long dirEntry,
                                                        bool userListForce,
                                                        bool dirEmptyForce) {
            var callerInfo = new[] {
                "DeleteAvailDirByDirEntry", machine, componentId, dataCat, dirEntry.ToStringInvariant(),
                userListForce.ToString(),
                dirEmptyForce.ToString()
            };

            Func<string[]> r = delegate() {
                var availDirs = GetContextBasedOnMachine(machine)
                                .GetComponent(componentId)
                                .GetDataCategory(dataCat);

                // This directory object is separate from the category: it is built only from
                // machine, component, category and index, then handed to the category to delete.
                var availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));
                // userListForce is logged but not passed on; only dirEmptyForce reaches the
                // delete.
                availDirs.DeleteAvailableDirectory(availableDirectory, dirEmptyForce);
                return BuildSafeArrayForVoidReturn();
            };

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Like DeleteAvailDirByDirEntry, but passes a physical removal action and a database flag
        /// to the longer DeleteAvailableDirectory overload.
        /// </summary>
        public string[] DeleteAvailDirByDirEntryEx(string machine,
                                                          string componentId,
                                                          string dataCat,
                                                          long dirEntry,
                                                          bool dirEmptyForce,
                                                          long physFlags,
                                                          long cdbFlags) {
            var callerInfo = new[] {
                "DeleteAvailDirByDirEntryEx", machine, componentId, dataCat, dirEntry.ToStringInvariant(),
                dirEmptyForce.ToString(),
                physFlags.ToStringInvariant(), cdbFlags.ToStringInvariant()
            };

            Func<string[]> r = delegate() {
                var availDirs = GetContextBasedOnMachine(machine)
                                .GetComponent(componentId)
                                .GetDataCategory(dataCat);

                var availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));

                // physFlags is cast straight to the removal action. Only a cdbFlags value of
                // exactly 1 counts as true; 2 or -1 count as false.
                availDirs.DeleteAvailableDirectory(availableDirectory,
                                                   dirEmptyForce,
                                                   (ConfigAvailDirRemovePhysAction) physFlags,
                                                   cdbFlags == 1);
                return BuildSafeArrayForVoidReturn();
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Looks up dirPath in the category's list of available directories and returns the
        /// matching directory's internal index as the single value.
        /// </summary>
        public string[] FindAvailDirInList(string machine, string componentId, string dataCat, string dirPath) {
            var callerInfo = new[] { "FindAvailDirInList", machine, componentId, dataCat, dirPath };

            Func<string[]> r = delegate() {
                var availDirs = GetContextBasedOnMachine(machine)
                                .GetComponent(componentId)
                                .GetDataCategory(dataCat);

                // A null result means the path is not in the list. "0" is returned for that case,
                // so it must not be used as a real index.
                var findDir = availDirs.CheckAvailableDirectory(dirPath);
                var retVal = "0";
                if (findDir != null) {
                    retVal = findDir.InternalIndex.ToString(CultureInfo.InvariantCulture);
                }
                return BuildSafeArrayForSingleValueReturn(retVal);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reports as "1" or "0" whether the available directory at dirEntry needs a change. No
        /// category lookup is made; the machine name goes only to the directory's constructor.
        /// </summary>
        public string[] CheckChangeAvailDirByDirEntry(string machine,
                                                             string componentId,
                                                             string dataCat,
                                                             long dirEntry) {
            var callerInfo = new[] {
                "CheckChangeAvailDirByDirEntry", machine, componentId, dataCat, dirEntry.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));
                return BuildSafeArrayForBooleanReturn(availableDirectory.ChangeNecessary);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Asks the category for the corrected data path of one available directory, given the old
        /// install directory and the new install or user directory, and returns that path as the
        /// single value.
        /// </summary>
        public string[] GetCorrectAvailDirByDirEntry(string machine,
                                                            string componentId,
                                                            string dataCat,
                                                            long dirEntry,
                                                            string oldInstallDir,
                                                            string newInstallUserDir,
                                                            long flags) {
            var callerInfo = new[] {
                "GetCorrectAvailDirByDirEntry", machine, componentId, dataCat, dirEntry.ToStringInvariant(),
                oldInstallDir,
                newInstallUserDir, flags.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = GetContextBasedOnMachine(machine)
                                   .GetComponent(componentId)
                                   .GetDataCategory(dataCat);
                var availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));
                // oldInstallDir and newInstallUserDir are passed on as given; flags is only
                // logged.
                var value = dataCategory.GetCorrectDataPath(availableDirectory, oldInstallDir, newInstallUserDir);
                return BuildSafeArrayForSingleValueReturn(value);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Changes the path of one available directory and returns its internal index afterwards.
        /// filesToIgnore is not in callerInfo, so an error array from this call lists eight caller
        /// entries: method name, machine, component, category, index, new path and the two flag
        /// values.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Int16.ToString")]
        public string[] ChangeAvailDirByDirEntry(string machine,
                                                        string componentId,
                                                        string dataCat,
                                                        long dirEntry,
                                                        string dirPath,
                                                        string filesToIgnore,
                                                        long physFlags,
                                                        long cdbFlags) {
            var callerInfo = new[] {
                "ChangeAvailDirByDirEntry", machine, componentId, dataCat, dirEntry.ToStringInvariant(), dirPath,
                physFlags.ToStringInvariant(), cdbFlags.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = GetContextBasedOnMachine(machine)
                                   .GetComponent(componentId)
                                   .GetDataCategory(dataCat);
                // Typed as the interface so the directory returned by ChangeAvailableDirectory can
                // be stored back into the same variable.
                IConfigAvailableDirectory availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));
                // Starts empty, so a null or whitespace-only list passes an empty array, never
                // null, to the change.
                var filesToIgnoreArray = new string[0];

                // Splits on ';' and trims each part. Empty parts are removed before trimming, so
                // "a.txt; b.log;;" gives {"a.txt", "b.log"}, but "a; ;b" keeps a "" entry between
                // them.
                if (!string.IsNullOrWhiteSpace(filesToIgnore)) {
                    filesToIgnoreArray = filesToIgnore.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    for (var i = 0; i < filesToIgnoreArray.Length; i++) {
                        filesToIgnoreArray[i] = filesToIgnoreArray[i].Trim();
                    }
                }

                // The result replaces the local variable, so the returned index is the one after
                // the change, which may differ from dirEntry.
                availableDirectory = dataCategory.ChangeAvailableDirectory(availableDirectory,
                                                                           dirPath,
                                                                           filesToIgnoreArray,
                                                                           (ConfigAvailDirCopyPhysAction) physFlags,
                                                                           cdbFlags == 1);
                return BuildSafeArrayForSingleValueReturn(availableDirectory.InternalIndex.ToStringInvariant());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Renames the path of one available directory, optionally sets its description, and
        /// returns its internal index as read after the rename.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Int16.ToString")]
        public string[] RenameAvailDir(string machine,
                                              string componentId,
                                              string dataCat,
                                              long dirEntry,
                                              string dirName,
                                              string description) {
            var callerInfo = new[] {
                "RenameAvailDir", machine, componentId, dataCat, dirEntry.ToStringInvariant(), dirName, description
            };
            Func<string[]> r = delegate() {
                var availableDirectory = new ConfigAvailableDirectory(new ConfigDBAccess(),
                                                                      machine,
                                                                      new DatatypeComponentId(componentId),
                                                                      dataCat,
                                                                      new DatatypeDirPathInternalIndex((int) dirEntry));

                // RenamePath runs before the description is written, so if the rename throws, the
                // description stays as it was.
                availableDirectory.RenamePath(dirName);
                // A null or whitespace-only description leaves the current description unchanged;
                // the rename itself always runs first.
                if (! string.IsNullOrWhiteSpace(description)) {
                    availableDirectory.Description = description;
                }

                return BuildSafeArrayForSingleValueReturn(availableDirectory.InternalIndex.ToStringInvariant());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reads one property of a selected directory, addressed by component, category, version
        /// and selection index. There is no machine argument: the category always comes from the
        /// shared _configDB.
        /// </summary>
        public string[] GetSelDirInfo(SelDirInfo sdInfo,
                                             string componentId,
                                             string dataCat,
                                             string version,
                                             long selEntry) {
            var callerInfo = new[] {
                "GetSelDirInfo", sdInfo.ToString(), componentId, dataCat, version, selEntry.ToStringInvariant()
            };

            // Builds the selected directory and checks the version on every call. Each switch
            // branch invokes this once. The debug line records the selection's key fields before
            // the value is read.
            Func<ConfigSelectedDirectory> selDir = delegate() {
                // The explicit cast throws InvalidCastException if the category is another
                // implementation of the interface; Executer reports that as a general error.
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) selEntry));
                // The version is compared after the selected directory is constructed but before
                // any property is returned; a mismatch throws a ConfigException with the
                // no-version error, which Executer returns with its own number.
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                // The text is built before OutputVarArg tests its flag, so these properties are
                // read, and any exception they throw is reported, even when logging is off.
                OutputVarArg("SelDir:" +
                             string.Format(@"{0},{1},{2},Sel{3},Dir{4},{5},IsLocal={6}",
                                           selectedDirectory.ComponentId,
                                           selectedDirectory.DataCategory,
                                           dataCategory.MainVersion,
                                           selectedDirectory.InternalIndex,
                                           selectedDirectory.SelAvailDirInternalIndex,
                                           selectedDirectory.SelComputer,
                                           selectedDirectory.AvailableDirectoryIsLocal));
                return selectedDirectory;
            };

            Func<string[]> r = null;
            switch (sdInfo) {
                case SelDirInfo.Description:
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().AvailableDirectory.Description);
                    break;
                case SelDirInfo.AvailDirMachine:
                    // SelComputer is read from the selection itself, while the description, owner,
                    // path and visibility selectors read through its AvailableDirectory.
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().SelComputer);
                    break;
                case SelDirInfo.AvailDirEntry:
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().SelAvailDirInternalIndex.ToStringInvariant());
                    break;
                case SelDirInfo.OwnerCompId:
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().AvailableDirectory.ComponentId);
                    break;
                case SelDirInfo.DirPath:
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().AvailableDirectory.Path);
                    break;
                case SelDirInfo.DirPathDnc:
                    r = () => BuildSafeArrayForSingleValueReturn(selDir().AvailableDirectory.PathDnc);
                    break;
                case SelDirInfo.IsLocal:
                    r = () => BuildSafeArrayForBooleanReturn(selDir().AvailableDirectoryIsLocal);
                    break;
                case SelDirInfo.IsVisible:
                    r = () => BuildSafeArrayForBooleanReturn(selDir().AvailableDirectory.IsVisible());
                    break;
                default:
                    r = () => BuildSafeArrayForSingleValueReturn(string.Empty);
                    break;
            }

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Lists the internal index of each selected directory of the category in collection
        /// layout, after the version check.
        /// </summary>
        public string[] GetSelectedDirectories(string componentId, string dataCat, string version) {
            var callerInfo = new[] { "GetSelectedDirectories", componentId, dataCat, version };
            Func<string[]> r = delegate() {
                // Every element is cast to ConfigSelectedDirectory; an element of another type
                // would make csd null and throw.
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                var selDirs = dataCategory.GetSelectedDirectories();
                var retVal = new List<string>();
                foreach (var selectedDirectory in selDirs) {
                    var csd = selectedDirectory as ConfigSelectedDirectory;
                    retVal.Add(csd.InternalIndex.ToString(CultureInfo.InvariantCulture));
                }

                return BuildSafeArrayForCollectionReturn(retVal.ToArray());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Returns the category's active available directory as four values after the version
        /// check. lFlags is only logged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Int16.ToString")]
        public string[] AccessActiveAvailDir(string componentId, string dataCat, string version, bool lFlags) {
            var callerInfo = new[] { "AccessActiveAvailDir", componentId, dataCat, version, lFlags.ToString() };

            // Returns component, machine, category and index as four values with no count. See
            // BuildSafeArrayForAvailDirectoryReturn.
            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);

                // The active directory is fetched before the version is checked, so an error from
                // GetActiveDirectory is reported in place of a version mismatch.
                var availDir = dataCategory.GetActiveDirectory();
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                // With component "C", machine "M", category "D" and index 2 the result is {"0",
                // "", "C", "M", "D", "2"}; the caller reads these by position.
                return BuildSafeArrayForAvailDirectoryReturn(new[] {
                    availDir.ComponentId,
                    availDir.MachineName,
                    availDir.DataCategory,
                    availDir.InternalIndex.ToStringInvariant()
                });
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Returns the index of the active selection as the single value. It reads the selection
        /// key straight from the current user's root; it neither looks up the category nor checks
        /// the version, which is used only inside the key path.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                       "CA1305:SpecifyIFormatProvider",
                                                       MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Convert.ToInt32(System.String)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design",
                                                       "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string[] GetActiveSelDir(string componentId, string dataCat, string version) {
            var callerInfo = new[] { "GetActiveSelDir", componentId, dataCat, version };

            Func<string[]> r = delegate() {
                // The active selection is stored as the value of this key under the current user's
                // root.
                string adkey = string.Format(@"Components\{0}\Versions\{1}\SelectedDataDirectories\{2}",
                                             componentId, version, dataCat);
                // A new internal database instance is created on each call instead of using
                // _configDB. With componentId "Comp", version "2" and dataCat "Data" the key path
                // is Components\Comp\Versions\2\SelectedDataDirectories\Data; DeactivateActiveDir
                // and RemoveSelDir build the same path.
                IConfigKey key = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCurrentUser().GetKey(adkey);

                string value = key.Value;
                if (!string.IsNullOrWhiteSpace(value)) {
                    // Replace removes every "$Sel" and Trim strips '$' from both ends, so
                    // "$Sel12$" gives "12", while "Sel12" stays unchanged, fails to parse and is
                    // reported as no active selection.
                    try {
                        // The matching value for ComPro is: $Sel0$ -> 0
                        value = value.Replace("$Sel", "").Trim('$');
                        // Parsing and re-formatting normalizes the value, for example " 07"
                        // becomes "7". Anything that does not parse as a 32-bit integer falls into
                        // the catch and is reported as "no active selection".
                        value = Convert.ToInt32(value).ToStringInvariant();
                    }
                    catch {
                        // This error is returned, not thrown, so its array uses the layout without
                        // caller info: error number, message, then any Data entries of the
                        // exception.
                        var error = new CdbErrorNoActiveSel(null, adkey, value);
                        var cEx = new ConfigException(error);

                        return BuildSafeArrayForConfigExceptionReturn(cEx);
                    }
                }
                else {
                    // An empty or whitespace-only value also means there is no active selection.
                    var error = new CdbErrorNoActiveSel(null, adkey, value);
                    var cEx = new ConfigException(error);

                    return BuildSafeArrayForConfigExceptionReturn(cEx);
                }
                // Reached only after a successful parse, so the value slot holds the normalized
                // index.
                return BuildSafeArrayForSingleValueReturn(value);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Finds the selection that points at the category's install directory and returns that
        /// selection's index. If none does, a cannot-select-install-dir error is returned as a
        /// normal result rather than thrown.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Int16.ToString")]
        public string[] GetInstallDirAsSelDir(string componentId, string dataCat, string version) {
            var callerInfo = new[] { "GetInstallDirAsSelDir", componentId, dataCat, version };

            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                var instDir = dataCategory.GetInstallDirectory();
                string instDirPathDnc = instDir.PathDnc;

                // Finds the first selected directory whose DNC path matches the install
                // directory's DNC path, ignoring case. Its selection index is returned.
                foreach (IConfigSelectedDirectory selDir in dataCategory.GetSelectedDirectories()) {
                    var tmp = (ConfigSelectedDirectory) selDir;
                    // The comparison is ordinal and ignores case, so "C:\Data" and "c:\data"
                    // match, but paths that differ by a trailing separator do not.
                    if (string.Compare(instDirPathDnc, tmp.AvailableDirectory.PathDnc, StringComparison.OrdinalIgnoreCase) ==
                        0) {
                        return BuildSafeArrayForSingleValueReturn(tmp.InternalIndex.ToStringInvariant());
                    }
                }

                // Reached only when no selection points at the install directory. The key path is
                // included in the error for diagnostics.
                string adkey = string.Format(@"Components\{0}\Versions\{1}\SelectedDataDirectories\{2}",
                                             componentId, version, dataCat);
                var error = new CdbErrorCannotSelectInstallDir(null,
                                                               instDir.MachineName,
                                                               componentId,
                                                               instDir.InternalIndex.ToStringInvariant(),
                                                               adkey);
                return BuildSafeArrayForConfigExceptionReturn(new ConfigException(error));
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Activates the available directory that selection lSelEntry points at, after the version
        /// check, and returns the void layout. The selection object is built before the version is
        /// compared.
        /// </summary>
        public string[] ActivateSelDir(string componentId, string dataCat, string version, long lSelEntry) {
            var callerInfo = new[] { "ActivateSelDir", componentId, dataCat, version, lSelEntry.ToStringInvariant() };

            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) lSelEntry));
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                selectedDirectory.AvailableDirectory.Activate();
                return BuildSafeArrayForVoidReturn();
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Clears the active selection for a component version and category through the current
        /// user's selection key. No category lookup or version check is made.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                        "CA1305:SpecifyIFormatProvider",
                                                        MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object)")]
        public string[] DeactivateActiveDir(string componentId, string dataCat, string version) {
            var callerInfo = new[] { "DeactivateActiveDir", componentId, dataCat, version };

            Func<string[]> r = delegate() {
                string adkey = string.Format(@"Components\{0}\Versions\{1}\SelectedDataDirectories\{2}",
                                             componentId, version, dataCat);
                // Like GetActiveSelDir, this uses a new internal database instance rooted at the
                // current user, not _configDB.
                IConfigKey key = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCurrentUser().GetKey(adkey);
                // Clearing the value deactivates the selection without removing any selection
                // entries. A missing key is not treated as an error.
                if (key.ExistsKey(string.Empty)) {
                    // An empty value is what GetActiveSelDir later reports as no active selection.
                    key.Value = string.Empty;
                }
                return BuildSafeArrayForVoidReturn();
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Activates the category's install directory and returns the index of the selection that
        /// points at it. fClear is only logged.
        /// </summary>
        public string[] ActivateInstallDir(string componentId, string dataCat, string version, bool fClear) {
            var callerInfo = new[] { "ActivateInstallDir", componentId, dataCat, version, fClear.ToString() };

            Func<string[]> r = delegate() {
                // Stays empty if there is no install directory, or if the activated install
                // directory is not in the selection list. In both cases the call still succeeds,
                // with "" as its value.
                var retValSelKey = string.Empty;

                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                var instDir = dataCategory.GetInstallDirectory();
                if (instDir != null) {
                    // Activation happens before the selection list is searched, so the install
                    // directory is activated even when the returned value is empty.
                    instDir.Activate();
                    var instAvailDir = instDir as ConfigAvailableDirectory;
                    IConfigSelectedDirectory selDir = instAvailDir.CheckIfAvailDirInSelDirList();
                    if (selDir != null) {
                        var tmt = selDir as ConfigSelectedDirectory;
                        retValSelKey = tmt.InternalIndex.ToStringInvariant();
                    }
                }
                return BuildSafeArrayForSingleValueReturn(retValSelKey);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Selects an available directory for the category and returns the new selection's index.
        /// pszComponentIDOfAD is only logged; the category is looked up under componentId.
        /// </summary>
        public string[] AddNewSelDir(string componentId,
                                     string dataCat,
                                     string version,
                                     string pszComponentIDOfAD,
                                     string pszMachineNameOfAD,
                                     long sDirEntryOfAD) {
            var callerInfo = new[] {
                "AddNewSelDir", componentId, dataCat, version, pszComponentIDOfAD, pszMachineNameOfAD,
                sDirEntryOfAD.ToStringInvariant()
            };

            Func<string[]> r = delegate() {
                // The database is chosen by the machine of the available directory, not by the
                // caller's machine.
                ConfigDBBase configDb = GetContextBasedOnMachine(pszMachineNameOfAD);

                var dataCategory = (ConfigDataCategory) configDb
                                                        .GetComponent(componentId)
                                                        .GetDataCategory(dataCat);
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                // The first available directory with a matching index is selected, and the new
                // selection's index is returned. If none matches, a "no available directory" error
                // is returned instead of throwing.
                foreach (IConfigAvailableDirectory availDir in dataCategory.GetAvailableDirectories()) {
                    // Matches on internal index alone; the first directory in enumeration order
                    // with that index is the one selected.
                    if (availDir.InternalIndex == sDirEntryOfAD) {
                        // Select returns the new selection, and its own index, not the
                        // directory's, is what the caller gets.
                        var selDir = dataCategory.Select(availDir) as ConfigSelectedDirectory;
                        return BuildSafeArrayForSingleValueReturn(selDir.InternalIndex.ToStringInvariant());
                    }
                }

                var error = new CdbErrorNoAvailDir(null, componentId, dataCat);
                // Returned rather than thrown, so the array has no caller info; componentId and
                // dataCat are passed to the error itself.
                return BuildSafeArrayForConfigExceptionReturn(new ConfigException(error));
            };

            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Removes one selection: if it is the active one, the active value is cleared first, then
        /// its Sel subkey is deleted. Neither the category nor the version is checked.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                       "CA1305:SpecifyIFormatProvider",
                                                       MessageId = "System.String.Format(System.String,System.Object[])")]
        public string[] RemoveSelDir(string componentId, string dataCat, string version, long selEntry) {
            var callerInfo = new[] { "RemoveSelDir", componentId, dataCat, version, selEntry.ToStringInvariant() };

            Func<string[]> r = delegate() {
                string adKeyPath = string.Format(@"Components\{0}\Versions\{1}\SelectedDataDirectories\{2}", componentId,
                                                 version, dataCat);
                // Builds the value form of this selection, for example selEntry 3 gives "$Sel3$".
                // This is the form that GetActiveSelDir strips.
                string adValueToCheck = string.Format("$Sel{0}$", selEntry);
                // For selEntry 3 the subkey path is the category key path followed by \Sel3.
                string adKeyPathToDelete = adKeyPath + string.Format(@"\Sel{0}", selEntry);
                IConfigKey key = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCurrentUser().GetKey(adKeyPath);
                // If the category key does not exist, nothing is changed and the call still
                // reports success.
                if (key.ExistsKey(string.Empty)) {
                    // The match is exact apart from case: "$sel3$" clears selection 3, but
                    // "$Sel03$", which GetActiveSelDir reads as 3, is left in place.
                    string value = key.Value;
                    // Matching selection is active: deactivate it
                    if (string.Compare(value, adValueToCheck, StringComparison.OrdinalIgnoreCase) == 0) {
                        key.Value = string.Empty;
                    }
                    // The variable is reused for the subkey; the Sel key is removed whether or not
                    // it was the active selection.
                    key = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCurrentUser().GetKey(adKeyPathToDelete);
                    if (key.ExistsKey(string.Empty)) {
                        key.RemoveKey(string.Empty);
                    }
                }
                return BuildSafeArrayForVoidReturn();
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Reports as "1" or "0" whether the available directory behind a selection needs a change,
        /// after the version check.
        /// </summary>
        public string[] CheckChangeAvailDirBySelEntry(string componentId, string dataCat, string version, long lSelEntry) {
            var callerInfo = new[] {
                "CheckChangeAvailDirBySelEntry", componentId, dataCat, version,
                lSelEntry.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) lSelEntry));
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                return BuildSafeArrayForBooleanReturn(selectedDirectory.AvailableDirectory.ChangeNecessary);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Returns the corrected data path of the available directory behind a selection. fFlags is
        /// only logged; both install directories are passed on unchanged.
        /// </summary>
        public string[] GetCorrectAvailDirBySelEntry(string componentId,
                                                            string dataCat,
                                                            string version,
                                                            long lSelEntry,
                                                            string pszOldInstallDir,
                                                            string pszNewInstallUserDir,
                                                            long fFlags) {
            var callerInfo = new[] {
                "GetCorrectAvailDirBySelEntry", componentId, dataCat, version, lSelEntry.ToStringInvariant(),
                pszOldInstallDir,
                pszNewInstallUserDir, fFlags.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) lSelEntry));
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                var value = dataCategory.GetCorrectDataPath(selectedDirectory.AvailableDirectory,
                                                            pszOldInstallDir,
                                                            pszNewInstallUserDir);
                return BuildSafeArrayForSingleValueReturn(value);
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Changes the path of the available directory behind a selection and returns the internal
        /// index of the directory the change returns, which may differ from the old one. Unlike
        /// ChangeAvailDirByDirEntry, the ignore list is part of callerInfo.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization",
                                                         "CA1305:SpecifyIFormatProvider",
                                                         MessageId = "System.Int16.ToString")]
        public string[] ChangeAvailDirBySelEntry(string componentId,
                                                        string dataCat,
                                                        string version,
                                                        long lSelEntry,
                                                        string szDirPath,
                                                        string szFilesToIgnore,
                                                        long fPhysFlags,
                                                        long fCDBFlags) {
            var callerInfo = new[] {
                "ChangeAvailDirBySelEntry", componentId, dataCat, version, lSelEntry.ToStringInvariant(), szDirPath,
                szFilesToIgnore,
                fPhysFlags.ToStringInvariant(), fCDBFlags.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) lSelEntry));
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                var filesToIgnoreStringArray = new string[0];
                // Same splitting rules as ChangeAvailDirByDirEntry: empty parts are dropped before
                // trimming, so whitespace-only parts remain as "".
                if (!string.IsNullOrWhiteSpace(szFilesToIgnore)) {
                    filesToIgnoreStringArray = szFilesToIgnore.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    for (var i = 0; i < filesToIgnoreStringArray.Length; i++) {
                        filesToIgnoreStringArray[i] = filesToIgnoreStringArray[i].Trim();
                    }
                }
                // fCDBFlags counts as true only when it is exactly 1, and fPhysFlags is cast
                // straight to the copy action, as in ChangeAvailDirByDirEntry.
                var changedDirectory = dataCategory.ChangeAvailableDirectory(selectedDirectory.AvailableDirectory,
                                                                             szDirPath,
                                                                             filesToIgnoreStringArray,
                                                                             (ConfigAvailDirCopyPhysAction) fPhysFlags,
                                                                             fCDBFlags == 1);
                return BuildSafeArrayForSingleValueReturn(changedDirectory.InternalIndex.ToStringInvariant());
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// Deletes the available directory behind a selection, with the same flag handling as
        /// DeleteAvailDirByDirEntryEx, and returns the void layout.
        /// </summary>
        public string[] DeleteAvailDirBySelEntry(string componentId,
                                                        string dataCat,
                                                        string version,
                                                        long lSelEntry,
                                                        bool fDirEmptyForce,
                                                        long fPhysFlags,
                                                        long fCDBFlags) {
            var callerInfo = new[] {
                "DeleteAvailDirBySelEntry", componentId, dataCat, version, lSelEntry.ToStringInvariant(),
                fDirEmptyForce.ToString(), fPhysFlags.ToStringInvariant(), fCDBFlags.ToStringInvariant()
            };
            Func<string[]> r = delegate() {
                var dataCategory = (ConfigDataCategory) _configDB.GetComponent(componentId).GetDataCategory(dataCat);
                var selectedDirectory = new ConfigSelectedDirectory(dataCategory,
                                                                    new DatatypeDirPathInternalIndex((int) lSelEntry));
                ThrowExceptionIfNotMatch(dataCategory.MainVersion, version, componentId);
                dataCategory.DeleteAvailableDirectory(selectedDirectory.AvailableDirectory, fDirEmptyForce,
                                                      (ConfigAvailDirRemovePhysAction) fPhysFlags, fCDBFlags == 1);
                return BuildSafeArrayForVoidReturn();
            };
            return Executer(callerInfo, r);
        }

        /// <summary>
        /// An empty machine name selects the local database; any other name selects that server's
        /// database. A null name throws here, and Executer reports it as a general error.
        /// </summary>
        private ConfigDBBase GetContextBasedOnMachine(string machine) {
            ConfigDBBase configDb;
            // Only a zero-length name selects the local database; a name made of spaces is passed
            // on to GetServerDB.
            if (machine.Length == 0) {
                configDb = _configDB as ConfigDBBase;
            }
            else {
                // The as cast yields null if the object is not a ConfigDBBase; the caller's next
                // member access then throws and Executer reports a general error.
                configDb = _configDB.GetServerDB(machine) as ConfigDBBase;
            }

            return configDb;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private string[] BuildSafeArrayForVoidReturn() {
            // Void layout: exactly two entries, with no value slot.
            var retValArray = new[] { "0", "" };
            OutputToDebugWindow("VOID", retValArray.ToList());
            return retValArray;
        }

        /// <summary>
        /// Booleans are returned as "1" or "0" in the value slot.
        /// </summary>
        private string[] BuildSafeArrayForBooleanReturn(bool data) {
            return BuildSafeArrayForSingleValueReturn(data ? "1" : "0");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private string[] BuildSafeArrayForSingleValueReturn(string data) {
            // Single-value layout: exactly three entries; a null data is placed as is in the value
            // slot.
            var retValArray = new[] { "0", "", data };
            OutputToDebugWindow("OK", retValArray.ToList());
            return retValArray;
        }

        /// <summary>
        /// Error layout without caller info: [0] error number, [1] message, then one "key=value"
        /// entry per item in the exception's Data. This is used when a call reports a known error
        /// condition without throwing.
        /// </summary>
        private string[] BuildSafeArrayForConfigExceptionReturn(ConfigException ex) {
            // Only the error number and message come first; unlike the Ex variant no caller
            // arguments are inserted, so Data entries start at index 2.
            string errorId = ExtractErrorNr(ex.Id);
            var retValArray = new List<string>
            {errorId, ex.Message};

            // Entries follow the enumeration order of ex.Data; a null value is formatted as empty
            // text, giving "key=".
            retValArray.AddRange(from object key in ex.Data.Keys select string.Format("{0}={1}", key, ex.Data[key]));
            OutputToDebugWindow("CEX", retValArray);
            return retValArray.ToArray();
        }

        /// <summary>
        /// Same as the plain error layout, but the caller's method name and arguments come between
        /// the message and the Data entries. Null arguments are written as "null", so the positions
        /// of the entries stay stable.
        /// </summary>
        private string[] BuildSafeArrayForConfigExceptionReturnEx(string[] callerInfo, ConfigException ex) {
            string errorId = ExtractErrorNr(ex.Id);
            var retValArray = new List<string>
            {errorId, ex.Message};

            foreach (string param in callerInfo) {
                // With callerInfo {"GetDpId", "", null} the array continues "GetDpId", "", "null"
                // after the message, so an empty argument and a null one stay distinguishable.
                retValArray.Add(param ?? "null");
            }

            retValArray.AddRange(from object key in ex.Data.Keys select string.Format("{0}={1}", key, ex.Data[key]));
            OutputToDebugWindow("CEX", retValArray);
            return retValArray.ToArray();
        }

        /// <summary>
        /// Wraps an exception that is not a ConfigException in a general-error ConfigException. The
        /// original message is kept, and the original exception is attached as the inner exception.
        /// </summary>
        private string[] BuildSafeArrayForExceptionReturnEx(string[] callerInfo, Exception ex) {
            // Only the message is copied into the error; the original exception's type is
            // reachable through the inner exception alone, not through the array.
            var cdbError = new CdbErrorGeneralError(null, ex.Message);
            var cEx = new ConfigException(cdbError, ex);
            return BuildSafeArrayForConfigExceptionReturnEx(callerInfo, cEx);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private string[] BuildSafeArrayForCollectionReturn(string[] dataArray) {
            int arrayCount = dataArray.Length;
            // Three header slots plus one per element: four values give seven entries, with "4" at
            // index 2.
            var retValArray = new string[3 + arrayCount];
            retValArray[0] = "0";
            retValArray[1] = "";
            // The count slot tells the caller how many entries follow; the available-directory
            // layout below has no such slot.
            retValArray[2] = arrayCount.ToString();
            int totalIndex = 3;
            foreach (string data in dataArray) {
                retValArray[totalIndex] = data;
                totalIndex++;
            }
            OutputToDebugWindow("OK", retValArray.ToList());
            return retValArray;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private string[] BuildSafeArrayForAvailDirectoryReturn(string[] dataArray) {
            int arrayCount = dataArray.Length;
            // No count slot: values start at index 2, so four values give six entries and the
            // caller must know how many to expect.
            var retValArray = new string[2 + arrayCount];
            retValArray[0] = "0";
            retValArray[1] = "";
            int totalIndex = 2;
            foreach (string data in dataArray) {
                retValArray[totalIndex] = data;
                totalIndex++;
            }
            OutputToDebugWindow("OK", retValArray.ToList());
            return retValArray;
        }

        /// <summary>
        /// Turns an error id into the number the old interface expects. It removes every "KD" and
        /// then the leading zeros, so "KD00042" becomes "42". An id made only of "KD" and zeros
        /// becomes "".
        /// </summary>
        private string ExtractErrorNr(string error) {
            // Replace removes "KD" wherever it occurs, not only as a prefix, so "KD1KD0" becomes
            // "10".
            string retVal = error.Replace("KD", string.Empty);
            // Only leading zeros go, so "KD1000" becomes "1000", not "1".
            retVal = retVal.TrimStart('0');
            OutputVarArg("ExtractErrorNr[{0}]={1}", error, retVal);
            return retVal;
        }

        /// <summary>
        /// Logs each entry with its position, for example "OK[2]=value". A null list logs nothing.
        /// </summary>
        private static void OutputToDebugWindow(string preFix, List<string> ar) {
            if (ar == null) {
                return;
            }
            // The index counts from 0 and matches the position in the returned array, so OK[2] is
            // the value slot of a single-value result.
            var index = 0;
            foreach (var s in ar) {
                OutputVarArg(preFix + "[" + index + "]=" + s);
                index++;
            }
        }

        /// <summary>
        /// Runs a call's work and always returns an array. A ConfigException keeps its own error
        /// number, message and data. Any other exception is reported as a general error that wraps
        /// it. In both cases callerInfo is copied into the array after the message, so the caller
        /// can see which request failed.
        /// </summary>
        private string[] Executer(string[] callerInfo, Func<string[]> actionToExecute) {
            // The caller info is joined with commas; a null entry appears as an empty field in
            // this log line.
            OutputVarArg("EXECUTER:" + string.Join(",", callerInfo));
            try {
                // Arrays the delegate builds itself, including errors from
                // BuildSafeArrayForConfigExceptionReturn, pass through unchanged and so carry no
                // caller info.
                return actionToExecute();
            }
            catch (ConfigException ex) {
                return BuildSafeArrayForConfigExceptionReturnEx(callerInfo, ex);
            }
            catch (Exception ex) {
                return BuildSafeArrayForExceptionReturnEx(callerInfo, ex);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void ThrowExceptionIfNotMatch(string mainVersion1, string mainVersion2, string compId) {
            // Versions match when equal ignoring case, so "V2.1" and "v2.1" pass; two nulls also
            // compare equal, while a null against any string does not.
            if (string.Compare(mainVersion1, mainVersion2, StringComparison.OrdinalIgnoreCase) != 0) {
                // The error records the version the caller asked for, not the category's main
                // version.
                var error = new CdbErrorNoVersion(null, compId, mainVersion2);
                throw new ConfigException(error);
            }
        }

        /// <summary>
        /// Windows API that sends the text to an attached debugger or a debug-output viewer.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// Set once in the constructor and never replaced, so every call on this instance that uses
        /// it shares the same database access.
        /// </summary>
        private readonly IConfigDB _configDB;

        /// <summary>
        /// Read once, when the type is initialized. Creating or deleting the marker file therefore
        /// only takes effect after the process restarts.
        /// </summary>
        private static bool LOGGING_ON = File.Exists(Path.Combine(
                                                         EnvironmentNativeFolderPath.NativeEnvironment.
                                                                                     GetFolderLocalApplicationData(),
                                                         @"Torderel\Log\Kdb.Pro",
                                                         "CCDBRedirectedLoggingOn.sem"));
    }
}
